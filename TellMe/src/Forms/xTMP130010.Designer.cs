namespace TellMe.Forms
{
    partial class xTMP130010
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP130010));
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
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.newBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.editarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.eliminarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.PermisosbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.NuevoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.variablesGridControl = new DevExpress.XtraGrid.GridControl();
            this.VariablesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.titlegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FrecuencygridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.VariablegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RulergridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResourcengridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdResourcegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DescripciongridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RelatedBookgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EventoInsertgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EventoUpdategridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EventoDeletegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DiagridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CampoIdentificador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.HoragridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MultiValuegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.HostgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PuertoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CorreoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CarpetaGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Carpeta2GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProyectoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TipoConfigridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdCalculatedReportgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.variablesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VariablesGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.newBarButtonItem,
            this.editarBarButtonItem,
            this.eliminarBarButtonItem,
            this.PermisosbarButtonItem});
            this.RibbonControl.MaxItemId = 14;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(1132, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.variablesGridControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(1132, 454);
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
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.newBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.editarBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.eliminarBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.PermisosbarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Procesos";
            // 
            // newBarButtonItem
            // 
            this.newBarButtonItem.Caption = "Nuevo";
            this.newBarButtonItem.Id = 9;
            this.newBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("newBarButtonItem.ImageOptions.Image")));
            this.newBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("newBarButtonItem.ImageOptions.LargeImage")));
            this.newBarButtonItem.Name = "newBarButtonItem";
            toolTipTitleItem1.Text = "Nuevo";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Opción para agregar una nueva Variable";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "RalleNia";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.newBarButtonItem.SuperTip = superToolTip1;
            this.newBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.newBarButtonItem_ItemClick);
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
            toolTipItem2.Text = "Opción para editar la Variable seleccionada";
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
            this.eliminarBarButtonItem.Id = 12;
            this.eliminarBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("eliminarBarButtonItem.ImageOptions.Image")));
            this.eliminarBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("eliminarBarButtonItem.ImageOptions.LargeImage")));
            this.eliminarBarButtonItem.Name = "eliminarBarButtonItem";
            toolTipTitleItem5.Text = "Eliminar";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Elimina la variable seleccionada";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "RalleNia";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.eliminarBarButtonItem.SuperTip = superToolTip3;
            this.eliminarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.eliminarBarButtonItem_ItemClick);
            // 
            // PermisosbarButtonItem
            // 
            this.PermisosbarButtonItem.Caption = "Permisos";
            this.PermisosbarButtonItem.Id = 13;
            this.PermisosbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("PermisosbarButtonItem.ImageOptions.Image")));
            this.PermisosbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("PermisosbarButtonItem.ImageOptions.LargeImage")));
            this.PermisosbarButtonItem.Name = "PermisosbarButtonItem";
            toolTipTitleItem7.Text = "Permisos";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Permisos de acceso a la variable";
            toolTipTitleItem8.LeftIndent = 6;
            toolTipTitleItem8.Text = "Rallenia";
            superToolTip4.Items.Add(toolTipTitleItem7);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem4);
            superToolTip4.Items.Add(toolTipTitleItem8);
            this.PermisosbarButtonItem.SuperTip = superToolTip4;
            this.PermisosbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PermisosbarButtonItem_ItemClick);
            // 
            // NuevoBarButtonItem
            // 
            this.NuevoBarButtonItem.Caption = "Nuevo";
            this.NuevoBarButtonItem.Id = 8;
            this.NuevoBarButtonItem.ImageOptions.LargeImageIndex = 1;
            this.NuevoBarButtonItem.Name = "NuevoBarButtonItem";
            // 
            // variablesGridControl
            // 
            this.variablesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.variablesGridControl.Location = new System.Drawing.Point(0, 0);
            this.variablesGridControl.MainView = this.VariablesGridView;
            this.variablesGridControl.Name = "variablesGridControl";
            this.variablesGridControl.Size = new System.Drawing.Size(1132, 454);
            this.variablesGridControl.TabIndex = 1;
            this.variablesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.VariablesGridView});
            // 
            // VariablesGridView
            // 
            this.VariablesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdgridColumn,
            this.titlegridColumn,
            this.FrecuencygridColumn,
            this.VariablegridColumn,
            this.RulergridColumn,
            this.ResourcengridColumn,
            this.IdResourcegridColumn,
            this.DescripciongridColumn,
            this.RelatedBookgridColumn,
            this.EventoInsertgridColumn,
            this.EventoUpdategridColumn,
            this.EventoDeletegridColumn,
            this.DiagridColumn,
            this.CampoIdentificador,
            this.HoragridColumn,
            this.MultiValuegridColumn,
            this.HostgridColumn,
            this.PuertoGridColumn,
            this.CorreoGridColumn,
            this.CarpetaGridColumn,
            this.Carpeta2GridColumn,
            this.EstatusGridColumn,
            this.ProyectoGridColumn,
            this.TipoConfigridColumn});
            this.VariablesGridView.GridControl = this.variablesGridControl;
            this.VariablesGridView.Name = "VariablesGridView";
            this.VariablesGridView.OptionsView.ColumnAutoWidth = false;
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
            this.IdgridColumn.Width = 47;
            // 
            // titlegridColumn
            // 
            this.titlegridColumn.Caption = "Nombre";
            this.titlegridColumn.FieldName = "Name";
            this.titlegridColumn.Name = "titlegridColumn";
            this.titlegridColumn.OptionsColumn.AllowEdit = false;
            this.titlegridColumn.OptionsColumn.ReadOnly = true;
            this.titlegridColumn.Visible = true;
            this.titlegridColumn.VisibleIndex = 1;
            // 
            // FrecuencygridColumn
            // 
            this.FrecuencygridColumn.Caption = "Frecuencia de Actualización";
            this.FrecuencygridColumn.FieldName = "Frecuency";
            this.FrecuencygridColumn.Name = "FrecuencygridColumn";
            this.FrecuencygridColumn.OptionsColumn.AllowEdit = false;
            this.FrecuencygridColumn.OptionsColumn.ReadOnly = true;
            this.FrecuencygridColumn.Visible = true;
            this.FrecuencygridColumn.VisibleIndex = 4;
            // 
            // VariablegridColumn
            // 
            this.VariablegridColumn.Caption = "Clave";
            this.VariablegridColumn.FieldName = "Clave";
            this.VariablegridColumn.Name = "VariablegridColumn";
            this.VariablegridColumn.OptionsColumn.AllowEdit = false;
            this.VariablegridColumn.OptionsColumn.ReadOnly = true;
            // 
            // RulergridColumn
            // 
            this.RulergridColumn.Caption = "Nombre del Procedimiento";
            this.RulergridColumn.FieldName = "StoreProcedure";
            this.RulergridColumn.Name = "RulergridColumn";
            this.RulergridColumn.OptionsColumn.AllowEdit = false;
            this.RulergridColumn.OptionsColumn.ReadOnly = true;
            this.RulergridColumn.Visible = true;
            this.RulergridColumn.VisibleIndex = 3;
            // 
            // ResourcengridColumn
            // 
            this.ResourcengridColumn.Caption = "Tipo de Recurso";
            this.ResourcengridColumn.DisplayFormat.FormatString = "MMMM dd - hh:mm";
            this.ResourcengridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ResourcengridColumn.FieldName = "Resource";
            this.ResourcengridColumn.Name = "ResourcengridColumn";
            this.ResourcengridColumn.OptionsColumn.AllowEdit = false;
            this.ResourcengridColumn.OptionsColumn.ReadOnly = true;
            this.ResourcengridColumn.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            // 
            // IdResourcegridColumn
            // 
            this.IdResourcegridColumn.Caption = "Nombre del Recurso";
            this.IdResourcegridColumn.FieldName = "IdResource";
            this.IdResourcegridColumn.Name = "IdResourcegridColumn";
            this.IdResourcegridColumn.OptionsColumn.AllowEdit = false;
            this.IdResourcegridColumn.OptionsColumn.ReadOnly = true;
            // 
            // DescripciongridColumn
            // 
            this.DescripciongridColumn.Caption = "Descripción";
            this.DescripciongridColumn.FieldName = "Description";
            this.DescripciongridColumn.Name = "DescripciongridColumn";
            this.DescripciongridColumn.OptionsColumn.AllowEdit = false;
            this.DescripciongridColumn.OptionsColumn.ReadOnly = true;
            this.DescripciongridColumn.Visible = true;
            this.DescripciongridColumn.VisibleIndex = 2;
            // 
            // RelatedBookgridColumn
            // 
            this.RelatedBookgridColumn.Caption = "Tabla Relacionada";
            this.RelatedBookgridColumn.FieldName = "RelatedBook";
            this.RelatedBookgridColumn.Name = "RelatedBookgridColumn";
            this.RelatedBookgridColumn.OptionsColumn.AllowEdit = false;
            this.RelatedBookgridColumn.OptionsColumn.ReadOnly = true;
            this.RelatedBookgridColumn.Visible = true;
            this.RelatedBookgridColumn.VisibleIndex = 7;
            // 
            // EventoInsertgridColumn
            // 
            this.EventoInsertgridColumn.Caption = "Al Insertar";
            this.EventoInsertgridColumn.FieldName = "EventoInsert";
            this.EventoInsertgridColumn.Name = "EventoInsertgridColumn";
            this.EventoInsertgridColumn.OptionsColumn.AllowEdit = false;
            this.EventoInsertgridColumn.OptionsColumn.ReadOnly = true;
            this.EventoInsertgridColumn.Visible = true;
            this.EventoInsertgridColumn.VisibleIndex = 8;
            this.EventoInsertgridColumn.Width = 53;
            // 
            // EventoUpdategridColumn
            // 
            this.EventoUpdategridColumn.Caption = "Al Actualizar";
            this.EventoUpdategridColumn.FieldName = "EventoUpdate";
            this.EventoUpdategridColumn.Name = "EventoUpdategridColumn";
            this.EventoUpdategridColumn.OptionsColumn.AllowEdit = false;
            this.EventoUpdategridColumn.OptionsColumn.ReadOnly = true;
            this.EventoUpdategridColumn.Visible = true;
            this.EventoUpdategridColumn.VisibleIndex = 9;
            this.EventoUpdategridColumn.Width = 45;
            // 
            // EventoDeletegridColumn
            // 
            this.EventoDeletegridColumn.Caption = "Al Eliminar";
            this.EventoDeletegridColumn.FieldName = "EventoDelete";
            this.EventoDeletegridColumn.Name = "EventoDeletegridColumn";
            this.EventoDeletegridColumn.OptionsColumn.AllowEdit = false;
            this.EventoDeletegridColumn.OptionsColumn.ReadOnly = true;
            this.EventoDeletegridColumn.Visible = true;
            this.EventoDeletegridColumn.VisibleIndex = 10;
            this.EventoDeletegridColumn.Width = 51;
            // 
            // DiagridColumn
            // 
            this.DiagridColumn.Caption = "Dia";
            this.DiagridColumn.FieldName = "Day";
            this.DiagridColumn.Name = "DiagridColumn";
            this.DiagridColumn.OptionsColumn.AllowEdit = false;
            this.DiagridColumn.OptionsColumn.ReadOnly = true;
            this.DiagridColumn.Visible = true;
            this.DiagridColumn.VisibleIndex = 5;
            this.DiagridColumn.Width = 63;
            // 
            // CampoIdentificador
            // 
            this.CampoIdentificador.Caption = "Campo identificador";
            this.CampoIdentificador.FieldName = "CampoIdentificador";
            this.CampoIdentificador.Name = "CampoIdentificador";
            this.CampoIdentificador.Visible = true;
            this.CampoIdentificador.VisibleIndex = 11;
            this.CampoIdentificador.Width = 73;
            // 
            // HoragridColumn
            // 
            this.HoragridColumn.Caption = "Hora";
            this.HoragridColumn.FieldName = "Hour";
            this.HoragridColumn.Name = "HoragridColumn";
            this.HoragridColumn.OptionsColumn.AllowEdit = false;
            this.HoragridColumn.OptionsColumn.ReadOnly = true;
            this.HoragridColumn.Visible = true;
            this.HoragridColumn.VisibleIndex = 6;
            this.HoragridColumn.Width = 59;
            // 
            // MultiValuegridColumn
            // 
            this.MultiValuegridColumn.Caption = "Es Multivalor";
            this.MultiValuegridColumn.FieldName = "MultiValue";
            this.MultiValuegridColumn.Name = "MultiValuegridColumn";
            this.MultiValuegridColumn.OptionsColumn.AllowEdit = false;
            this.MultiValuegridColumn.OptionsColumn.ReadOnly = true;
            // 
            // HostgridColumn
            // 
            this.HostgridColumn.Caption = "Host Correo";
            this.HostgridColumn.FieldName = "HostCorreo";
            this.HostgridColumn.Name = "HostgridColumn";
            this.HostgridColumn.OptionsColumn.AllowEdit = false;
            this.HostgridColumn.OptionsColumn.ReadOnly = true;
            this.HostgridColumn.Visible = true;
            this.HostgridColumn.VisibleIndex = 12;
            this.HostgridColumn.Width = 68;
            // 
            // PuertoGridColumn
            // 
            this.PuertoGridColumn.Caption = "Puerto Correo";
            this.PuertoGridColumn.FieldName = "PuertoCorreo";
            this.PuertoGridColumn.Name = "PuertoGridColumn";
            this.PuertoGridColumn.OptionsColumn.AllowEdit = false;
            this.PuertoGridColumn.OptionsColumn.ReadOnly = true;
            this.PuertoGridColumn.Visible = true;
            this.PuertoGridColumn.VisibleIndex = 13;
            this.PuertoGridColumn.Width = 58;
            // 
            // CorreoGridColumn
            // 
            this.CorreoGridColumn.Caption = "Correo";
            this.CorreoGridColumn.FieldName = "UsuarioCorreo";
            this.CorreoGridColumn.Name = "CorreoGridColumn";
            this.CorreoGridColumn.OptionsColumn.AllowEdit = false;
            this.CorreoGridColumn.OptionsColumn.ReadOnly = true;
            this.CorreoGridColumn.Visible = true;
            this.CorreoGridColumn.VisibleIndex = 14;
            // 
            // CarpetaGridColumn
            // 
            this.CarpetaGridColumn.Caption = "Carpeta";
            this.CarpetaGridColumn.FieldName = "CarpetaCorreo";
            this.CarpetaGridColumn.Name = "CarpetaGridColumn";
            this.CarpetaGridColumn.OptionsColumn.AllowEdit = false;
            this.CarpetaGridColumn.OptionsColumn.ReadOnly = true;
            this.CarpetaGridColumn.Visible = true;
            this.CarpetaGridColumn.VisibleIndex = 15;
            // 
            // Carpeta2GridColumn
            // 
            this.Carpeta2GridColumn.Caption = "Carpeta 2";
            this.Carpeta2GridColumn.FieldName = "CarpetaCorreo2";
            this.Carpeta2GridColumn.Name = "Carpeta2GridColumn";
            this.Carpeta2GridColumn.OptionsColumn.AllowEdit = false;
            this.Carpeta2GridColumn.OptionsColumn.ReadOnly = true;
            this.Carpeta2GridColumn.Visible = true;
            this.Carpeta2GridColumn.VisibleIndex = 16;
            // 
            // EstatusGridColumn
            // 
            this.EstatusGridColumn.Caption = "Estatus Correo";
            this.EstatusGridColumn.FieldName = "StatusCorreo";
            this.EstatusGridColumn.Name = "EstatusGridColumn";
            this.EstatusGridColumn.OptionsColumn.AllowEdit = false;
            this.EstatusGridColumn.OptionsColumn.ReadOnly = true;
            this.EstatusGridColumn.Visible = true;
            this.EstatusGridColumn.VisibleIndex = 17;
            // 
            // ProyectoGridColumn
            // 
            this.ProyectoGridColumn.Caption = "ID Proyecto";
            this.ProyectoGridColumn.FieldName = "IdProject";
            this.ProyectoGridColumn.Name = "ProyectoGridColumn";
            this.ProyectoGridColumn.OptionsColumn.AllowEdit = false;
            this.ProyectoGridColumn.Width = 54;
            // 
            // TipoConfigridColumn
            // 
            this.TipoConfigridColumn.Caption = "Tipo Configuración";
            this.TipoConfigridColumn.FieldName = "TipoConfiguracion";
            this.TipoConfigridColumn.Name = "TipoConfigridColumn";
            this.TipoConfigridColumn.OptionsColumn.AllowEdit = false;
            this.TipoConfigridColumn.OptionsColumn.ReadOnly = true;
            this.TipoConfigridColumn.Visible = true;
            this.TipoConfigridColumn.VisibleIndex = 18;
            // 
            // IdCalculatedReportgridColumn
            // 
            this.IdCalculatedReportgridColumn.Caption = "Reporte Detallado";
            this.IdCalculatedReportgridColumn.FieldName = "IdCalculatedReport";
            this.IdCalculatedReportgridColumn.Name = "IdCalculatedReportgridColumn";
            this.IdCalculatedReportgridColumn.OptionsColumn.AllowEdit = false;
            this.IdCalculatedReportgridColumn.OptionsColumn.ReadOnly = true;
            // 
            // xTMP130010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1132, 619);
            this.FechaCreacionFormulario = new System.DateTime(2020, 3, 4, 0, 0, 0, 0);
            this.FechaModificacionFormulario = new System.DateTime(2020, 3, 6, 0, 0, 0, 0);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMP130010.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "xTMP130010";
            this.ProgramadorAutor = "Pedro Gómez";
            this.Text = "Configuración de Variables";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xTMP130010_FormClosing);
            this.Load += new System.EventHandler(this.xTMP130010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.variablesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VariablesGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        internal DevExpress.XtraBars.BarButtonItem NuevoBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem newBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem editarBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem eliminarBarButtonItem;
        private DevExpress.XtraGrid.GridControl variablesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView VariablesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn IdgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn titlegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FrecuencygridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn VariablegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RulergridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResourcengridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdResourcegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DescripciongridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RelatedBookgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EventoInsertgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EventoUpdategridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EventoDeletegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DiagridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn HoragridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MultiValuegridColumn;
        private DevExpress.XtraBars.BarButtonItem PermisosbarButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn CampoIdentificador;
        private DevExpress.XtraGrid.Columns.GridColumn IdCalculatedReportgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn HostgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn PuertoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CorreoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CarpetaGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProyectoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TipoConfigridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Carpeta2GridColumn;
    }
}
