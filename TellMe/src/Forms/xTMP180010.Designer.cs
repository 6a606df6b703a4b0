namespace TellMe.Forms
{
    partial class xTMP180010
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.generalPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.Procesos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.agregarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.eliminarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.tipoComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.permisosGridControl = new DevExpress.XtraGrid.GridControl();
            this.permisosGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NombreGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tipoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipoComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permisosGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permisosGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipoLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.agregarBarButtonItem,
            this.eliminarBarButtonItem});
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.generalPage});
            this.RibbonControl.Size = new System.Drawing.Size(598, 141);
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(598, 334);
            // 
            // generalPage
            // 
            this.generalPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.Procesos});
            this.generalPage.Name = "generalPage";
            this.generalPage.Text = "General";
            // 
            // Procesos
            // 
            this.Procesos.ItemLinks.Add(this.agregarBarButtonItem);
            this.Procesos.ItemLinks.Add(this.eliminarBarButtonItem);
            this.Procesos.Name = "Procesos";
            this.Procesos.Text = "Procesos";
            // 
            // agregarBarButtonItem
            // 
            this.agregarBarButtonItem.Caption = "Agregar";
            this.agregarBarButtonItem.Id = 1;
            this.agregarBarButtonItem.Name = "agregarBarButtonItem";
            this.agregarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.agregarBarButtonItem_ItemClick);
            // 
            // eliminarBarButtonItem
            // 
            this.eliminarBarButtonItem.Caption = "Eliminar";
            this.eliminarBarButtonItem.Id = 2;
            this.eliminarBarButtonItem.Name = "eliminarBarButtonItem";
            this.eliminarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.eliminarBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.tipoComboBoxEdit);
            this.layoutControl1.Controls.Add(this.permisosGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(598, 334);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // tipoComboBoxEdit
            // 
            this.tipoComboBoxEdit.Location = new System.Drawing.Point(112, 12);
            this.tipoComboBoxEdit.Name = "tipoComboBoxEdit";
            this.tipoComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tipoComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Público",
            "Usuario",
            "Grupo",
            "Puesto"});
            this.tipoComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tipoComboBoxEdit.Size = new System.Drawing.Size(474, 20);
            this.tipoComboBoxEdit.TabIndex = 4;
            // 
            // permisosGridControl
            // 
            this.permisosGridControl.Location = new System.Drawing.Point(12, 36);
            this.permisosGridControl.MainView = this.permisosGridView;
            this.permisosGridControl.MenuManager = this.RibbonControl;
            this.permisosGridControl.Name = "permisosGridControl";
            this.permisosGridControl.Size = new System.Drawing.Size(574, 286);
            this.permisosGridControl.TabIndex = 5;
            this.permisosGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.permisosGridView});
            // 
            // permisosGridView
            // 
            this.permisosGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdGridColumn,
            this.TipoGridColumn,
            this.NombreGridColumn});
            this.permisosGridView.GridControl = this.permisosGridControl;
            this.permisosGridView.Name = "permisosGridView";
            this.permisosGridView.OptionsBehavior.Editable = false;
            this.permisosGridView.OptionsBehavior.ReadOnly = true;
            // 
            // IdGridColumn
            // 
            this.IdGridColumn.Caption = "Id";
            this.IdGridColumn.FieldName = "Id";
            this.IdGridColumn.Name = "IdGridColumn";
            this.IdGridColumn.Visible = true;
            this.IdGridColumn.VisibleIndex = 0;
            // 
            // TipoGridColumn
            // 
            this.TipoGridColumn.Caption = "Tipo";
            this.TipoGridColumn.FieldName = "Tipo";
            this.TipoGridColumn.Name = "TipoGridColumn";
            this.TipoGridColumn.Visible = true;
            this.TipoGridColumn.VisibleIndex = 1;
            // 
            // NombreGridColumn
            // 
            this.NombreGridColumn.Caption = "Nombre";
            this.NombreGridColumn.FieldName = "Nombre";
            this.NombreGridColumn.Name = "NombreGridColumn";
            this.NombreGridColumn.Visible = true;
            this.NombreGridColumn.VisibleIndex = 2;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tipoLayoutControlItem,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(598, 334);
            this.Root.TextVisible = false;
            // 
            // tipoLayoutControlItem
            // 
            this.tipoLayoutControlItem.Control = this.tipoComboBoxEdit;
            this.tipoLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.tipoLayoutControlItem.Name = "tipoLayoutControlItem";
            this.tipoLayoutControlItem.Size = new System.Drawing.Size(578, 24);
            this.tipoLayoutControlItem.Text = "Tipo de permiso:";
            this.tipoLayoutControlItem.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.permisosGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(578, 290);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xTMP180010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 499);
            this.Name = "xTMP180010";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Control de acceso de la variable";
            this.Load += new System.EventHandler(this.xTMP180010_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xTMP180010_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipoComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permisosGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permisosGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipoLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage generalPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup Procesos;
        private DevExpress.XtraBars.BarButtonItem agregarBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem eliminarBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit tipoComboBoxEdit;
        private DevExpress.XtraGrid.GridControl permisosGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView permisosGridView;
        private DevExpress.XtraGrid.Columns.GridColumn IdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NombreGridColumn;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem tipoLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
