namespace TellMe.Forms
{
    partial class xTMP190010
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.generalPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.Procesos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.copiarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ReglasGridControl = new DevExpress.XtraGrid.GridControl();
            this.ReglasGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.VariableRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.IdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdVariableGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UserGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NivelGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReglasGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglasGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VariableRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.copiarBarButtonItem});
            this.RibbonControl.MaxItemId = 10;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.generalPage});
            this.RibbonControl.Size = new System.Drawing.Size(798, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(798, 434);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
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
            this.Procesos.ItemLinks.Add(this.copiarBarButtonItem);
            this.Procesos.Name = "Procesos";
            this.Procesos.Text = "Procesos";
            // 
            // copiarBarButtonItem
            // 
            this.copiarBarButtonItem.Caption = "Copiar regla";
            this.copiarBarButtonItem.Id = 9;
            this.copiarBarButtonItem.Name = "copiarBarButtonItem";
            this.copiarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copiarBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ReglasGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(798, 434);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ReglasGridControl
            // 
            this.ReglasGridControl.Location = new System.Drawing.Point(12, 12);
            this.ReglasGridControl.MainView = this.ReglasGridView;
            this.ReglasGridControl.MenuManager = this.RibbonControl;
            this.ReglasGridControl.Name = "ReglasGridControl";
            this.ReglasGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.VariableRepositoryItemLookUpEdit});
            this.ReglasGridControl.Size = new System.Drawing.Size(774, 410);
            this.ReglasGridControl.TabIndex = 4;
            this.ReglasGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ReglasGridView});
            // 
            // ReglasGridView
            // 
            this.ReglasGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdGridColumn,
            this.NameGridColumn,
            this.DescriptionGridColumn,
            this.IdVariableGridColumn,
            this.UserGridColumn,
            this.StatusGridColumn,
            this.NivelGridColumn});
            this.ReglasGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.ReglasGridView.GridControl = this.ReglasGridControl;
            this.ReglasGridView.Name = "ReglasGridView";
            this.ReglasGridView.OptionsBehavior.Editable = false;
            this.ReglasGridView.OptionsBehavior.ReadOnly = true;
            // 
            // VariableRepositoryItemLookUpEdit
            // 
            this.VariableRepositoryItemLookUpEdit.DisplayMember = "Name";
            this.VariableRepositoryItemLookUpEdit.Name = "VariableRepositoryItemLookUpEdit";
            this.VariableRepositoryItemLookUpEdit.ValueMember = "Id";
            // 
            // IdGridColumn
            // 
            this.IdGridColumn.Caption = "Id";
            this.IdGridColumn.FieldName = "Id";
            this.IdGridColumn.Name = "IdGridColumn";
            this.IdGridColumn.OptionsColumn.AllowEdit = false;
            this.IdGridColumn.OptionsColumn.ReadOnly = true;
            this.IdGridColumn.Visible = true;
            this.IdGridColumn.VisibleIndex = 0;
            this.IdGridColumn.Width = 60;
            // 
            // NameGridColumn
            // 
            this.NameGridColumn.Caption = "Nombre";
            this.NameGridColumn.FieldName = "Name";
            this.NameGridColumn.Name = "NameGridColumn";
            this.NameGridColumn.OptionsColumn.AllowEdit = false;
            this.NameGridColumn.OptionsColumn.ReadOnly = true;
            this.NameGridColumn.Visible = true;
            this.NameGridColumn.VisibleIndex = 1;
            this.NameGridColumn.Width = 160;
            // 
            // DescriptionGridColumn
            // 
            this.DescriptionGridColumn.Caption = "Descripción";
            this.DescriptionGridColumn.FieldName = "Description";
            this.DescriptionGridColumn.Name = "DescriptionGridColumn";
            this.DescriptionGridColumn.OptionsColumn.AllowEdit = false;
            this.DescriptionGridColumn.OptionsColumn.ReadOnly = true;
            this.DescriptionGridColumn.Visible = true;
            this.DescriptionGridColumn.VisibleIndex = 2;
            this.DescriptionGridColumn.Width = 200;
            // 
            // IdVariableGridColumn
            // 
            this.IdVariableGridColumn.Caption = "Variable";
            this.IdVariableGridColumn.ColumnEdit = this.VariableRepositoryItemLookUpEdit;
            this.IdVariableGridColumn.FieldName = "IdVariable";
            this.IdVariableGridColumn.Name = "IdVariableGridColumn";
            this.IdVariableGridColumn.OptionsColumn.AllowEdit = false;
            this.IdVariableGridColumn.OptionsColumn.ReadOnly = true;
            this.IdVariableGridColumn.Visible = true;
            this.IdVariableGridColumn.VisibleIndex = 3;
            this.IdVariableGridColumn.Width = 140;
            // 
            // UserGridColumn
            // 
            this.UserGridColumn.Caption = "Usuario";
            this.UserGridColumn.FieldName = "User";
            this.UserGridColumn.Name = "UserGridColumn";
            this.UserGridColumn.OptionsColumn.AllowEdit = false;
            this.UserGridColumn.OptionsColumn.ReadOnly = true;
            this.UserGridColumn.Visible = true;
            this.UserGridColumn.VisibleIndex = 4;
            this.UserGridColumn.Width = 100;
            // 
            // StatusGridColumn
            // 
            this.StatusGridColumn.Caption = "Estatus";
            this.StatusGridColumn.FieldName = "Status";
            this.StatusGridColumn.Name = "StatusGridColumn";
            this.StatusGridColumn.OptionsColumn.AllowEdit = false;
            this.StatusGridColumn.OptionsColumn.ReadOnly = true;
            this.StatusGridColumn.Visible = true;
            this.StatusGridColumn.VisibleIndex = 5;
            this.StatusGridColumn.Width = 80;
            // 
            // NivelGridColumn
            // 
            this.NivelGridColumn.Caption = "Nivel";
            this.NivelGridColumn.FieldName = "Nivel";
            this.NivelGridColumn.Name = "NivelGridColumn";
            this.NivelGridColumn.OptionsColumn.AllowEdit = false;
            this.NivelGridColumn.OptionsColumn.ReadOnly = true;
            this.NivelGridColumn.Visible = true;
            this.NivelGridColumn.VisibleIndex = 6;
            this.NivelGridColumn.Width = 80;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(798, 434);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ReglasGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(778, 414);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xTMP190010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 599);
            this.Name = "xTMP190010";
            this.Text = "Reglas compartidas";
            this.Load += new System.EventHandler(this.xTMP190010_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xTMP190010_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ReglasGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglasGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VariableRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonPage generalPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup Procesos;
        private DevExpress.XtraBars.BarButtonItem copiarBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl ReglasGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ReglasGridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit VariableRepositoryItemLookUpEdit;
        private DevExpress.XtraGrid.Columns.GridColumn IdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DescriptionGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdVariableGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn UserGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NivelGridColumn;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
