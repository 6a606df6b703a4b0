namespace TellMe.Forms
{
    partial class xTMP140010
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
            this.guardarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.probarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.nombreTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.descripcionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.frecuenciaComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.diaComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.horaTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.consultaMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.camposGridControl = new DevExpress.XtraGrid.GridControl();
            this.camposGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PosicionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NombreGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.InfoAdicionalGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.campoIdentificadorComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.guardarBarButtonItem,
            this.probarBarButtonItem});
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.generalPage});
            this.RibbonControl.Size = new System.Drawing.Size(798, 141);
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(798, 434);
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
            this.Procesos.ItemLinks.Add(this.guardarBarButtonItem);
            this.Procesos.ItemLinks.Add(this.probarBarButtonItem);
            this.Procesos.Name = "Procesos";
            this.Procesos.Text = "Procesos";
            // 
            // guardarBarButtonItem
            // 
            this.guardarBarButtonItem.Caption = "Guardar";
            this.guardarBarButtonItem.Id = 1;
            this.guardarBarButtonItem.Name = "guardarBarButtonItem";
            this.guardarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.guardarBarButtonItem_ItemClick);
            // 
            // probarBarButtonItem
            // 
            this.probarBarButtonItem.Caption = "Probar consulta";
            this.probarBarButtonItem.Id = 2;
            this.probarBarButtonItem.Name = "probarBarButtonItem";
            this.probarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.probarBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.nombreTextEdit);
            this.layoutControl1.Controls.Add(this.descripcionTextEdit);
            this.layoutControl1.Controls.Add(this.frecuenciaComboBoxEdit);
            this.layoutControl1.Controls.Add(this.diaComboBoxEdit);
            this.layoutControl1.Controls.Add(this.horaTimeEdit);
            this.layoutControl1.Controls.Add(this.consultaMemoEdit);
            this.layoutControl1.Controls.Add(this.camposGridControl);
            this.layoutControl1.Controls.Add(this.campoIdentificadorComboBoxEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(798, 434);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // nombreTextEdit
            // 
            this.nombreTextEdit.Location = new System.Drawing.Point(172, 12);
            this.nombreTextEdit.Name = "nombreTextEdit";
            this.nombreTextEdit.Size = new System.Drawing.Size(614, 20);
            this.nombreTextEdit.TabIndex = 4;
            // 
            // descripcionTextEdit
            // 
            this.descripcionTextEdit.Location = new System.Drawing.Point(172, 36);
            this.descripcionTextEdit.Name = "descripcionTextEdit";
            this.descripcionTextEdit.Size = new System.Drawing.Size(614, 20);
            this.descripcionTextEdit.TabIndex = 5;
            // 
            // frecuenciaComboBoxEdit
            // 
            this.frecuenciaComboBoxEdit.Location = new System.Drawing.Point(172, 60);
            this.frecuenciaComboBoxEdit.Name = "frecuenciaComboBoxEdit";
            this.frecuenciaComboBoxEdit.Size = new System.Drawing.Size(614, 20);
            this.frecuenciaComboBoxEdit.TabIndex = 6;
            this.frecuenciaComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frecuenciaComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.frecuenciaComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.frecuenciaComboBoxEdit_SelectedIndexChanged);
            // 
            // diaComboBoxEdit
            // 
            this.diaComboBoxEdit.Location = new System.Drawing.Point(172, 84);
            this.diaComboBoxEdit.Name = "diaComboBoxEdit";
            this.diaComboBoxEdit.Size = new System.Drawing.Size(614, 20);
            this.diaComboBoxEdit.TabIndex = 7;
            this.diaComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.diaComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // horaTimeEdit
            // 
            this.horaTimeEdit.Location = new System.Drawing.Point(172, 108);
            this.horaTimeEdit.Name = "horaTimeEdit";
            this.horaTimeEdit.Size = new System.Drawing.Size(614, 20);
            this.horaTimeEdit.TabIndex = 8;
            this.horaTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.horaTimeEdit.Properties.Mask.EditMask = "HH:mm";
            // 
            // consultaMemoEdit
            // 
            this.consultaMemoEdit.Location = new System.Drawing.Point(172, 132);
            this.consultaMemoEdit.Name = "consultaMemoEdit";
            this.consultaMemoEdit.Size = new System.Drawing.Size(614, 86);
            this.consultaMemoEdit.TabIndex = 9;
            // 
            // camposGridControl
            // 
            this.camposGridControl.Location = new System.Drawing.Point(172, 222);
            this.camposGridControl.Name = "camposGridControl";
            this.camposGridControl.Size = new System.Drawing.Size(614, 126);
            this.camposGridControl.TabIndex = 10;
            this.camposGridControl.MainView = this.camposGridView;
            this.camposGridControl.MenuManager = this.RibbonControl;
            this.camposGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.camposGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.camposGridView});
            // 
            // camposGridView
            // 
            this.camposGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.PosicionGridColumn,
            this.NombreGridColumn,
            this.TipoGridColumn,
            this.InfoAdicionalGridColumn});
            this.camposGridView.GridControl = this.camposGridControl;
            this.camposGridView.Name = "camposGridView";
            // 
            // PosicionGridColumn
            // 
            this.PosicionGridColumn.Caption = "No";
            this.PosicionGridColumn.FieldName = "Posicion";
            this.PosicionGridColumn.Name = "PosicionGridColumn";
            this.PosicionGridColumn.OptionsColumn.AllowEdit = false;
            this.PosicionGridColumn.Visible = true;
            this.PosicionGridColumn.VisibleIndex = 0;
            // 
            // NombreGridColumn
            // 
            this.NombreGridColumn.Caption = "Nombre";
            this.NombreGridColumn.FieldName = "Nombre";
            this.NombreGridColumn.Name = "NombreGridColumn";
            this.NombreGridColumn.OptionsColumn.AllowEdit = false;
            this.NombreGridColumn.Visible = true;
            this.NombreGridColumn.VisibleIndex = 1;
            // 
            // TipoGridColumn
            // 
            this.TipoGridColumn.Caption = "Tipo";
            this.TipoGridColumn.FieldName = "Tipo";
            this.TipoGridColumn.Name = "TipoGridColumn";
            this.TipoGridColumn.OptionsColumn.AllowEdit = false;
            this.TipoGridColumn.Visible = true;
            this.TipoGridColumn.VisibleIndex = 2;
            // 
            // InfoAdicionalGridColumn
            // 
            this.InfoAdicionalGridColumn.Caption = "Enviar en la Notificacion";
            this.InfoAdicionalGridColumn.FieldName = "InfoAdicional";
            this.InfoAdicionalGridColumn.Name = "InfoAdicionalGridColumn";
            this.InfoAdicionalGridColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this.InfoAdicionalGridColumn.Visible = true;
            this.InfoAdicionalGridColumn.VisibleIndex = 3;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // campoIdentificadorComboBoxEdit
            // 
            this.campoIdentificadorComboBoxEdit.Location = new System.Drawing.Point(172, 352);
            this.campoIdentificadorComboBoxEdit.Name = "campoIdentificadorComboBoxEdit";
            this.campoIdentificadorComboBoxEdit.Size = new System.Drawing.Size(614, 20);
            this.campoIdentificadorComboBoxEdit.TabIndex = 11;
            this.campoIdentificadorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.campoIdentificadorComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(798, 434);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.nombreTextEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(778, 24);
            this.layoutControlItem1.Text = "Nombre:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.descripcionTextEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(778, 24);
            this.layoutControlItem2.Text = "Descripción:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.frecuenciaComboBoxEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(778, 24);
            this.layoutControlItem3.Text = "Frecuencia de actualización:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.diaComboBoxEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(778, 24);
            this.layoutControlItem4.Text = "Día:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.horaTimeEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(778, 24);
            this.layoutControlItem5.Text = "Hora:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.consultaMemoEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(778, 90);
            this.layoutControlItem6.Text = "Consulta:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.camposGridControl;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 210);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(778, 130);
            this.layoutControlItem7.Text = "Campos:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(156, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.campoIdentificadorComboBoxEdit;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 340);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(778, 24);
            this.layoutControlItem8.Text = "Campo identificador:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(156, 13);
            // 
            // xTMP140010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 599);
            this.Name = "xTMP140010";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Variable por consulta";
            this.Load += new System.EventHandler(this.xTMP140010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage generalPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup Procesos;
        private DevExpress.XtraBars.BarButtonItem guardarBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem probarBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit nombreTextEdit;
        private DevExpress.XtraEditors.TextEdit descripcionTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit frecuenciaComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit diaComboBoxEdit;
        private DevExpress.XtraEditors.TimeEdit horaTimeEdit;
        private DevExpress.XtraEditors.MemoEdit consultaMemoEdit;
        private DevExpress.XtraGrid.GridControl camposGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView camposGridView;
        private DevExpress.XtraGrid.Columns.GridColumn PosicionGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NombreGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn InfoAdicionalGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit campoIdentificadorComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    }
}
