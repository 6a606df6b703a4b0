namespace TellMe.Forms
{
    partial class xTMP270010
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP270010));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            this.DetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.UsuariogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RetrasogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CriteriogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NivelgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ActivogridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EscalacionesgridControl = new DevExpress.XtraGrid.GridControl();
            this.EscalationsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReglagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.SqlgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.nuevoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.editarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.eliminarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EscalacionesgridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EscalationsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.nuevoBarButtonItem,
            this.editarBarButtonItem,
            this.eliminarBarButtonItem,
            this.barButtonItem1});
            this.RibbonControl.MaxItemId = 14;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(790, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.EscalacionesgridControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(790, 434);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // DetailGridView
            // 
            this.DetailGridView.ChildGridLevelName = "MainView";
            this.DetailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.UsuariogridColumn,
            this.RetrasogridColumn,
            this.CriteriogridColumn,
            this.EstatusgridColumn,
            this.NivelgridColumn,
            this.ActivogridColumn1});
            this.DetailGridView.GridControl = this.EscalacionesgridControl;
            this.DetailGridView.GroupCount = 1;
            this.DetailGridView.LevelIndent = 0;
            this.DetailGridView.Name = "DetailGridView";
            this.DetailGridView.OptionsView.ShowGroupPanel = false;
            this.DetailGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.CriteriogridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.RetrasogridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.DetailGridView.SynchronizeClones = false;
            // 
            // UsuariogridColumn
            // 
            this.UsuariogridColumn.Caption = "Usuario";
            this.UsuariogridColumn.FieldName = "Usuario";
            this.UsuariogridColumn.Name = "UsuariogridColumn";
            this.UsuariogridColumn.OptionsColumn.AllowEdit = false;
            this.UsuariogridColumn.OptionsColumn.ReadOnly = true;
            this.UsuariogridColumn.Visible = true;
            this.UsuariogridColumn.VisibleIndex = 0;
            // 
            // RetrasogridColumn
            // 
            this.RetrasogridColumn.Caption = "Retraso (Minutos)";
            this.RetrasogridColumn.FieldName = "Retraso";
            this.RetrasogridColumn.Name = "RetrasogridColumn";
            this.RetrasogridColumn.OptionsColumn.AllowEdit = false;
            this.RetrasogridColumn.OptionsColumn.ReadOnly = true;
            this.RetrasogridColumn.Visible = true;
            this.RetrasogridColumn.VisibleIndex = 1;
            // 
            // CriteriogridColumn
            // 
            this.CriteriogridColumn.Caption = "Criterio";
            this.CriteriogridColumn.FieldName = "Criterio";
            this.CriteriogridColumn.Name = "CriteriogridColumn";
            this.CriteriogridColumn.OptionsColumn.AllowEdit = false;
            this.CriteriogridColumn.OptionsColumn.ReadOnly = true;
            this.CriteriogridColumn.Visible = true;
            this.CriteriogridColumn.VisibleIndex = 2;
            // 
            // EstatusgridColumn
            // 
            this.EstatusgridColumn.Caption = "Estatus";
            this.EstatusgridColumn.FieldName = "Estatus";
            this.EstatusgridColumn.Name = "EstatusgridColumn";
            this.EstatusgridColumn.OptionsColumn.AllowEdit = false;
            this.EstatusgridColumn.OptionsColumn.ReadOnly = true;
            this.EstatusgridColumn.Visible = true;
            this.EstatusgridColumn.VisibleIndex = 2;
            // 
            // NivelgridColumn
            // 
            this.NivelgridColumn.Caption = "Nivel";
            this.NivelgridColumn.FieldName = "Nivel";
            this.NivelgridColumn.Name = "NivelgridColumn";
            this.NivelgridColumn.OptionsColumn.AllowEdit = false;
            this.NivelgridColumn.OptionsColumn.ReadOnly = true;
            this.NivelgridColumn.Visible = true;
            this.NivelgridColumn.VisibleIndex = 3;
            // 
            // ActivogridColumn1
            // 
            this.ActivogridColumn1.Caption = "Activo";
            this.ActivogridColumn1.FieldName = "Activo";
            this.ActivogridColumn1.Name = "ActivogridColumn1";
            this.ActivogridColumn1.OptionsColumn.AllowEdit = false;
            this.ActivogridColumn1.OptionsColumn.ReadOnly = true;
            this.ActivogridColumn1.Visible = true;
            this.ActivogridColumn1.VisibleIndex = 4;
            // 
            // EscalacionesgridControl
            // 
            this.EscalacionesgridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.DetailGridView;
            gridLevelNode1.RelationName = "Escalaciones";
            this.EscalacionesgridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.EscalacionesgridControl.Location = new System.Drawing.Point(0, 0);
            this.EscalacionesgridControl.MainView = this.EscalationsGridView;
            this.EscalacionesgridControl.Name = "EscalacionesgridControl";
            this.EscalacionesgridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.EscalacionesgridControl.Size = new System.Drawing.Size(790, 434);
            this.EscalacionesgridControl.TabIndex = 2;
            this.EscalacionesgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.EscalationsGridView,
            this.DetailGridView});
            // 
            // EscalationsGridView
            // 
            this.EscalationsGridView.ChildGridLevelName = "ControlDetail";
            this.EscalationsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdgridColumn,
            this.ReglagridColumn,
            this.SqlgridColumn});
            this.EscalationsGridView.GridControl = this.EscalacionesgridControl;
            this.EscalationsGridView.Name = "EscalationsGridView";
            this.EscalationsGridView.OptionsBehavior.Editable = false;
            this.EscalationsGridView.OptionsBehavior.ReadOnly = true;
            // 
            // IdgridColumn
            // 
            this.IdgridColumn.Caption = "ID";
            this.IdgridColumn.FieldName = "Id";
            this.IdgridColumn.Name = "IdgridColumn";
            this.IdgridColumn.OptionsColumn.AllowEdit = false;
            this.IdgridColumn.OptionsColumn.ReadOnly = true;
            this.IdgridColumn.Visible = true;
            this.IdgridColumn.VisibleIndex = 0;
            // 
            // ReglagridColumn
            // 
            this.ReglagridColumn.Caption = "Regla";
            this.ReglagridColumn.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.ReglagridColumn.FieldName = "IdRegla";
            this.ReglagridColumn.Name = "ReglagridColumn";
            this.ReglagridColumn.OptionsColumn.AllowEdit = false;
            this.ReglagridColumn.OptionsColumn.ReadOnly = true;
            this.ReglagridColumn.Visible = true;
            this.ReglagridColumn.VisibleIndex = 1;
            this.ReglagridColumn.Width = 111;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // SqlgridColumn
            // 
            this.SqlgridColumn.Caption = "Script de Estatus";
            this.SqlgridColumn.FieldName = "SQLEstatus";
            this.SqlgridColumn.Name = "SqlgridColumn";
            this.SqlgridColumn.OptionsColumn.AllowEdit = false;
            this.SqlgridColumn.OptionsColumn.ReadOnly = true;
            this.SqlgridColumn.Visible = true;
            this.SqlgridColumn.VisibleIndex = 2;
            this.SqlgridColumn.Width = 474;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.nuevoBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.editarBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.eliminarBarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Procesos";
            // 
            // nuevoBarButtonItem
            // 
            this.nuevoBarButtonItem.Caption = "Nuevo";
            this.nuevoBarButtonItem.Id = 9;
            this.nuevoBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("nuevoBarButtonItem.ImageOptions.Image")));
            this.nuevoBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nuevoBarButtonItem.ImageOptions.LargeImage")));
            this.nuevoBarButtonItem.Name = "nuevoBarButtonItem";
            toolTipTitleItem1.Text = "Nuevo";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Opción para agregar una nueva Escalación";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "RalleNia";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.nuevoBarButtonItem.SuperTip = superToolTip1;
            this.nuevoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.nuevoBarButtonItem_ItemClick);
            // 
            // editarBarButtonItem
            // 
            this.editarBarButtonItem.Caption = "Editar";
            this.editarBarButtonItem.Id = 10;
            this.editarBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("editarBarButtonItem.ImageOptions.Image")));
            this.editarBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("editarBarButtonItem.ImageOptions.LargeImage")));
            this.editarBarButtonItem.Name = "editarBarButtonItem";
            toolTipTitleItem3.Text = "Editar";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Opción para editar la Escalación selecionada";
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "RalleNia";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.editarBarButtonItem.SuperTip = superToolTip2;
            this.editarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editarBarButtonItem_ItemClick);
            // 
            // eliminarBarButtonItem
            // 
            this.eliminarBarButtonItem.Caption = "Eliminar";
            this.eliminarBarButtonItem.Id = 11;
            this.eliminarBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("eliminarBarButtonItem.ImageOptions.Image")));
            this.eliminarBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("eliminarBarButtonItem.ImageOptions.LargeImage")));
            this.eliminarBarButtonItem.Name = "eliminarBarButtonItem";
            toolTipTitleItem5.Text = "Eliminar";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Elimina la Escalación selecionada";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "RalleNia";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.eliminarBarButtonItem.SuperTip = superToolTip3;
            this.eliminarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.eliminarBarButtonItem_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Nuevo Regla Escalable";
            this.barButtonItem1.Id = 13;
            this.barButtonItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.barButtonItem1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.LargeImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xTMP270010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 599);
            this.FechaCreacionFormulario = new System.DateTime(2020, 2, 19, 0, 0, 0, 0);
            this.FechaModificacionFormulario = new System.DateTime(2020, 2, 20, 0, 0, 0, 0);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMP270010.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "xTMP270010";
            this.ProgramadorAutor = "Programador Ejemplo";
            this.Text = "Configuración de Escalaciones";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xTMP110010_FormClosing);
            this.Load += new System.EventHandler(this.xTMP260010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EscalacionesgridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EscalationsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem nuevoBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem editarBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem eliminarBarButtonItem;
        private DevExpress.XtraGrid.GridControl EscalacionesgridControl;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraGrid.Columns.GridColumn IdgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ReglagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SqlgridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView DetailGridView;
        private DevExpress.XtraGrid.Columns.GridColumn UsuariogridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RetrasogridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CriteriogridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NivelgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ActivogridColumn1;
        internal DevExpress.XtraGrid.Views.Grid.GridView EscalationsGridView;
    }
}
