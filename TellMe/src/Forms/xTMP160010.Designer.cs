namespace TellMe.Forms
{
    partial class xTMP160010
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP160010));
            DevExpress.Utils.SuperToolTip guardarSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem guardarTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem guardarToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem guardarSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem guardarFooterItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip editarSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem editarTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem editarSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem editarToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem editarFooterItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip otherUserSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem otherUserTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem otherUserToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem otherUserSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem otherUserFooterItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip vibrationSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem vibrationTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem vibrationToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem vibrationSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem vibrationFooterItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip ringtoneSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem ringtoneTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem ringtoneToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem ringtoneSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem ringtoneFooterItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip telfSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem telfTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem telfToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem telfSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem telfFooterItem = new DevExpress.Utils.ToolTipTitleItem();
            this.GeneralribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.BtGuardar = new DevExpress.XtraBars.BarButtonItem();
            this.EditarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.UsuarioTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AdicionalNumbertextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AlarmasgridControl = new DevExpress.XtraGrid.GridControl();
            this.AlarmasgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.PrioridadgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NivelgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PushNotificationGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DelayMovilgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ResendMovilgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResendIntervalMovilGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResendIntervalMovilRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.EmailgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DelayEmailgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ResendEmailgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResendIntervalEmailGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResendIntervalEmailRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.CallgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DelaycallgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.RecallgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResendIntervalCallGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResendIntervalCallRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.SMSgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DelaySMSgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ResendSMSgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResendIntervalSMSGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResendIntervalSmsRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.WhatsappgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DelayWhatsappgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ResendWhatsappgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResendIntervalWhatsappGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ResendIntervalWhatsappRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.OtherUsercomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.VibrationcheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.RingtonecheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TelfNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.EmailTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.NumeroAdicionallayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlPrincipal = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.UsuariolayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.UserlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UsuarioTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdicionalNumbertextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlarmasgridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlarmasgridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResendIntervalMovilRepositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResendIntervalEmailRepositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResendIntervalCallRepositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResendIntervalSmsRepositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResendIntervalWhatsappRepositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtherUsercomboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VibrationcheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingtonecheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TelfNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumeroAdicionallayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariolayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserlayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BtGuardar,
            this.EditarButtonItem});
            this.RibbonControl.MaxItemId = 11;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.GeneralribbonPage});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(631, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(631, 384);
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
            // GeneralribbonPage
            // 
            this.GeneralribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.GeneralribbonPage.Name = "GeneralribbonPage";
            this.GeneralribbonPage.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.BtGuardar);
            this.ribbonPageGroup1.ItemLinks.Add(this.EditarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Herramientas";
            // 
            // BtGuardar
            // 
            this.BtGuardar.Caption = "Guardar";
            this.BtGuardar.Id = 9;
            this.BtGuardar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtGuardar.ImageOptions.Image")));
            this.BtGuardar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("BtGuardar.ImageOptions.LargeImage")));
            this.BtGuardar.Name = "BtGuardar";
            guardarTitleItem.Text = "Guardar";
            guardarToolTipItem.LeftIndent = 6;
            guardarToolTipItem.Text = "Guarda la configuración establecida  en el alarma.";
            guardarFooterItem.LeftIndent = 6;
            guardarFooterItem.Text = "RalleNia";
            guardarSuperToolTip.Items.Add(guardarTitleItem);
            guardarSuperToolTip.Items.Add(guardarToolTipItem);
            guardarSuperToolTip.Items.Add(guardarSeparatorItem);
            guardarSuperToolTip.Items.Add(guardarFooterItem);
            this.BtGuardar.SuperTip = guardarSuperToolTip;
            this.BtGuardar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtGuardar_ItemClick);
            // 
            // EditarButtonItem
            // 
            this.EditarButtonItem.Caption = "Editar Individual";
            this.EditarButtonItem.Id = 10;
            this.EditarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("EditarButtonItem.ImageOptions.Image")));
            this.EditarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("EditarButtonItem.ImageOptions.LargeImage")));
            this.EditarButtonItem.Name = "EditarButtonItem";
            this.EditarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            editarTitleItem.Text = "Editar Individual";
            editarToolTipItem.Text = "Permite editar de manera individual los avisos de cada tipo de alarma.";
            editarFooterItem.Text = "RalleNia";
            editarSuperToolTip.Items.Add(editarTitleItem);
            editarSuperToolTip.Items.Add(editarSeparatorItem);
            editarSuperToolTip.Items.Add(editarToolTipItem);
            editarSuperToolTip.Items.Add(editarFooterItem);
            this.EditarButtonItem.SuperTip = editarSuperToolTip;
            this.EditarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.UsuarioTextEdit);
            this.layoutControl1.Controls.Add(this.AdicionalNumbertextEdit);
            this.layoutControl1.Controls.Add(this.AlarmasgridControl);
            this.layoutControl1.Controls.Add(this.OtherUsercomboBoxEdit);
            this.layoutControl1.Controls.Add(this.VibrationcheckEdit);
            this.layoutControl1.Controls.Add(this.RingtonecheckEdit);
            this.layoutControl1.Controls.Add(this.TelfNumberTextEdit);
            this.layoutControl1.Controls.Add(this.EmailTextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem,
            this.layoutControlItem2,
            this.NumeroAdicionallayoutControlItem});
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(716, 288, 650, 400);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlPrincipal;
            this.layoutControl1.Size = new System.Drawing.Size(631, 384);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // UsuarioTextEdit
            // 
            this.UsuarioTextEdit.Location = new System.Drawing.Point(119, 45);
            this.UsuarioTextEdit.MenuManager = this.RibbonControl;
            this.UsuarioTextEdit.Name = "UsuarioTextEdit";
            this.UsuarioTextEdit.Properties.ReadOnly = true;
            this.UsuarioTextEdit.Size = new System.Drawing.Size(488, 20);
            this.UsuarioTextEdit.StyleController = this.layoutControl1;
            this.UsuarioTextEdit.TabIndex = 25;
            this.UsuarioTextEdit.TabStop = false;
            // 
            // AdicionalNumbertextEdit
            // 
            this.AdicionalNumbertextEdit.Location = new System.Drawing.Point(402, 45);
            this.AdicionalNumbertextEdit.MenuManager = this.RibbonControl;
            this.AdicionalNumbertextEdit.Name = "AdicionalNumbertextEdit";
            this.AdicionalNumbertextEdit.Size = new System.Drawing.Size(205, 20);
            this.AdicionalNumbertextEdit.StyleController = this.layoutControl1;
            this.AdicionalNumbertextEdit.TabIndex = 23;
            this.AdicionalNumbertextEdit.Visible = false;
            // 
            // AlarmasgridControl
            // 
            this.AlarmasgridControl.Location = new System.Drawing.Point(12, 129);
            this.AlarmasgridControl.MainView = this.AlarmasgridView;
            this.AlarmasgridControl.MenuManager = this.RibbonControl;
            this.AlarmasgridControl.Name = "AlarmasgridControl";
            this.AlarmasgridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit1,
            this.repositoryItemSpinEdit2,
            this.repositoryItemSpinEdit3,
            this.repositoryItemSpinEdit4,
            this.repositoryItemSpinEdit5,
            this.ResendIntervalMovilRepositoryItemSpinEdit,
            this.ResendIntervalEmailRepositoryItemSpinEdit,
            this.ResendIntervalCallRepositoryItemSpinEdit,
            this.ResendIntervalSmsRepositoryItemSpinEdit,
            this.ResendIntervalWhatsappRepositoryItemSpinEdit});
            this.AlarmasgridControl.Size = new System.Drawing.Size(607, 243);
            this.AlarmasgridControl.TabIndex = 22;
            this.AlarmasgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.AlarmasgridView});
            // 
            // AlarmasgridView
            // 
            this.AlarmasgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.PrioridadgridColumn,
            this.NivelgridColumn,
            this.PushNotificationGridColumn,
            this.DelayMovilgridColumn,
            this.ResendMovilgridColumn,
            this.ResendIntervalMovilGridColumn,
            this.EmailgridColumn,
            this.DelayEmailgridColumn,
            this.ResendEmailgridColumn,
            this.ResendIntervalEmailGridColumn,
            this.CallgridColumn,
            this.DelaycallgridColumn,
            this.RecallgridColumn,
            this.ResendIntervalCallGridColumn,
            this.SMSgridColumn,
            this.DelaySMSgridColumn,
            this.ResendSMSgridColumn,
            this.ResendIntervalSMSGridColumn,
            this.WhatsappgridColumn,
            this.DelayWhatsappgridColumn,
            this.ResendWhatsappgridColumn,
            this.ResendIntervalWhatsappGridColumn});
            this.AlarmasgridView.GridControl = this.AlarmasgridControl;
            this.AlarmasgridView.Name = "AlarmasgridView";
            this.AlarmasgridView.OptionsView.ColumnAutoWidth = false;
            this.AlarmasgridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.AlarmasgridView.OptionsView.ShowGroupPanel = false;
            // 
            // PrioridadgridColumn
            // 
            this.PrioridadgridColumn.Caption = "Prioridad";
            this.PrioridadgridColumn.FieldName = "Prioridad";
            this.PrioridadgridColumn.Name = "PrioridadgridColumn";
            this.PrioridadgridColumn.OptionsColumn.AllowEdit = false;
            this.PrioridadgridColumn.OptionsColumn.ReadOnly = true;
            this.PrioridadgridColumn.Visible = true;
            this.PrioridadgridColumn.VisibleIndex = 0;
            // 
            // NivelgridColumn
            // 
            this.NivelgridColumn.Caption = "Nivel";
            this.NivelgridColumn.FieldName = "Nivel";
            this.NivelgridColumn.Name = "NivelgridColumn";
            this.NivelgridColumn.OptionsColumn.AllowEdit = false;
            this.NivelgridColumn.OptionsColumn.ReadOnly = true;
            this.NivelgridColumn.Visible = true;
            this.NivelgridColumn.VisibleIndex = 1;
            // 
            // PushNotificationGridColumn
            // 
            this.PushNotificationGridColumn.Caption = "Push notification";
            this.PushNotificationGridColumn.FieldName = "Movil";
            this.PushNotificationGridColumn.Name = "PushNotificationGridColumn";
            this.PushNotificationGridColumn.Visible = true;
            this.PushNotificationGridColumn.VisibleIndex = 2;
            // 
            // DelayMovilgridColumn
            // 
            this.DelayMovilgridColumn.Caption = "Intervalo Envio Movil";
            this.DelayMovilgridColumn.ColumnEdit = this.repositoryItemSpinEdit1;
            this.DelayMovilgridColumn.FieldName = "DelayMovil";
            this.DelayMovilgridColumn.Name = "DelayMovilgridColumn";
            this.DelayMovilgridColumn.Visible = true;
            this.DelayMovilgridColumn.VisibleIndex = 3;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // ResendMovilgridColumn
            // 
            this.ResendMovilgridColumn.Caption = "Reenvio Push Notification";
            this.ResendMovilgridColumn.FieldName = "ResendMovil";
            this.ResendMovilgridColumn.Name = "ResendMovilgridColumn";
            this.ResendMovilgridColumn.Visible = true;
            this.ResendMovilgridColumn.VisibleIndex = 4;
            // 
            // ResendIntervalMovilGridColumn
            // 
            this.ResendIntervalMovilGridColumn.Caption = "Intervalo de reenvío movil";
            this.ResendIntervalMovilGridColumn.ColumnEdit = this.ResendIntervalMovilRepositoryItemSpinEdit;
            this.ResendIntervalMovilGridColumn.FieldName = "ResendIntervalMovil";
            this.ResendIntervalMovilGridColumn.Name = "ResendIntervalMovilGridColumn";
            this.ResendIntervalMovilGridColumn.Visible = true;
            this.ResendIntervalMovilGridColumn.VisibleIndex = 5;
            // 
            // ResendIntervalMovilRepositoryItemSpinEdit
            // 
            this.ResendIntervalMovilRepositoryItemSpinEdit.AutoHeight = false;
            this.ResendIntervalMovilRepositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ResendIntervalMovilRepositoryItemSpinEdit.IsFloatValue = false;
            this.ResendIntervalMovilRepositoryItemSpinEdit.Mask.EditMask = "N00";
            this.ResendIntervalMovilRepositoryItemSpinEdit.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.ResendIntervalMovilRepositoryItemSpinEdit.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ResendIntervalMovilRepositoryItemSpinEdit.Name = "ResendIntervalMovilRepositoryItemSpinEdit";
            // 
            // EmailgridColumn
            // 
            this.EmailgridColumn.Caption = "Email";
            this.EmailgridColumn.FieldName = "Email";
            this.EmailgridColumn.Name = "EmailgridColumn";
            this.EmailgridColumn.Visible = true;
            this.EmailgridColumn.VisibleIndex = 6;
            // 
            // DelayEmailgridColumn
            // 
            this.DelayEmailgridColumn.Caption = "Intervalo Envio Email";
            this.DelayEmailgridColumn.ColumnEdit = this.repositoryItemSpinEdit2;
            this.DelayEmailgridColumn.FieldName = "DelayEmail";
            this.DelayEmailgridColumn.Name = "DelayEmailgridColumn";
            this.DelayEmailgridColumn.Visible = true;
            this.DelayEmailgridColumn.VisibleIndex = 7;
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit2.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // ResendEmailgridColumn
            // 
            this.ResendEmailgridColumn.Caption = "Reenvio Email";
            this.ResendEmailgridColumn.FieldName = "ResendEmail";
            this.ResendEmailgridColumn.Name = "ResendEmailgridColumn";
            this.ResendEmailgridColumn.Visible = true;
            this.ResendEmailgridColumn.VisibleIndex = 8;
            // 
            // ResendIntervalEmailGridColumn
            // 
            this.ResendIntervalEmailGridColumn.Caption = "Intervalo de reenvío email";
            this.ResendIntervalEmailGridColumn.ColumnEdit = this.ResendIntervalEmailRepositoryItemSpinEdit;
            this.ResendIntervalEmailGridColumn.FieldName = "ResendIntervalEmail";
            this.ResendIntervalEmailGridColumn.Name = "ResendIntervalEmailGridColumn";
            this.ResendIntervalEmailGridColumn.Visible = true;
            this.ResendIntervalEmailGridColumn.VisibleIndex = 9;
            // 
            // ResendIntervalEmailRepositoryItemSpinEdit
            // 
            this.ResendIntervalEmailRepositoryItemSpinEdit.AutoHeight = false;
            this.ResendIntervalEmailRepositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ResendIntervalEmailRepositoryItemSpinEdit.IsFloatValue = false;
            this.ResendIntervalEmailRepositoryItemSpinEdit.Mask.EditMask = "N00";
            this.ResendIntervalEmailRepositoryItemSpinEdit.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.ResendIntervalEmailRepositoryItemSpinEdit.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ResendIntervalEmailRepositoryItemSpinEdit.Name = "ResendIntervalEmailRepositoryItemSpinEdit";
            // 
            // CallgridColumn
            // 
            this.CallgridColumn.Caption = "Llamada";
            this.CallgridColumn.FieldName = "Call";
            this.CallgridColumn.Name = "CallgridColumn";
            this.CallgridColumn.Visible = true;
            this.CallgridColumn.VisibleIndex = 10;
            // 
            // DelaycallgridColumn
            // 
            this.DelaycallgridColumn.Caption = "Intervalo Llamada";
            this.DelaycallgridColumn.ColumnEdit = this.repositoryItemSpinEdit3;
            this.DelaycallgridColumn.FieldName = "DelayCall";
            this.DelaycallgridColumn.Name = "DelaycallgridColumn";
            this.DelaycallgridColumn.Visible = true;
            this.DelaycallgridColumn.VisibleIndex = 11;
            // 
            // repositoryItemSpinEdit3
            // 
            this.repositoryItemSpinEdit3.AutoHeight = false;
            this.repositoryItemSpinEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit3.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.repositoryItemSpinEdit3.Name = "repositoryItemSpinEdit3";
            // 
            // RecallgridColumn
            // 
            this.RecallgridColumn.Caption = "Remarcar";
            this.RecallgridColumn.FieldName = "ResendCall";
            this.RecallgridColumn.Name = "RecallgridColumn";
            this.RecallgridColumn.Visible = true;
            this.RecallgridColumn.VisibleIndex = 12;
            // 
            // ResendIntervalCallGridColumn
            // 
            this.ResendIntervalCallGridColumn.Caption = "Intervalo para rehacer llamada";
            this.ResendIntervalCallGridColumn.ColumnEdit = this.ResendIntervalCallRepositoryItemSpinEdit;
            this.ResendIntervalCallGridColumn.FieldName = "ResendIntervalCall";
            this.ResendIntervalCallGridColumn.Name = "ResendIntervalCallGridColumn";
            this.ResendIntervalCallGridColumn.Visible = true;
            this.ResendIntervalCallGridColumn.VisibleIndex = 13;
            // 
            // ResendIntervalCallRepositoryItemSpinEdit
            // 
            this.ResendIntervalCallRepositoryItemSpinEdit.AutoHeight = false;
            this.ResendIntervalCallRepositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ResendIntervalCallRepositoryItemSpinEdit.IsFloatValue = false;
            this.ResendIntervalCallRepositoryItemSpinEdit.Mask.EditMask = "N00";
            this.ResendIntervalCallRepositoryItemSpinEdit.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.ResendIntervalCallRepositoryItemSpinEdit.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ResendIntervalCallRepositoryItemSpinEdit.Name = "ResendIntervalCallRepositoryItemSpinEdit";
            // 
            // SMSgridColumn
            // 
            this.SMSgridColumn.Caption = "SMS";
            this.SMSgridColumn.FieldName = "SMS";
            this.SMSgridColumn.Name = "SMSgridColumn";
            this.SMSgridColumn.Visible = true;
            this.SMSgridColumn.VisibleIndex = 14;
            // 
            // DelaySMSgridColumn
            // 
            this.DelaySMSgridColumn.Caption = "Intervalo SMS";
            this.DelaySMSgridColumn.ColumnEdit = this.repositoryItemSpinEdit4;
            this.DelaySMSgridColumn.FieldName = "DelaySMS";
            this.DelaySMSgridColumn.Name = "DelaySMSgridColumn";
            this.DelaySMSgridColumn.Visible = true;
            this.DelaySMSgridColumn.VisibleIndex = 15;
            // 
            // repositoryItemSpinEdit4
            // 
            this.repositoryItemSpinEdit4.AutoHeight = false;
            this.repositoryItemSpinEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit4.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.repositoryItemSpinEdit4.Name = "repositoryItemSpinEdit4";
            // 
            // ResendSMSgridColumn
            // 
            this.ResendSMSgridColumn.Caption = "Reenvio de SMS";
            this.ResendSMSgridColumn.FieldName = "ResendSMS";
            this.ResendSMSgridColumn.Name = "ResendSMSgridColumn";
            this.ResendSMSgridColumn.Visible = true;
            this.ResendSMSgridColumn.VisibleIndex = 16;
            // 
            // ResendIntervalSMSGridColumn
            // 
            this.ResendIntervalSMSGridColumn.Caption = "Intervalo de reenvío de SMS";
            this.ResendIntervalSMSGridColumn.ColumnEdit = this.ResendIntervalSmsRepositoryItemSpinEdit;
            this.ResendIntervalSMSGridColumn.FieldName = "ResendIntervalSMS";
            this.ResendIntervalSMSGridColumn.Name = "ResendIntervalSMSGridColumn";
            this.ResendIntervalSMSGridColumn.Visible = true;
            this.ResendIntervalSMSGridColumn.VisibleIndex = 17;
            // 
            // ResendIntervalSmsRepositoryItemSpinEdit
            // 
            this.ResendIntervalSmsRepositoryItemSpinEdit.AutoHeight = false;
            this.ResendIntervalSmsRepositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ResendIntervalSmsRepositoryItemSpinEdit.IsFloatValue = false;
            this.ResendIntervalSmsRepositoryItemSpinEdit.Mask.EditMask = "N00";
            this.ResendIntervalSmsRepositoryItemSpinEdit.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.ResendIntervalSmsRepositoryItemSpinEdit.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ResendIntervalSmsRepositoryItemSpinEdit.Name = "ResendIntervalSmsRepositoryItemSpinEdit";
            // 
            // WhatsappgridColumn
            // 
            this.WhatsappgridColumn.Caption = "Whastapp";
            this.WhatsappgridColumn.FieldName = "Whatsapp";
            this.WhatsappgridColumn.Name = "WhatsappgridColumn";
            this.WhatsappgridColumn.Visible = true;
            this.WhatsappgridColumn.VisibleIndex = 18;
            // 
            // DelayWhatsappgridColumn
            // 
            this.DelayWhatsappgridColumn.Caption = "Intervalo Whatsapp";
            this.DelayWhatsappgridColumn.ColumnEdit = this.repositoryItemSpinEdit5;
            this.DelayWhatsappgridColumn.FieldName = "DelayWhatsapp";
            this.DelayWhatsappgridColumn.Name = "DelayWhatsappgridColumn";
            this.DelayWhatsappgridColumn.Visible = true;
            this.DelayWhatsappgridColumn.VisibleIndex = 19;
            // 
            // repositoryItemSpinEdit5
            // 
            this.repositoryItemSpinEdit5.AutoHeight = false;
            this.repositoryItemSpinEdit5.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit5.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.repositoryItemSpinEdit5.Name = "repositoryItemSpinEdit5";
            // 
            // ResendWhatsappgridColumn
            // 
            this.ResendWhatsappgridColumn.Caption = "Reenvio de Whatsapp";
            this.ResendWhatsappgridColumn.FieldName = "ResendWhatsapp";
            this.ResendWhatsappgridColumn.Name = "ResendWhatsappgridColumn";
            this.ResendWhatsappgridColumn.Visible = true;
            this.ResendWhatsappgridColumn.VisibleIndex = 20;
            // 
            // ResendIntervalWhatsappGridColumn
            // 
            this.ResendIntervalWhatsappGridColumn.Caption = "Intervalo de reenvío de Whatsapp";
            this.ResendIntervalWhatsappGridColumn.ColumnEdit = this.ResendIntervalWhatsappRepositoryItemSpinEdit;
            this.ResendIntervalWhatsappGridColumn.FieldName = "ResendIntervalWhatsapp";
            this.ResendIntervalWhatsappGridColumn.Name = "ResendIntervalWhatsappGridColumn";
            this.ResendIntervalWhatsappGridColumn.Visible = true;
            this.ResendIntervalWhatsappGridColumn.VisibleIndex = 21;
            // 
            // ResendIntervalWhatsappRepositoryItemSpinEdit
            // 
            this.ResendIntervalWhatsappRepositoryItemSpinEdit.AutoHeight = false;
            this.ResendIntervalWhatsappRepositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ResendIntervalWhatsappRepositoryItemSpinEdit.IsFloatValue = false;
            this.ResendIntervalWhatsappRepositoryItemSpinEdit.Mask.EditMask = "N00";
            this.ResendIntervalWhatsappRepositoryItemSpinEdit.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.ResendIntervalWhatsappRepositoryItemSpinEdit.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ResendIntervalWhatsappRepositoryItemSpinEdit.Name = "ResendIntervalWhatsappRepositoryItemSpinEdit";
            // 
            // OtherUsercomboBoxEdit
            // 
            this.OtherUsercomboBoxEdit.Location = new System.Drawing.Point(168, 132);
            this.OtherUsercomboBoxEdit.MenuManager = this.RibbonControl;
            this.OtherUsercomboBoxEdit.Name = "OtherUsercomboBoxEdit";
            this.OtherUsercomboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OtherUsercomboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.OtherUsercomboBoxEdit.Size = new System.Drawing.Size(493, 20);
            this.OtherUsercomboBoxEdit.StyleController = this.layoutControl1;
            otherUserTitleItem.Text = "Usuario";
            otherUserToolTipItem.LeftIndent = 6;
            otherUserToolTipItem.Text = "Segundo usuario a notificar en caso de que el primer usuario no respondar las notificaciones enviarlo por tellme";
            otherUserFooterItem.LeftIndent = 6;
            otherUserFooterItem.Text = "RalleNia";
            otherUserSuperToolTip.Items.Add(otherUserTitleItem);
            otherUserSuperToolTip.Items.Add(otherUserToolTipItem);
            otherUserSuperToolTip.Items.Add(otherUserSeparatorItem);
            otherUserSuperToolTip.Items.Add(otherUserFooterItem);
            this.OtherUsercomboBoxEdit.SuperTip = otherUserSuperToolTip;
            this.OtherUsercomboBoxEdit.TabIndex = 21;
            // 
            // VibrationcheckEdit
            // 
            this.VibrationcheckEdit.Location = new System.Drawing.Point(24, 204);
            this.VibrationcheckEdit.MenuManager = this.RibbonControl;
            this.VibrationcheckEdit.Name = "VibrationcheckEdit";
            this.VibrationcheckEdit.Properties.Caption = "Vibración";
            this.VibrationcheckEdit.Size = new System.Drawing.Size(156, 20);
            this.VibrationcheckEdit.StyleController = this.layoutControl1;
            vibrationTitleItem.Text = "Vibración";
            vibrationToolTipItem.LeftIndent = 6;
            vibrationToolTipItem.Text = "Activar la vibración de las notificaciones.";
            vibrationFooterItem.LeftIndent = 6;
            vibrationFooterItem.Text = "RalleNia";
            vibrationSuperToolTip.Items.Add(vibrationTitleItem);
            vibrationSuperToolTip.Items.Add(vibrationToolTipItem);
            vibrationSuperToolTip.Items.Add(vibrationSeparatorItem);
            vibrationSuperToolTip.Items.Add(vibrationFooterItem);
            this.VibrationcheckEdit.SuperTip = vibrationSuperToolTip;
            this.VibrationcheckEdit.TabIndex = 7;
            this.VibrationcheckEdit.Visible = false;
            // 
            // RingtonecheckEdit
            // 
            this.RingtonecheckEdit.Location = new System.Drawing.Point(184, 204);
            this.RingtonecheckEdit.MenuManager = this.RibbonControl;
            this.RingtonecheckEdit.Name = "RingtonecheckEdit";
            this.RingtonecheckEdit.Properties.Caption = "Tono";
            this.RingtonecheckEdit.Size = new System.Drawing.Size(156, 20);
            this.RingtonecheckEdit.StyleController = this.layoutControl1;
            ringtoneTitleItem.Text = "Tono";
            ringtoneToolTipItem.LeftIndent = 6;
            ringtoneToolTipItem.Text = "Activar el tono de la notificación.";
            ringtoneFooterItem.LeftIndent = 6;
            ringtoneFooterItem.Text = "RalleNia";
            ringtoneSuperToolTip.Items.Add(ringtoneTitleItem);
            ringtoneSuperToolTip.Items.Add(ringtoneToolTipItem);
            ringtoneSuperToolTip.Items.Add(ringtoneSeparatorItem);
            ringtoneSuperToolTip.Items.Add(ringtoneFooterItem);
            this.RingtonecheckEdit.SuperTip = ringtoneSuperToolTip;
            this.RingtonecheckEdit.TabIndex = 6;
            this.RingtonecheckEdit.Visible = false;
            // 
            // TelfNumberTextEdit
            // 
            this.TelfNumberTextEdit.Location = new System.Drawing.Point(119, 93);
            this.TelfNumberTextEdit.MenuManager = this.RibbonControl;
            this.TelfNumberTextEdit.Name = "TelfNumberTextEdit";
            this.TelfNumberTextEdit.Properties.MaxLength = 12;
            this.TelfNumberTextEdit.Size = new System.Drawing.Size(488, 20);
            this.TelfNumberTextEdit.StyleController = this.layoutControl1;
            telfTitleItem.Text = "Número Telefónico";
            telfToolTipItem.LeftIndent = 6;
            telfToolTipItem.Text = "Número principal del usuario para enviar las notificaciones.";
            telfFooterItem.LeftIndent = 6;
            telfFooterItem.Text = "RalleNia";
            telfSuperToolTip.Items.Add(telfTitleItem);
            telfSuperToolTip.Items.Add(telfToolTipItem);
            telfSuperToolTip.Items.Add(telfSeparatorItem);
            telfSuperToolTip.Items.Add(telfFooterItem);
            this.TelfNumberTextEdit.SuperTip = telfSuperToolTip;
            this.TelfNumberTextEdit.TabIndex = 27;
            this.TelfNumberTextEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TelfNumber);
            // 
            // EmailTextEdit
            // 
            this.EmailTextEdit.Location = new System.Drawing.Point(119, 69);
            this.EmailTextEdit.MenuManager = this.RibbonControl;
            this.EmailTextEdit.Name = "EmailTextEdit";
            this.EmailTextEdit.Properties.ReadOnly = true;
            this.EmailTextEdit.Size = new System.Drawing.Size(488, 20);
            this.EmailTextEdit.StyleController = this.layoutControl1;
            this.EmailTextEdit.TabIndex = 26;
            this.EmailTextEdit.TabStop = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.RingtonecheckEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(160, 96);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(160, 23);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.VibrationcheckEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(160, 23);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem
            // 
            this.layoutControlItem.Control = this.OtherUsercomboBoxEdit;
            this.layoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem.Name = "layoutControlItem";
            this.layoutControlItem.Size = new System.Drawing.Size(641, 24);
            this.layoutControlItem.Text = "Usuario Adicional";
            this.layoutControlItem.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Location = new System.Drawing.Point(320, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(321, 24);
            this.layoutControlItem2.Text = "Número telefónico extra";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(141, 13);
            // 
            // NumeroAdicionallayoutControlItem
            // 
            this.NumeroAdicionallayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.NumeroAdicionallayoutControlItem.Name = "NumeroAdicionallayoutControlItem";
            this.NumeroAdicionallayoutControlItem.Size = new System.Drawing.Size(0, 0);
            this.NumeroAdicionallayoutControlItem.TextSize = new System.Drawing.Size(50, 20);
            // 
            // layoutControlPrincipal
            // 
            this.layoutControlPrincipal.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlPrincipal.GroupBordersVisible = false;
            this.layoutControlPrincipal.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem5});
            this.layoutControlPrincipal.Name = "Root";
            this.layoutControlPrincipal.Size = new System.Drawing.Size(631, 384);
            this.layoutControlPrincipal.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.UsuariolayoutControlItem,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(611, 117);
            this.layoutControlGroup1.Text = "Datos Generales";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.EmailTextEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(587, 24);
            this.layoutControlItem6.Text = "Correo electrónico:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(92, 13);
            // 
            // UsuariolayoutControlItem
            // 
            this.UsuariolayoutControlItem.Control = this.UsuarioTextEdit;
            this.UsuariolayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.UsuariolayoutControlItem.Name = "UsuariolayoutControlItem";
            this.UsuariolayoutControlItem.Size = new System.Drawing.Size(587, 24);
            this.UsuariolayoutControlItem.Text = "Usuario:";
            this.UsuariolayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem1.Control = this.TelfNumberTextEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(269, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(587, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Número telefónico";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(92, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.AlarmasgridControl;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(611, 247);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // UserlayoutControlItem
            // 
            this.UserlayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.UserlayoutControlItem.Name = "UserlayoutControlItem";
            this.UserlayoutControlItem.Size = new System.Drawing.Size(587, 24);
            this.UserlayoutControlItem.TextSize = new System.Drawing.Size(92, 13);
            // 
            // xTMP160010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 549);
            this.FechaCreacionFormulario = new System.DateTime(2020, 3, 9, 0, 0, 0, 0);
            this.FechaModificacionFormulario = new System.DateTime(2020, 3, 10, 16, 7, 47, 0);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMP160010.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "xTMP160010";
            this.ProgramadorAutor = "Ana Torres";
            this.ProgramadorUltimaModificación = "";
            this.Text = "Configuración de alarmas";
            this.Load += new System.EventHandler(this.XTMP150010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UsuarioTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdicionalNumbertextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlarmasgridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlarmasgridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResendIntervalMovilRepositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResendIntervalEmailRepositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResendIntervalCallRepositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResendIntervalSmsRepositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResendIntervalWhatsappRepositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OtherUsercomboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VibrationcheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RingtonecheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TelfNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumeroAdicionallayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariolayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserlayoutControlItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonPage GeneralribbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem BtGuardar;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlPrincipal;
        private DevExpress.XtraEditors.TextEdit TelfNumberTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckEdit RingtonecheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit VibrationcheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ComboBoxEdit OtherUsercomboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem;
        private DevExpress.XtraGrid.GridControl AlarmasgridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView AlarmasgridView;
        private DevExpress.XtraGrid.Columns.GridColumn PrioridadgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NivelgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResendMovilgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DelayMovilgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EmailgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DelayEmailgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResendEmailgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CallgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DelaycallgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RecallgridColumn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem NumeroAdicionallayoutControlItem;
        private DevExpress.XtraGrid.Columns.GridColumn SMSgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DelaySMSgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResendSMSgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WhatsappgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DelayWhatsappgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResendWhatsappgridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit5;
        private DevExpress.XtraEditors.TextEdit EmailTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit AdicionalNumbertextEdit;
        private DevExpress.XtraBars.BarButtonItem EditarButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn PushNotificationGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResendIntervalMovilGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResendIntervalEmailGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResendIntervalCallGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResendIntervalSMSGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ResendIntervalWhatsappGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit ResendIntervalMovilRepositoryItemSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit ResendIntervalEmailRepositoryItemSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit ResendIntervalCallRepositoryItemSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit ResendIntervalSmsRepositoryItemSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit ResendIntervalWhatsappRepositoryItemSpinEdit;
        private DevExpress.XtraEditors.TextEdit UsuarioTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem UsuariolayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem UserlayoutControlItem;
    }
}
