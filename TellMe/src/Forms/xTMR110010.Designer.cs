namespace TellMe.Forms
{
    partial class xTMR110010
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMR110010));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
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
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            this.BitacoraGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdDETgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DateDETgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ActionDETgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditAction = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.DescriptionDETgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EscalationGridControl = new DevExpress.XtraGrid.GridControl();
            this.NotificacionesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FolioGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DescriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.DescartadoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.LeidoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.MovilGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.EntregadoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.EmailGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.LlamadaGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.AssociadedUserGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SmsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.WsGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.EscalationGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaAltagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FechaEnteradagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UsuarioEnteradogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EnteradagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.FechaResueltagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResueltagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.FinalizadagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.UsuarioResueltagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ExportaraExcelBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.BuscarSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.FechaDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.OpcionesRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitacoraGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EscalationGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EscalationGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FechaDateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FechaDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionesRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ExportaraExcelBarButtonItem});
            this.RibbonControl.MaxItemId = 10;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(895, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(895, 364);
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
            // BitacoraGridView
            // 
            this.BitacoraGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdDETgridColumn,
            this.DateDETgridColumn,
            this.ActionDETgridColumn,
            this.DescriptionDETgridColumn});
            this.BitacoraGridView.GridControl = this.EscalationGridControl;
            this.BitacoraGridView.Name = "BitacoraGridView";
            this.BitacoraGridView.OptionsBehavior.Editable = false;
            // 
            // IdDETgridColumn
            // 
            this.IdDETgridColumn.Caption = "ID";
            this.IdDETgridColumn.FieldName = "NUM_DOC";
            this.IdDETgridColumn.Name = "IdDETgridColumn";
            this.IdDETgridColumn.Visible = true;
            this.IdDETgridColumn.VisibleIndex = 0;
            this.IdDETgridColumn.Width = 90;
            // 
            // DateDETgridColumn
            // 
            this.DateDETgridColumn.Caption = "Fecha";
            this.DateDETgridColumn.DisplayFormat.FormatString = "G";
            this.DateDETgridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateDETgridColumn.FieldName = "Date";
            this.DateDETgridColumn.Name = "DateDETgridColumn";
            this.DateDETgridColumn.Visible = true;
            this.DateDETgridColumn.VisibleIndex = 1;
            this.DateDETgridColumn.Width = 163;
            // 
            // ActionDETgridColumn
            // 
            this.ActionDETgridColumn.Caption = "Acción";
            this.ActionDETgridColumn.ColumnEdit = this.repositoryItemLookUpEditAction;
            this.ActionDETgridColumn.FieldName = "Action";
            this.ActionDETgridColumn.Name = "ActionDETgridColumn";
            this.ActionDETgridColumn.Visible = true;
            this.ActionDETgridColumn.VisibleIndex = 2;
            this.ActionDETgridColumn.Width = 139;
            // 
            // repositoryItemLookUpEditAction
            // 
            this.repositoryItemLookUpEditAction.AutoHeight = false;
            this.repositoryItemLookUpEditAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditAction.Name = "repositoryItemLookUpEditAction";
            // 
            // DescriptionDETgridColumn
            // 
            this.DescriptionDETgridColumn.Caption = "Descripción";
            this.DescriptionDETgridColumn.FieldName = "Description";
            this.DescriptionDETgridColumn.Name = "DescriptionDETgridColumn";
            this.DescriptionDETgridColumn.Visible = true;
            this.DescriptionDETgridColumn.VisibleIndex = 3;
            this.DescriptionDETgridColumn.Width = 429;
            // 
            // EscalationGridControl
            // 
            gridLevelNode1.LevelTemplate = this.BitacoraGridView;
            gridLevelNode1.RelationName = "Bitácora";
            gridLevelNode2.LevelTemplate = this.NotificacionesGridView;
            gridLevelNode2.RelationName = "Notificaciones";
            this.EscalationGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.EscalationGridControl.Location = new System.Drawing.Point(12, 50);
            this.EscalationGridControl.MainView = this.EscalationGridView;
            this.EscalationGridControl.MenuManager = this.RibbonControl;
            this.EscalationGridControl.Name = "EscalationGridControl";
            this.EscalationGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEditAction,
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit4,
            this.repositoryItemCheckEdit5,
            this.repositoryItemCheckEdit6,
            this.repositoryItemCheckEdit7,
            this.repositoryItemCheckEdit8,
            this.repositoryItemCheckEdit9,
            this.repositoryItemCheckEdit10,
            this.repositoryItemCheckEdit11,
            this.repositoryItemCheckEdit12});
            this.EscalationGridControl.Size = new System.Drawing.Size(871, 302);
            this.EscalationGridControl.TabIndex = 4;
            this.EscalationGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.NotificacionesGridView,
            this.EscalationGridView,
            this.BitacoraGridView});
            // 
            // NotificacionesGridView
            // 
            this.NotificacionesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FolioGridColumn,
            this.FechaGridColumn,
            this.DescriptionGridColumn,
            this.DescartadoGridColumn,
            this.LeidoGridColumn,
            this.MovilGridColumn,
            this.EntregadoGridColumn,
            this.EmailGridColumn,
            this.LlamadaGridColumn,
            this.AssociadedUserGridColumn,
            this.SmsGridColumn,
            this.WsGridColumn});
            this.NotificacionesGridView.GridControl = this.EscalationGridControl;
            this.NotificacionesGridView.Name = "NotificacionesGridView";
            this.NotificacionesGridView.OptionsBehavior.Editable = false;
            // 
            // FolioGridColumn
            // 
            this.FolioGridColumn.Caption = "ID";
            this.FolioGridColumn.FieldName = "NUM_DOC";
            this.FolioGridColumn.Name = "FolioGridColumn";
            this.FolioGridColumn.Visible = true;
            this.FolioGridColumn.VisibleIndex = 0;
            this.FolioGridColumn.Width = 64;
            // 
            // FechaGridColumn
            // 
            this.FechaGridColumn.Caption = "Fecha";
            this.FechaGridColumn.DisplayFormat.FormatString = "G";
            this.FechaGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.FechaGridColumn.FieldName = "FHA_ALTA";
            this.FechaGridColumn.Name = "FechaGridColumn";
            this.FechaGridColumn.Visible = true;
            this.FechaGridColumn.VisibleIndex = 1;
            this.FechaGridColumn.Width = 117;
            // 
            // DescriptionGridColumn
            // 
            this.DescriptionGridColumn.Caption = "Archivado";
            this.DescriptionGridColumn.ColumnEdit = this.repositoryItemCheckEdit4;
            this.DescriptionGridColumn.FieldName = "Archivado";
            this.DescriptionGridColumn.Name = "DescriptionGridColumn";
            this.DescriptionGridColumn.Visible = true;
            this.DescriptionGridColumn.VisibleIndex = 3;
            this.DescriptionGridColumn.Width = 69;
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit4.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit4.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit4.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit4.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit4.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            this.repositoryItemCheckEdit4.ReadOnly = true;
            this.repositoryItemCheckEdit4.ValueChecked = 1D;
            this.repositoryItemCheckEdit4.ValueUnchecked = 0D;
            // 
            // DescartadoGridColumn
            // 
            this.DescartadoGridColumn.Caption = "Descartado";
            this.DescartadoGridColumn.ColumnEdit = this.repositoryItemCheckEdit5;
            this.DescartadoGridColumn.FieldName = "Descartado";
            this.DescartadoGridColumn.Name = "DescartadoGridColumn";
            this.DescartadoGridColumn.Visible = true;
            this.DescartadoGridColumn.VisibleIndex = 4;
            this.DescartadoGridColumn.Width = 67;
            // 
            // repositoryItemCheckEdit5
            // 
            this.repositoryItemCheckEdit5.AutoHeight = false;
            this.repositoryItemCheckEdit5.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit5.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit5.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit5.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit5.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit5.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
            this.repositoryItemCheckEdit5.ReadOnly = true;
            this.repositoryItemCheckEdit5.ValueChecked = 1D;
            this.repositoryItemCheckEdit5.ValueUnchecked = 0D;
            // 
            // LeidoGridColumn
            // 
            this.LeidoGridColumn.Caption = "Leido";
            this.LeidoGridColumn.ColumnEdit = this.repositoryItemCheckEdit6;
            this.LeidoGridColumn.FieldName = "Leido";
            this.LeidoGridColumn.Name = "LeidoGridColumn";
            this.LeidoGridColumn.Visible = true;
            this.LeidoGridColumn.VisibleIndex = 5;
            this.LeidoGridColumn.Width = 59;
            // 
            // repositoryItemCheckEdit6
            // 
            this.repositoryItemCheckEdit6.AutoHeight = false;
            this.repositoryItemCheckEdit6.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit6.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit6.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit6.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit6.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit6.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit6.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit6.Name = "repositoryItemCheckEdit6";
            this.repositoryItemCheckEdit6.ReadOnly = true;
            this.repositoryItemCheckEdit6.ValueChecked = 1D;
            this.repositoryItemCheckEdit6.ValueUnchecked = 0D;
            // 
            // MovilGridColumn
            // 
            this.MovilGridColumn.Caption = "Movil";
            this.MovilGridColumn.ColumnEdit = this.repositoryItemCheckEdit8;
            this.MovilGridColumn.FieldName = "MovilNotification";
            this.MovilGridColumn.Name = "MovilGridColumn";
            this.MovilGridColumn.Visible = true;
            this.MovilGridColumn.VisibleIndex = 6;
            this.MovilGridColumn.Width = 69;
            // 
            // repositoryItemCheckEdit8
            // 
            this.repositoryItemCheckEdit8.AutoHeight = false;
            this.repositoryItemCheckEdit8.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit8.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit8.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit8.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit8.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit8.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit8.Name = "repositoryItemCheckEdit8";
            this.repositoryItemCheckEdit8.ReadOnly = true;
            this.repositoryItemCheckEdit8.ValueChecked = 1D;
            this.repositoryItemCheckEdit8.ValueUnchecked = 0D;
            // 
            // EntregadoGridColumn
            // 
            this.EntregadoGridColumn.Caption = "Entregado";
            this.EntregadoGridColumn.ColumnEdit = this.repositoryItemCheckEdit7;
            this.EntregadoGridColumn.FieldName = "Entregado";
            this.EntregadoGridColumn.Name = "EntregadoGridColumn";
            this.EntregadoGridColumn.Visible = true;
            this.EntregadoGridColumn.VisibleIndex = 7;
            this.EntregadoGridColumn.Width = 61;
            // 
            // repositoryItemCheckEdit7
            // 
            this.repositoryItemCheckEdit7.AutoHeight = false;
            this.repositoryItemCheckEdit7.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit7.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit7.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit7.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit7.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit7.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit7.Name = "repositoryItemCheckEdit7";
            this.repositoryItemCheckEdit7.ReadOnly = true;
            this.repositoryItemCheckEdit7.ValueChecked = 1D;
            this.repositoryItemCheckEdit7.ValueUnchecked = 0D;
            // 
            // EmailGridColumn
            // 
            this.EmailGridColumn.Caption = "Email";
            this.EmailGridColumn.ColumnEdit = this.repositoryItemCheckEdit9;
            this.EmailGridColumn.FieldName = "EmailNotification";
            this.EmailGridColumn.Name = "EmailGridColumn";
            this.EmailGridColumn.Visible = true;
            this.EmailGridColumn.VisibleIndex = 8;
            this.EmailGridColumn.Width = 57;
            // 
            // repositoryItemCheckEdit9
            // 
            this.repositoryItemCheckEdit9.AutoHeight = false;
            this.repositoryItemCheckEdit9.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit9.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit9.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit9.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit9.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit9.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit9.Name = "repositoryItemCheckEdit9";
            this.repositoryItemCheckEdit9.ReadOnly = true;
            this.repositoryItemCheckEdit9.ValueChecked = 1D;
            this.repositoryItemCheckEdit9.ValueUnchecked = 0D;
            // 
            // LlamadaGridColumn
            // 
            this.LlamadaGridColumn.Caption = "Llamada";
            this.LlamadaGridColumn.ColumnEdit = this.repositoryItemCheckEdit10;
            this.LlamadaGridColumn.FieldName = "CallNotification";
            this.LlamadaGridColumn.Name = "LlamadaGridColumn";
            this.LlamadaGridColumn.Visible = true;
            this.LlamadaGridColumn.VisibleIndex = 9;
            this.LlamadaGridColumn.Width = 60;
            // 
            // repositoryItemCheckEdit10
            // 
            this.repositoryItemCheckEdit10.AutoHeight = false;
            this.repositoryItemCheckEdit10.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit10.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit10.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit10.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit10.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit10.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit10.Name = "repositoryItemCheckEdit10";
            this.repositoryItemCheckEdit10.ReadOnly = true;
            this.repositoryItemCheckEdit10.ValueChecked = 1D;
            this.repositoryItemCheckEdit10.ValueUnchecked = 0D;
            // 
            // AssociadedUserGridColumn
            // 
            this.AssociadedUserGridColumn.Caption = "Usuario";
            this.AssociadedUserGridColumn.FieldName = "AssociadedUser";
            this.AssociadedUserGridColumn.Name = "AssociadedUserGridColumn";
            this.AssociadedUserGridColumn.Visible = true;
            this.AssociadedUserGridColumn.VisibleIndex = 2;
            this.AssociadedUserGridColumn.Width = 98;
            // 
            // SmsGridColumn
            // 
            this.SmsGridColumn.Caption = "SMS";
            this.SmsGridColumn.ColumnEdit = this.repositoryItemCheckEdit11;
            this.SmsGridColumn.FieldName = "SMSNotification";
            this.SmsGridColumn.Name = "SmsGridColumn";
            this.SmsGridColumn.Visible = true;
            this.SmsGridColumn.VisibleIndex = 10;
            this.SmsGridColumn.Width = 60;
            // 
            // repositoryItemCheckEdit11
            // 
            this.repositoryItemCheckEdit11.AutoHeight = false;
            this.repositoryItemCheckEdit11.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit11.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit11.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit11.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit11.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit11.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit11.Name = "repositoryItemCheckEdit11";
            this.repositoryItemCheckEdit11.ReadOnly = true;
            this.repositoryItemCheckEdit11.ValueChecked = 1D;
            this.repositoryItemCheckEdit11.ValueUnchecked = 0D;
            // 
            // WsGridColumn
            // 
            this.WsGridColumn.Caption = "Whatsapp";
            this.WsGridColumn.ColumnEdit = this.repositoryItemCheckEdit12;
            this.WsGridColumn.FieldName = "WANotification";
            this.WsGridColumn.Name = "WsGridColumn";
            this.WsGridColumn.Visible = true;
            this.WsGridColumn.VisibleIndex = 11;
            this.WsGridColumn.Width = 65;
            // 
            // repositoryItemCheckEdit12
            // 
            this.repositoryItemCheckEdit12.AutoHeight = false;
            this.repositoryItemCheckEdit12.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit12.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit12.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit12.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit12.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit12.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit12.Name = "repositoryItemCheckEdit12";
            this.repositoryItemCheckEdit12.ReadOnly = true;
            this.repositoryItemCheckEdit12.ValueChecked = 1D;
            this.repositoryItemCheckEdit12.ValueUnchecked = 0D;
            // 
            // EscalationGridView
            // 
            this.EscalationGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdgridColumn,
            this.FechaAltagridColumn,
            this.FechaEnteradagridColumn,
            this.UsuarioEnteradogridColumn,
            this.EnteradagridColumn,
            this.FechaResueltagridColumn,
            this.ResueltagridColumn,
            this.FinalizadagridColumn,
            this.UsuarioResueltagridColumn});
            this.EscalationGridView.GridControl = this.EscalationGridControl;
            this.EscalationGridView.Name = "EscalationGridView";
            this.EscalationGridView.OptionsBehavior.Editable = false;
            this.EscalationGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.IdgridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // IdgridColumn
            // 
            this.IdgridColumn.Caption = "Id Escalación";
            this.IdgridColumn.FieldName = "Folio";
            this.IdgridColumn.Name = "IdgridColumn";
            this.IdgridColumn.Visible = true;
            this.IdgridColumn.VisibleIndex = 0;
            // 
            // FechaAltagridColumn
            // 
            this.FechaAltagridColumn.Caption = "Fecha Alta";
            this.FechaAltagridColumn.DisplayFormat.FormatString = "G";
            this.FechaAltagridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.FechaAltagridColumn.FieldName = "FechaAlta";
            this.FechaAltagridColumn.Name = "FechaAltagridColumn";
            this.FechaAltagridColumn.Visible = true;
            this.FechaAltagridColumn.VisibleIndex = 1;
            this.FechaAltagridColumn.Width = 93;
            // 
            // FechaEnteradagridColumn
            // 
            this.FechaEnteradagridColumn.Caption = "Fecha Enterada";
            this.FechaEnteradagridColumn.DisplayFormat.FormatString = "G";
            this.FechaEnteradagridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.FechaEnteradagridColumn.FieldName = "FechaEnterada";
            this.FechaEnteradagridColumn.Name = "FechaEnteradagridColumn";
            this.FechaEnteradagridColumn.Visible = true;
            this.FechaEnteradagridColumn.VisibleIndex = 3;
            this.FechaEnteradagridColumn.Width = 109;
            // 
            // UsuarioEnteradogridColumn
            // 
            this.UsuarioEnteradogridColumn.Caption = "Usuario Enterado";
            this.UsuarioEnteradogridColumn.FieldName = "UsuarioEnterado";
            this.UsuarioEnteradogridColumn.Name = "UsuarioEnteradogridColumn";
            this.UsuarioEnteradogridColumn.Visible = true;
            this.UsuarioEnteradogridColumn.VisibleIndex = 4;
            this.UsuarioEnteradogridColumn.Width = 109;
            // 
            // EnteradagridColumn
            // 
            this.EnteradagridColumn.Caption = "Enterada";
            this.EnteradagridColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this.EnteradagridColumn.FieldName = "Enterada";
            this.EnteradagridColumn.Name = "EnteradagridColumn";
            this.EnteradagridColumn.OptionsColumn.AllowEdit = false;
            this.EnteradagridColumn.OptionsColumn.ReadOnly = true;
            this.EnteradagridColumn.Visible = true;
            this.EnteradagridColumn.VisibleIndex = 2;
            this.EnteradagridColumn.Width = 57;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit1.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit1.DisplayValueGrayed = "0";
            this.repositoryItemCheckEdit1.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit1.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit1.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ReadOnly = true;
            this.repositoryItemCheckEdit1.ValueChecked = 1D;
            this.repositoryItemCheckEdit1.ValueUnchecked = 0D;
            // 
            // FechaResueltagridColumn
            // 
            this.FechaResueltagridColumn.Caption = "Fecha Resuelta";
            this.FechaResueltagridColumn.DisplayFormat.FormatString = "G";
            this.FechaResueltagridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.FechaResueltagridColumn.FieldName = "FechaResuelta";
            this.FechaResueltagridColumn.Name = "FechaResueltagridColumn";
            this.FechaResueltagridColumn.Visible = true;
            this.FechaResueltagridColumn.VisibleIndex = 6;
            this.FechaResueltagridColumn.Width = 113;
            // 
            // ResueltagridColumn
            // 
            this.ResueltagridColumn.Caption = "Resuelta";
            this.ResueltagridColumn.ColumnEdit = this.repositoryItemCheckEdit2;
            this.ResueltagridColumn.FieldName = "Resuelta";
            this.ResueltagridColumn.Name = "ResueltagridColumn";
            this.ResueltagridColumn.OptionsColumn.AllowEdit = false;
            this.ResueltagridColumn.OptionsColumn.ReadOnly = true;
            this.ResueltagridColumn.Visible = true;
            this.ResueltagridColumn.VisibleIndex = 5;
            this.ResueltagridColumn.Width = 68;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit2.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit2.DisplayValueGrayed = "0";
            this.repositoryItemCheckEdit2.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit2.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit2.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit2.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.ReadOnly = true;
            this.repositoryItemCheckEdit2.ValueChecked = 1D;
            this.repositoryItemCheckEdit2.ValueUnchecked = 0D;
            // 
            // FinalizadagridColumn
            // 
            this.FinalizadagridColumn.Caption = "Finalizada";
            this.FinalizadagridColumn.ColumnEdit = this.repositoryItemCheckEdit3;
            this.FinalizadagridColumn.FieldName = "Finalizada";
            this.FinalizadagridColumn.Name = "FinalizadagridColumn";
            this.FinalizadagridColumn.OptionsColumn.AllowEdit = false;
            this.FinalizadagridColumn.OptionsColumn.ReadOnly = true;
            this.FinalizadagridColumn.Visible = true;
            this.FinalizadagridColumn.VisibleIndex = 8;
            this.FinalizadagridColumn.Width = 89;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit3.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit3.DisplayValueGrayed = "0";
            this.repositoryItemCheckEdit3.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit3.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit3.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit3.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.ReadOnly = true;
            this.repositoryItemCheckEdit3.ValueChecked = 1D;
            this.repositoryItemCheckEdit3.ValueUnchecked = 0D;
            // 
            // UsuarioResueltagridColumn
            // 
            this.UsuarioResueltagridColumn.Caption = "Usuario Resolvio";
            this.UsuarioResueltagridColumn.FieldName = "UsuarioResolvio";
            this.UsuarioResueltagridColumn.Name = "UsuarioResueltagridColumn";
            this.UsuarioResueltagridColumn.Visible = true;
            this.UsuarioResueltagridColumn.VisibleIndex = 7;
            this.UsuarioResueltagridColumn.Width = 108;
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
            this.ribbonPageGroup1.ItemLinks.Add(this.ExportaraExcelBarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Herramientas";
            // 
            // ExportaraExcelBarButtonItem
            // 
            this.ExportaraExcelBarButtonItem.Caption = "Exportar a Excel";
            this.ExportaraExcelBarButtonItem.Id = 9;
            this.ExportaraExcelBarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.exporttoxls_16x16;
            this.ExportaraExcelBarButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.exporttoxls_32x32;
            this.ExportaraExcelBarButtonItem.Name = "ExportaraExcelBarButtonItem";
            this.ExportaraExcelBarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "Exportar a Excel";
            toolTipItem1.Text = "Exporta toda la información en un nuevo archivo de Excel.";
            toolTipTitleItem2.Text = "RalleNia";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.ExportaraExcelBarButtonItem.SuperTip = superToolTip1;
            this.ExportaraExcelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportaraExcelBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.BuscarSimpleButton);
            this.layoutControl1.Controls.Add(this.FechaDateEdit);
            this.layoutControl1.Controls.Add(this.OpcionesRadioGroup);
            this.layoutControl1.Controls.Add(this.EscalationGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(895, 364);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(570, 12);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(288, 22);
            this.simpleButton1.StyleController = this.layoutControl1;
            this.simpleButton1.TabIndex = 8;
            this.simpleButton1.Text = "simpleButton1";
            // 
            // BuscarSimpleButton
            // 
            this.BuscarSimpleButton.Location = new System.Drawing.Point(438, 12);
            this.BuscarSimpleButton.Name = "BuscarSimpleButton";
            this.BuscarSimpleButton.Size = new System.Drawing.Size(81, 22);
            this.BuscarSimpleButton.StyleController = this.layoutControl1;
            toolTipTitleItem3.Text = "Buscar";
            toolTipItem2.Text = "Permite hacer el proceso de  busqueda según los criterios de filtro definidos.";
            toolTipTitleItem4.Text = "RalleNia";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.BuscarSimpleButton.SuperTip = superToolTip2;
            this.BuscarSimpleButton.TabIndex = 7;
            this.BuscarSimpleButton.Text = "Buscar";
            this.BuscarSimpleButton.Click += new System.EventHandler(this.BuscarSimpleButton_Click);
            // 
            // FechaDateEdit
            // 
            this.FechaDateEdit.EditValue = null;
            this.FechaDateEdit.Location = new System.Drawing.Point(216, 12);
            this.FechaDateEdit.MenuManager = this.RibbonControl;
            this.FechaDateEdit.Name = "FechaDateEdit";
            this.FechaDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FechaDateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FechaDateEdit.Size = new System.Drawing.Size(218, 20);
            this.FechaDateEdit.StyleController = this.layoutControl1;
            toolTipTitleItem5.Text = "Fecha";
            toolTipItem3.Text = "Campo para definir la fecha a aplicar filtro.";
            toolTipTitleItem6.Text = "RalleNia";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.FechaDateEdit.SuperTip = superToolTip3;
            this.FechaDateEdit.TabIndex = 6;
            // 
            // OpcionesRadioGroup
            // 
            this.OpcionesRadioGroup.Location = new System.Drawing.Point(12, 12);
            this.OpcionesRadioGroup.MenuManager = this.RibbonControl;
            this.OpcionesRadioGroup.Name = "OpcionesRadioGroup";
            this.OpcionesRadioGroup.Properties.Columns = 2;
            this.OpcionesRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "No Finalizada", true, null, ""),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Fecha Alta", true, null, "")});
            this.OpcionesRadioGroup.Size = new System.Drawing.Size(200, 34);
            this.OpcionesRadioGroup.StyleController = this.layoutControl1;
            toolTipTitleItem7.Text = "No finalizadas o por fecha alta";
            toolTipItem4.Text = "Permite filtrar notificaciones con escalación con estado  no finalizada y por fecha alta.";
            toolTipTitleItem8.Text = "RalleNia";
            superToolTip4.Items.Add(toolTipTitleItem7);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem4);
            superToolTip4.Items.Add(toolTipTitleItem8);
            this.OpcionesRadioGroup.SuperTip = superToolTip4;
            this.OpcionesRadioGroup.TabIndex = 5;
            this.OpcionesRadioGroup.SelectedIndexChanged += new System.EventHandler(this.OpcionesRadioGroup_SelectedIndexChanged);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton1;
            this.layoutControlItem5.Location = new System.Drawing.Point(558, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(292, 38);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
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
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(895, 364);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.EscalationGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(875, 306);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.OpcionesRadioGroup;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(204, 38);
            this.layoutControlItem2.Text = "1";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.FechaDateEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(222, 38);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.BuscarSimpleButton;
            this.layoutControlItem4.Location = new System.Drawing.Point(426, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(85, 38);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(511, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(364, 38);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xTMR110010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(895, 529);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMR110010.IconOptions.Icon")));
            this.Name = "xTMR110010";
            this.Text = "Reporte Notificaciones con Escalación";
            this.Load += new System.EventHandler(this.xTMR110010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitacoraGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EscalationGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EscalationGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FechaDateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FechaDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionesRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.BarButtonItem ExportaraExcelBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl EscalationGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView EscalationGridView;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Views.Grid.GridView BitacoraGridView;
        private DevExpress.XtraGrid.Columns.GridColumn DateDETgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ActionDETgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DescriptionDETgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdDETgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaAltagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaEnteradagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn UsuarioEnteradogridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaResueltagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FinalizadagridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditAction;
        private DevExpress.XtraGrid.Columns.GridColumn EnteradagridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn ResueltagridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn UsuarioResueltagridColumn;
        private DevExpress.XtraGrid.Views.Grid.GridView NotificacionesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn FolioGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FechaGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DescriptionGridColumn;
        private DevExpress.XtraEditors.RadioGroup OpcionesRadioGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.DateEdit FechaDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton BuscarSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Columns.GridColumn DescartadoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LeidoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MovilGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EntregadoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EmailGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LlamadaGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn AssociadedUserGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit10;
        private DevExpress.XtraGrid.Columns.GridColumn SmsGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WsGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit12;
    }
}
