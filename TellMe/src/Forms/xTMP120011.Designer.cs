namespace TellMe.Forms
{
    partial class xTMP120011
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP120011));
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem6 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem7 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem8 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem9 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem10 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem11 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem12 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem13 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem14 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem29 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem15 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem30 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem31 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem16 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem32 = new DevExpress.Utils.ToolTipTitleItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.guardarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.UsersribbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.AddUserbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EditUserbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DeleteUserbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.NuevaReglaBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.UserResolvecomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TrackFinishcheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.Comparer2comboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Comparer1comboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.IndicadorcomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TablaBookbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.UsuariosGridControl = new DevExpress.XtraGrid.GridControl();
            this.UsuariosgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.UsuariogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RetrasogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EstatusgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NivelgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ActivogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CriteriogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ReglaButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.UsuariosLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.TrackFinishlayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserResolvecomboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackFinishcheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Comparer2comboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Comparer1comboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndicadorcomboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TablaBookbuttonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariosGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariosgridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglaButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariosLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackFinishlayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.guardarBarButtonItem,
            this.AddUserbarButtonItem,
            this.EditUserbarButtonItem,
            this.DeleteUserbarButtonItem,
            this.NuevaReglaBarButtonItem});
            this.RibbonControl.MaxItemId = 14;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(707, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(707, 505);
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
            this.ribbonPageGroup1,
            this.UsersribbonPageGroup,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.guardarBarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Procesos";
            // 
            // guardarBarButtonItem
            // 
            this.guardarBarButtonItem.Caption = "Guardar";
            this.guardarBarButtonItem.Id = 9;
            this.guardarBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("guardarBarButtonItem.ImageOptions.Image")));
            this.guardarBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("guardarBarButtonItem.ImageOptions.LargeImage")));
            this.guardarBarButtonItem.Name = "guardarBarButtonItem";
            toolTipTitleItem11.Text = "Guardar";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Guarda la configuración realizada";
            toolTipTitleItem12.LeftIndent = 6;
            toolTipTitleItem12.Text = "RalleNia";
            superToolTip6.Items.Add(toolTipTitleItem11);
            superToolTip6.Items.Add(toolTipItem11);
            superToolTip6.Items.Add(toolTipSeparatorItem6);
            superToolTip6.Items.Add(toolTipTitleItem12);
            this.guardarBarButtonItem.SuperTip = superToolTip6;
            this.guardarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GuardarBarButtonItem_ItemClick);
            // 
            // UsersribbonPageGroup
            // 
            this.UsersribbonPageGroup.ItemLinks.Add(this.AddUserbarButtonItem);
            this.UsersribbonPageGroup.ItemLinks.Add(this.EditUserbarButtonItem);
            this.UsersribbonPageGroup.ItemLinks.Add(this.DeleteUserbarButtonItem);
            this.UsersribbonPageGroup.Name = "UsersribbonPageGroup";
            this.UsersribbonPageGroup.Text = "Usuarios";
            // 
            // AddUserbarButtonItem
            // 
            this.AddUserbarButtonItem.Caption = "Agregar";
            this.AddUserbarButtonItem.Id = 10;
            this.AddUserbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("AddUserbarButtonItem.ImageOptions.Image")));
            this.AddUserbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("AddUserbarButtonItem.ImageOptions.LargeImage")));
            this.AddUserbarButtonItem.Name = "AddUserbarButtonItem";
            toolTipTitleItem13.Text = "Agregar";
            toolTipItem12.Text = "Agregar un usuario a la escalación.";
            toolTipTitleItem14.Text = "RalleNia";
            superToolTip7.Items.Add(toolTipTitleItem13);
            superToolTip7.Items.Add(toolTipItem12);
            superToolTip7.Items.Add(toolTipSeparatorItem7);
            superToolTip7.Items.Add(toolTipTitleItem14);
            this.AddUserbarButtonItem.SuperTip = superToolTip7;
            this.AddUserbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddUserbarButtonItem_ItemClick);
            // 
            // EditUserbarButtonItem
            // 
            this.EditUserbarButtonItem.Caption = "Editar";
            this.EditUserbarButtonItem.Id = 11;
            this.EditUserbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("EditUserbarButtonItem.ImageOptions.Image")));
            this.EditUserbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("EditUserbarButtonItem.ImageOptions.LargeImage")));
            this.EditUserbarButtonItem.Name = "EditUserbarButtonItem";
            toolTipTitleItem15.Text = "Editar usuario";
            toolTipItem13.Text = "Editar un usuario seleccionado de la lista.";
            toolTipTitleItem16.Text = "RalleNia";
            superToolTip8.Items.Add(toolTipTitleItem15);
            superToolTip8.Items.Add(toolTipItem13);
            superToolTip8.Items.Add(toolTipSeparatorItem8);
            superToolTip8.Items.Add(toolTipTitleItem16);
            this.EditUserbarButtonItem.SuperTip = superToolTip8;
            this.EditUserbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditUserbarButtonItem_ItemClick);
            // 
            // DeleteUserbarButtonItem
            // 
            this.DeleteUserbarButtonItem.Caption = "Eliminar";
            this.DeleteUserbarButtonItem.Id = 12;
            this.DeleteUserbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("DeleteUserbarButtonItem.ImageOptions.Image")));
            this.DeleteUserbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("DeleteUserbarButtonItem.ImageOptions.LargeImage")));
            this.DeleteUserbarButtonItem.Name = "DeleteUserbarButtonItem";
            toolTipTitleItem17.Text = "Eliminar usuario";
            toolTipItem14.Text = "Eliminar un usuario existente en la lista.";
            toolTipTitleItem18.Text = "RalleNia";
            superToolTip9.Items.Add(toolTipTitleItem17);
            superToolTip9.Items.Add(toolTipItem14);
            superToolTip9.Items.Add(toolTipSeparatorItem9);
            superToolTip9.Items.Add(toolTipTitleItem18);
            this.DeleteUserbarButtonItem.SuperTip = superToolTip9;
            this.DeleteUserbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeleteUserbarButtonItem_ItemClick);
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.NuevaReglaBarButtonItem);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Reglas";
            // 
            // NuevaReglaBarButtonItem
            // 
            this.NuevaReglaBarButtonItem.Caption = "Nueva Regla";
            this.NuevaReglaBarButtonItem.Id = 13;
            this.NuevaReglaBarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.gaugestylelinearvertical_16x16;
            this.NuevaReglaBarButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.gaugestylelinearvertical_32x32;
            this.NuevaReglaBarButtonItem.Name = "NuevaReglaBarButtonItem";
            toolTipTitleItem19.Text = "Nueva Regla";
            toolTipItem15.Text = "Lanza el asistente de generación de reglas.";
            toolTipItem22.Text = "RalleNia";
            superToolTip10.Items.Add(toolTipTitleItem19);
            superToolTip10.Items.Add(toolTipItem15);
            superToolTip10.Items.Add(toolTipSeparatorItem10);
            superToolTip10.Items.Add(toolTipItem22);
            this.NuevaReglaBarButtonItem.SuperTip = superToolTip10;
            this.NuevaReglaBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NuevaReglaBarButtonItem_ItemClick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.UserResolvecomboBoxEdit);
            this.layoutControl1.Controls.Add(this.TrackFinishcheckEdit);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.Comparer2comboBoxEdit);
            this.layoutControl1.Controls.Add(this.Comparer1comboBoxEdit);
            this.layoutControl1.Controls.Add(this.IndicadorcomboBoxEdit);
            this.layoutControl1.Controls.Add(this.TablaBookbuttonEdit);
            this.layoutControl1.Controls.Add(this.UsuariosGridControl);
            this.layoutControl1.Controls.Add(this.ReglaButtonEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(576, 272, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(707, 505);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // UserResolvecomboBoxEdit
            // 
            this.UserResolvecomboBoxEdit.Location = new System.Drawing.Point(431, 172);
            this.UserResolvecomboBoxEdit.MenuManager = this.RibbonControl;
            this.UserResolvecomboBoxEdit.Name = "UserResolvecomboBoxEdit";
            this.UserResolvecomboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.UserResolvecomboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.UserResolvecomboBoxEdit.Size = new System.Drawing.Size(242, 20);
            this.UserResolvecomboBoxEdit.StyleController = this.layoutControl1;
            toolTipTitleItem21.Text = "Usuario Resuelve";
            toolTipItem16.Text = "Campo que contiene el valor que representa el usuario que resuelve la incidencia.";
            toolTipTitleItem22.Text = "RalleNia";
            superToolTip12.Items.Add(toolTipTitleItem21);
            superToolTip12.Items.Add(toolTipItem16);
            superToolTip12.Items.Add(toolTipSeparatorItem11);
            superToolTip12.Items.Add(toolTipTitleItem22);
            this.UserResolvecomboBoxEdit.SuperTip = superToolTip12;
            this.UserResolvecomboBoxEdit.TabIndex = 27;
            // 
            // TrackFinishcheckEdit
            // 
            this.TrackFinishcheckEdit.Location = new System.Drawing.Point(34, 79);
            this.TrackFinishcheckEdit.MenuManager = this.RibbonControl;
            this.TrackFinishcheckEdit.Name = "TrackFinishcheckEdit";
            this.TrackFinishcheckEdit.Properties.Caption = "Seguimiento de finalizacion";
            this.TrackFinishcheckEdit.Size = new System.Drawing.Size(639, 20);
            this.TrackFinishcheckEdit.StyleController = this.layoutControl1;
            this.TrackFinishcheckEdit.TabIndex = 26;
            this.TrackFinishcheckEdit.CheckedChanged += new System.EventHandler(this.TrackFinishcheckEdit_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(334, 196);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(8, 13);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 25;
            this.labelControl2.Text = "=";
            // 
            // Comparer2comboBoxEdit
            // 
            this.Comparer2comboBoxEdit.Location = new System.Drawing.Point(436, 196);
            this.Comparer2comboBoxEdit.MenuManager = this.RibbonControl;
            this.Comparer2comboBoxEdit.Name = "Comparer2comboBoxEdit";
            this.Comparer2comboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Comparer2comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Comparer2comboBoxEdit.Size = new System.Drawing.Size(237, 20);
            this.Comparer2comboBoxEdit.StyleController = this.layoutControl1;
            toolTipTitleItem23.Text = "Campo Variable";
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = "Permite indicar que campo de la variable se relacionado con el book seleccionado " +
    "para generar el filtro. ";
            toolTipTitleItem24.LeftIndent = 6;
            toolTipTitleItem24.Text = "RalleNia";
            superToolTip13.Items.Add(toolTipTitleItem23);
            superToolTip13.Items.Add(toolTipItem17);
            superToolTip13.Items.Add(toolTipSeparatorItem12);
            superToolTip13.Items.Add(toolTipTitleItem24);
            this.Comparer2comboBoxEdit.SuperTip = superToolTip13;
            this.Comparer2comboBoxEdit.TabIndex = 24;
            // 
            // Comparer1comboBoxEdit
            // 
            this.Comparer1comboBoxEdit.Location = new System.Drawing.Point(124, 196);
            this.Comparer1comboBoxEdit.MenuManager = this.RibbonControl;
            this.Comparer1comboBoxEdit.Name = "Comparer1comboBoxEdit";
            this.Comparer1comboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Comparer1comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Comparer1comboBoxEdit.Size = new System.Drawing.Size(206, 20);
            this.Comparer1comboBoxEdit.StyleController = this.layoutControl1;
            toolTipTitleItem25.Text = "Campo Book";
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = "Campo del book que apoya a identificar que notificaciones han sido resueltas. ";
            toolTipTitleItem26.LeftIndent = 6;
            toolTipTitleItem26.Text = "RalleNia";
            superToolTip14.Items.Add(toolTipTitleItem25);
            superToolTip14.Items.Add(toolTipItem18);
            superToolTip14.Items.Add(toolTipSeparatorItem13);
            superToolTip14.Items.Add(toolTipTitleItem26);
            this.Comparer1comboBoxEdit.SuperTip = superToolTip14;
            this.Comparer1comboBoxEdit.TabIndex = 23;
            // 
            // IndicadorcomboBoxEdit
            // 
            this.IndicadorcomboBoxEdit.Location = new System.Drawing.Point(124, 172);
            this.IndicadorcomboBoxEdit.MenuManager = this.RibbonControl;
            this.IndicadorcomboBoxEdit.Name = "IndicadorcomboBoxEdit";
            this.IndicadorcomboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.IndicadorcomboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.IndicadorcomboBoxEdit.Size = new System.Drawing.Size(213, 20);
            this.IndicadorcomboBoxEdit.StyleController = this.layoutControl1;
            toolTipTitleItem27.Text = "Campo Indicador";
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Columna de la tabla o book que al ser verdadero indica la resolución de la notifi" +
    "cación (se detiene la escalación), este debe ser si/no (bit).";
            toolTipTitleItem28.LeftIndent = 6;
            toolTipTitleItem28.Text = "RalleNia";
            superToolTip15.Items.Add(toolTipTitleItem27);
            superToolTip15.Items.Add(toolTipItem19);
            superToolTip15.Items.Add(toolTipSeparatorItem14);
            superToolTip15.Items.Add(toolTipTitleItem28);
            this.IndicadorcomboBoxEdit.SuperTip = superToolTip15;
            this.IndicadorcomboBoxEdit.TabIndex = 22;
            // 
            // TablaBookbuttonEdit
            // 
            this.TablaBookbuttonEdit.Location = new System.Drawing.Point(124, 148);
            this.TablaBookbuttonEdit.MenuManager = this.RibbonControl;
            this.TablaBookbuttonEdit.Name = "TablaBookbuttonEdit";
            this.TablaBookbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TablaBookbuttonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.TablaBookbuttonEdit.Size = new System.Drawing.Size(549, 20);
            this.TablaBookbuttonEdit.StyleController = this.layoutControl1;
            toolTipTitleItem29.Text = "Tabla / Book";
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = "Tabla de donde se recuperará la información para indicar si se debe seguir o no e" +
    "scalando la notificación. ";
            toolTipTitleItem30.LeftIndent = 6;
            toolTipTitleItem30.Text = "RalleNia";
            superToolTip16.Items.Add(toolTipTitleItem29);
            superToolTip16.Items.Add(toolTipItem20);
            superToolTip16.Items.Add(toolTipSeparatorItem15);
            superToolTip16.Items.Add(toolTipTitleItem30);
            this.TablaBookbuttonEdit.SuperTip = superToolTip16;
            this.TablaBookbuttonEdit.TabIndex = 21;
            this.TablaBookbuttonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TablaBookbuttonEdit_ButtonClick);
            // 
            // UsuariosGridControl
            // 
            this.UsuariosGridControl.Location = new System.Drawing.Point(34, 265);
            this.UsuariosGridControl.MainView = this.UsuariosgridView;
            this.UsuariosGridControl.MenuManager = this.RibbonControl;
            this.UsuariosGridControl.Name = "UsuariosGridControl";
            this.UsuariosGridControl.Size = new System.Drawing.Size(639, 206);
            this.UsuariosGridControl.TabIndex = 20;
            this.UsuariosGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.UsuariosgridView});
            // 
            // UsuariosgridView
            // 
            this.UsuariosgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.UsuariogridColumn,
            this.RetrasogridColumn,
            this.EstatusgridColumn,
            this.NivelgridColumn,
            this.ActivogridColumn,
            this.CriteriogridColumn});
            this.UsuariosgridView.GridControl = this.UsuariosGridControl;
            this.UsuariosgridView.GroupCount = 1;
            this.UsuariosgridView.Name = "UsuariosgridView";
            this.UsuariosgridView.OptionsView.ShowGroupPanel = false;
            this.UsuariosgridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.CriteriogridColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.RetrasogridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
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
            this.RetrasogridColumn.Caption = "Retraso";
            this.RetrasogridColumn.FieldName = "Retraso";
            this.RetrasogridColumn.Name = "RetrasogridColumn";
            this.RetrasogridColumn.OptionsColumn.AllowEdit = false;
            this.RetrasogridColumn.OptionsColumn.ReadOnly = true;
            this.RetrasogridColumn.Visible = true;
            this.RetrasogridColumn.VisibleIndex = 1;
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
            // ActivogridColumn
            // 
            this.ActivogridColumn.Caption = "Activo";
            this.ActivogridColumn.FieldName = "Activo";
            this.ActivogridColumn.Name = "ActivogridColumn";
            this.ActivogridColumn.OptionsColumn.AllowEdit = false;
            this.ActivogridColumn.OptionsColumn.ReadOnly = true;
            this.ActivogridColumn.Visible = true;
            this.ActivogridColumn.VisibleIndex = 4;
            // 
            // CriteriogridColumn
            // 
            this.CriteriogridColumn.Caption = "Criterio";
            this.CriteriogridColumn.FieldName = "Criterio";
            this.CriteriogridColumn.Name = "CriteriogridColumn";
            this.CriteriogridColumn.OptionsColumn.AllowEdit = false;
            this.CriteriogridColumn.OptionsColumn.ReadOnly = true;
            this.CriteriogridColumn.Visible = true;
            this.CriteriogridColumn.VisibleIndex = 5;
            // 
            // ReglaButtonEdit
            // 
            this.ReglaButtonEdit.Location = new System.Drawing.Point(124, 55);
            this.ReglaButtonEdit.Name = "ReglaButtonEdit";
            this.ReglaButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ReglaButtonEdit.Size = new System.Drawing.Size(549, 20);
            this.ReglaButtonEdit.StyleController = this.layoutControl1;
            toolTipTitleItem31.Text = "ID Variable";
            toolTipItem21.LeftIndent = 6;
            toolTipItem21.Text = "ID de la variable que evaluará la regla que se da de alta.";
            toolTipTitleItem32.LeftIndent = 6;
            toolTipTitleItem32.Text = "RalleNia";
            superToolTip17.Items.Add(toolTipTitleItem31);
            superToolTip17.Items.Add(toolTipItem21);
            superToolTip17.Items.Add(toolTipSeparatorItem16);
            superToolTip17.Items.Add(toolTipTitleItem32);
            this.ReglaButtonEdit.SuperTip = superToolTip17;
            this.ReglaButtonEdit.TabIndex = 1;
            this.ReglaButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.IDReglatextEdit_ButtonClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.Root});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(707, 505);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.UsuariosLayoutControlGroup,
            this.TrackFinishlayoutControlGroup,
            this.layoutControlGroup2});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "item0";
            this.Root.Size = new System.Drawing.Size(687, 485);
            this.Root.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.TextVisible = false;
            // 
            // UsuariosLayoutControlGroup
            // 
            this.UsuariosLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.UsuariosLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
            this.UsuariosLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.UsuariosLayoutControlGroup.Location = new System.Drawing.Point(0, 210);
            this.UsuariosLayoutControlGroup.Name = "UsuariosLayoutControlGroup";
            this.UsuariosLayoutControlGroup.Size = new System.Drawing.Size(667, 255);
            this.UsuariosLayoutControlGroup.Text = "Usuarios";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.UsuariosGridControl;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(643, 210);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // TrackFinishlayoutControlGroup
            // 
            this.TrackFinishlayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem13,
            this.layoutControlItem15,
            this.layoutControlItem3,
            this.layoutControlItem12});
            this.TrackFinishlayoutControlGroup.Location = new System.Drawing.Point(0, 93);
            this.TrackFinishlayoutControlGroup.Name = "TrackFinishlayoutControlGroup";
            this.TrackFinishlayoutControlGroup.Size = new System.Drawing.Size(667, 117);
            this.TrackFinishlayoutControlGroup.Text = "Criterio de Finalización";
            this.TrackFinishlayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem14.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem14.Control = this.Comparer1comboBoxEdit;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(300, 24);
            this.layoutControlItem14.Text = "Campo Book";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.labelControl2;
            this.layoutControlItem16.Location = new System.Drawing.Point(300, 48);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(12, 24);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem13.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem13.Control = this.IndicadorcomboBoxEdit;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(307, 24);
            this.layoutControlItem13.Text = "Indicador Solución";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem15.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem15.Control = this.Comparer2comboBoxEdit;
            this.layoutControlItem15.Location = new System.Drawing.Point(312, 48);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(331, 24);
            this.layoutControlItem15.Text = "Campo Variable";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem3.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem3.Control = this.UserResolvecomboBoxEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(307, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem3.Text = "Usuario resuelve";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem12.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem12.Control = this.TablaBookbuttonEdit;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(643, 24);
            this.layoutControlItem12.Text = "Tabla / Book";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(667, 93);
            this.layoutControlGroup2.Text = "General";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem1.Control = this.ReglaButtonEdit;
            this.layoutControlItem1.CustomizationFormText = "ID Variable: ";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(643, 24);
            this.layoutControlItem1.Text = "Regla";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.TrackFinishcheckEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(643, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.labelControl1;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(1, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(0, 13);
            this.labelControl1.TabIndex = 0;
            // 
            // xTMP120011
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 670);
            this.FechaCreacionFormulario = new System.DateTime(2020, 2, 26, 0, 0, 0, 0);
            this.FechaModificacionFormulario = new System.DateTime(2020, 2, 28, 0, 0, 0, 0);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMP120011.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "xTMP120011";
            this.ProgramadorAutor = "Autor Ejemplo";
            this.Text = "Captura de Escalación";
            this.Load += new System.EventHandler(this.xTMP120011_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UserResolvecomboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackFinishcheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Comparer2comboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Comparer1comboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndicadorcomboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TablaBookbuttonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariosGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariosgridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReglaButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariosLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackFinishlayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.BarButtonItem guardarBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ButtonEdit ReglaButtonEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl UsuariosGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView UsuariosgridView;
        private DevExpress.XtraBars.BarButtonItem AddUserbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem EditUserbarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup UsersribbonPageGroup;
        private DevExpress.XtraGrid.Columns.GridColumn UsuariogridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RetrasogridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EstatusgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NivelgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ActivogridColumn;
        private DevExpress.XtraBars.BarButtonItem DeleteUserbarButtonItem;
        private DevExpress.XtraEditors.ComboBoxEdit Comparer2comboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit Comparer1comboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit IndicadorcomboBoxEdit;
        private DevExpress.XtraEditors.ButtonEdit TablaBookbuttonEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlGroup UsuariosLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup TrackFinishlayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit TrackFinishcheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn CriteriogridColumn;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraBars.BarButtonItem NuevaReglaBarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraEditors.ComboBoxEdit UserResolvecomboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
