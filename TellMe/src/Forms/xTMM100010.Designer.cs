namespace TellMe.Forms
{
    partial class xTMM100010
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
            this.components = new System.ComponentModel.Container();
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
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem6 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem7 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem8 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem9 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem10 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem11 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMM100010));
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ConfigGeneralbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ConfigReportsbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ConfigAlarmabarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.NotificacionTemplateButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.VariablesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.AlertasBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EscalationbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.CHKbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.MonitorbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.ReporteEscalacionesbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.NotificacionesbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.InstallServicebarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.UserbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.ConfiguracionbarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.InicializaSistemabarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.AsistenteConfigInicialbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ConfiguracionBasicabarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.ConfiguracionGeneralbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.MediosbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.OperacionbarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.DiariabarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.DepurarbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ReportesbarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.ProcesosbarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.VerificacionTablasbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.InstalServicebarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.UnistallServicebarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.InstallServiceProjectbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.unistallServiceProjectbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu3 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.ConfigUser = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem11 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem16 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LargeImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmallImageStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainApplicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonDropDownControl = this.popupMenu1;
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.CHKbarButtonItem,
            this.ConfigGeneralbarButtonItem,
            this.ConfigReportsbarButtonItem,
            this.barButtonItem1,
            this.barCheckItem1,
            this.barSubItem1,
            this.ConfiguracionbarSubItem,
            this.InicializaSistemabarSubItem,
            this.ConfiguracionBasicabarSubItem,
            this.ConfiguracionGeneralbarButtonItem,
            this.OperacionbarSubItem,
            this.DiariabarSubItem,
            this.ReportesbarSubItem,
            this.ProcesosbarSubItem,
            this.VerificacionTablasbarButtonItem,
            this.barButtonItem5,
            this.barButtonItem6,
            this.MonitorbarButtonItem,
            this.VariablesBarButtonItem,
            this.AlertasBarButtonItem,
            this.barButtonItem4,
            this.barButtonItem7,
            this.ConfigUser,
            this.barButtonItem8,
            this.barButtonGroup1,
            this.barButtonItem9,
            this.barButtonItem10,
            this.barButtonItem11,
            this.barButtonItem12,
            this.UserbarButtonItem,
            this.barButtonItem13,
            this.barButtonItem14,
            this.barButtonItem15,
            this.barButtonItem16,
            this.ConfigAlarmabarButtonItem,
            this.InstallServicebarButtonItem,
            this.NotificacionesbarButtonItem,
            this.AsistenteConfigInicialbarButtonItem,
            this.barButtonItem3,
            this.InstalServicebarButtonItem,
            this.UnistallServicebarButtonItem,
            this.InstallServiceProjectbarButtonItem,
            this.unistallServiceProjectbarButtonItem,
            this.barSubItem2,
            this.DepurarbarButtonItem,
            this.EscalationbarButtonItem,
            this.MediosbarButtonItem,
            this.NotificacionTemplateButtonItem,
            this.ReporteEscalacionesbarButtonItem,
            this.barButtonItem2});
            this.RibbonControl.MaxItemId = 14;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(790, 158);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // LargeImage
            // 
            this.LargeImage.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LargeImage.ImageStream")));
            // 
            // SmallImageStatus
            // 
            this.SmallImageStatus.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("SmallImageStatus.ImageStream")));
            // 
            // XtraMinetraToolBar1
            // 
            this.XtraMinetraToolBar1.Location = new System.Drawing.Point(743, 158);
            this.XtraMinetraToolBar1.Size = new System.Drawing.Size(47, 417);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "TellMe";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.ConfigGeneralbarButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.ConfigReportsbarButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.NotificacionTemplateButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.VariablesBarButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.AlertasBarButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.EscalationbarButtonItem);
            this.ribbonPageGroup3.ItemLinks.Add(this.ConfigAlarmabarButtonItem);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Configuración ";
            // 
            // ConfigGeneralbarButtonItem
            // 
            this.ConfigGeneralbarButtonItem.Caption = "Configuración General";
            this.ConfigGeneralbarButtonItem.Id = 52;
            this.ConfigGeneralbarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.properties_16x16;
            this.ConfigGeneralbarButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.properties_32x32;
            this.ConfigGeneralbarButtonItem.Name = "ConfigGeneralbarButtonItem";
            toolTipTitleItem1.Text = "Configuración General";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Opción que lanza la configuración general del sistema";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "RalleNia";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.ConfigGeneralbarButtonItem.SuperTip = superToolTip1;
            this.ConfigGeneralbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ConfigGeneralbarButtonItem_ItemClick);
            // 
            // ConfigReportsbarButtonItem
            // 
            this.ConfigReportsbarButtonItem.Caption = "Configuración de Reportes";
            this.ConfigReportsbarButtonItem.Id = 54;
            this.ConfigReportsbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ConfigReportsbarButtonItem.ImageOptions.LargeImage")));
            this.ConfigReportsbarButtonItem.Name = "ConfigReportsbarButtonItem";
            toolTipTitleItem3.Text = "Configuración de Reportes";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Opción que permite gestionar los reportes.";
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "RalleNia";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.ConfigReportsbarButtonItem.SuperTip = superToolTip2;
            this.ConfigReportsbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ConfigReportsbarButtonItem_ItemClick);
            // 
            // ConfigAlarmabarButtonItem
            // 
            this.ConfigAlarmabarButtonItem.Caption = "Configuración de alarmas";
            this.ConfigAlarmabarButtonItem.Id = 92;
            this.ConfigAlarmabarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.formatnumbertime_16x16;
            this.ConfigAlarmabarButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.formatnumbertime_32x32;
            this.ConfigAlarmabarButtonItem.Name = "ConfigAlarmabarButtonItem";
            toolTipTitleItem5.Text = "Configuración de alarma";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Opción que lanza la configuración de alarmas  por usuario sobre las notificaciones.";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "RalleNia";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.ConfigAlarmabarButtonItem.SuperTip = superToolTip3;
            this.ConfigAlarmabarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ConfigAlarmabarButtonItem_ItemClick);
            // 
            // NotificacionTemplateButtonItem
            // 
            this.NotificacionTemplateButtonItem.Caption = "Plantillas de notificación";
            this.NotificacionTemplateButtonItem.Id = 9;
            this.NotificacionTemplateButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.addgroupheader_16x16;
            this.NotificacionTemplateButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.addgroupheader_32x32;
            this.NotificacionTemplateButtonItem.Name = "NotificacionTemplateButtonItem";
            toolTipTitleItem7.Text = "Plantillas de notificación";
            toolTipItem4.Text = "Permite modificar el formato de la notificación hacia el usuario, ademas de poder asociar reportes o archivos adjuntos para desplegar en el movil o correo electronico.";
            toolTipTitleItem8.Text = "RalleNia";
            superToolTip4.Items.Add(toolTipTitleItem7);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem4);
            superToolTip4.Items.Add(toolTipTitleItem8);
            this.NotificacionTemplateButtonItem.SuperTip = superToolTip4;
            this.NotificacionTemplateButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NotificacionTemplateButtonItem_ItemClick);
            // 
            // VariablesBarButtonItem
            // 
            this.VariablesBarButtonItem.Caption = "Variables";
            this.VariablesBarButtonItem.Id = 72;
            this.VariablesBarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.superscript_16x16;
            this.VariablesBarButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.superscript_32x32;
            this.VariablesBarButtonItem.Name = "VariablesBarButtonItem";
            toolTipTitleItem9.Text = "Variables";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Opción para configurar las variables";
            toolTipTitleItem10.LeftIndent = 6;
            toolTipTitleItem10.Text = "RalleNia";
            superToolTip5.Items.Add(toolTipTitleItem9);
            superToolTip5.Items.Add(toolTipItem5);
            superToolTip5.Items.Add(toolTipSeparatorItem5);
            superToolTip5.Items.Add(toolTipTitleItem10);
            this.VariablesBarButtonItem.SuperTip = superToolTip5;
            this.VariablesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VariablesBarButtonItem_ItemClick);
            // 
            // AlertasBarButtonItem
            // 
            this.AlertasBarButtonItem.Caption = "Reglas";
            this.AlertasBarButtonItem.Id = 73;
            this.AlertasBarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.gaugestylelinearvertical_16x162;
            this.AlertasBarButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.gaugestylelinearvertical_32x322;
            this.AlertasBarButtonItem.Name = "AlertasBarButtonItem";
            toolTipTitleItem11.Text = "Reglas";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Opción para configurar las alertas";
            toolTipTitleItem12.LeftIndent = 6;
            toolTipTitleItem12.Text = "RalleNia";
            superToolTip6.Items.Add(toolTipTitleItem11);
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip6.Items.Add(toolTipTitleItem12);
            this.AlertasBarButtonItem.SuperTip = superToolTip6;
            this.AlertasBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AlertasBarButtonItem_ItemClick);
            // 
            // EscalationbarButtonItem
            // 
            this.EscalationbarButtonItem.Caption = "Escalaciones";
            this.EscalationbarButtonItem.Id = 7;
            this.EscalationbarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.usergroup_16x16;
            this.EscalationbarButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.usergroup_32x32;
            this.EscalationbarButtonItem.Name = "EscalationbarButtonItem";
            toolTipTitleItem13.Text = "Escalaciones";
            toolTipItem7.Text = "Permite administrar las escalaciones de las notificaciones.";
            toolTipItem8.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            toolTipItem8.Appearance.Options.UseFont = true;
            toolTipItem8.Text = "RalleNia";
            superToolTip7.Items.Add(toolTipTitleItem13);
            superToolTip7.Items.Add(toolTipItem7);
            superToolTip7.Items.Add(toolTipSeparatorItem6);
            superToolTip7.Items.Add(toolTipItem8);
            this.EscalationbarButtonItem.SuperTip = superToolTip7;
            this.EscalationbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EscalationbarButtonItem_ItemClick);
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.CHKbarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.MonitorbarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Procesos";
            // 
            // CHKbarButtonItem
            // 
            this.CHKbarButtonItem.Caption = "Verificación de tablas";
            this.CHKbarButtonItem.Id = 49;
            this.CHKbarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.updatetableofcontents_16x16;
            this.CHKbarButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.updatetableofcontents_32x32;
            this.CHKbarButtonItem.Name = "CHKbarButtonItem";
            toolTipTitleItem14.Text = "Verificación de tablas";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Opción que ejecuta la verificacón de tablas";
            toolTipTitleItem15.LeftIndent = 6;
            toolTipTitleItem15.Text = "RalleNia";
            superToolTip8.Items.Add(toolTipTitleItem14);
            superToolTip8.Items.Add(toolTipItem9);
            superToolTip8.Items.Add(toolTipSeparatorItem7);
            superToolTip8.Items.Add(toolTipTitleItem15);
            this.CHKbarButtonItem.SuperTip = superToolTip8;
            this.CHKbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CHKbarButtonItem_ItemClick);
            // 
            // MonitorbarButtonItem
            // 
            this.MonitorbarButtonItem.Caption = "Monitor de Notificaciones";
            this.MonitorbarButtonItem.Id = 69;
            this.MonitorbarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.timelineview_32x32;
            this.MonitorbarButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.timelineview_32x32;
            this.MonitorbarButtonItem.Name = "MonitorbarButtonItem";
            toolTipTitleItem16.Text = "Monitor de Notificaciones";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Opción que permite visualizar las reglas de notificaciones.";
            toolTipTitleItem17.LeftIndent = 6;
            toolTipTitleItem17.Text = "RalleNia";
            superToolTip9.Items.Add(toolTipTitleItem16);
            superToolTip9.Items.Add(toolTipItem10);
            superToolTip9.Items.Add(toolTipSeparatorItem8);
            superToolTip9.Items.Add(toolTipTitleItem17);
            this.MonitorbarButtonItem.SuperTip = superToolTip9;
            this.MonitorbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MonitorbarButtonItem_ItemClick);
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup2.ItemLinks.Add(this.ReporteEscalacionesbarButtonItem);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Reportes";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Notificaciones enviadas";
            this.barButtonItem3.Id = 3;
            this.barButtonItem3.ImageOptions.Image = global::TellMe.Properties.Resources.reminder_32x32;
            this.barButtonItem3.ImageOptions.LargeImage = global::TellMe.Properties.Resources.reminder_32x32;
            this.barButtonItem3.Name = "barButtonItem3";
            toolTipTitleItem18.Text = "Notificaciones enviadas";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Relacion de las notificaciones que se han enviado segun las alertas configuradas.";
            toolTipTitleItem19.LeftIndent = 6;
            toolTipTitleItem19.Text = "RalleNia";
            superToolTip10.Items.Add(toolTipTitleItem18);
            superToolTip10.Items.Add(toolTipItem11);
            superToolTip10.Items.Add(toolTipSeparatorItem9);
            superToolTip10.Items.Add(toolTipTitleItem19);
            this.barButtonItem3.SuperTip = superToolTip10;
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // ReporteEscalacionesbarButtonItem
            // 
            this.ReporteEscalacionesbarButtonItem.Caption = "Reporte notificaciones con escalación";
            this.ReporteEscalacionesbarButtonItem.Id = 10;
            this.ReporteEscalacionesbarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.report_32x32;
            this.ReporteEscalacionesbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ReporteEscalacionesbarButtonItem.ImageOptions.LargeImage")));
            this.ReporteEscalacionesbarButtonItem.Name = "ReporteEscalacionesbarButtonItem";
            toolTipTitleItem20.Text = "Reporte notificaciones con escalación";
            toolTipItem12.Text = "Reporte de las notificaciones  junto con sus escalaciones.";
            toolTipTitleItem21.Text = "RalleNia";
            superToolTip11.Items.Add(toolTipTitleItem20);
            superToolTip11.Items.Add(toolTipItem12);
            superToolTip11.Items.Add(toolTipSeparatorItem10);
            superToolTip11.Items.Add(toolTipTitleItem21);
            this.ReporteEscalacionesbarButtonItem.SuperTip = superToolTip11;
            this.ReporteEscalacionesbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = 13;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // NotificacionesbarButtonItem
            // 
            this.NotificacionesbarButtonItem.Caption = "Notificaciones";
            this.NotificacionesbarButtonItem.Id = 77;
            this.NotificacionesbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("NotificacionesbarButtonItem.ImageOptions.Image")));
            this.NotificacionesbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("NotificacionesbarButtonItem.ImageOptions.LargeImage")));
            this.NotificacionesbarButtonItem.Name = "NotificacionesbarButtonItem";
            toolTipTitleItem22.Text = "Notificaciones";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Opción para visualizar el  historial de los \r\n envios  por notificaciones.";
            toolTipTitleItem23.LeftIndent = 6;
            toolTipTitleItem23.Text = "RalleNia";
            superToolTip12.Items.Add(toolTipTitleItem22);
            superToolTip12.Items.Add(toolTipItem13);
            superToolTip12.Items.Add(toolTipSeparatorItem11);
            superToolTip12.Items.Add(toolTipTitleItem23);
            this.NotificacionesbarButtonItem.SuperTip = superToolTip12;
            this.NotificacionesbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NotificacionesbarButtonItem_ItemClick);
            // 
            // InstallServicebarButtonItem
            // 
            this.InstallServicebarButtonItem.Id = 2;
            this.InstallServicebarButtonItem.Name = "InstallServicebarButtonItem";
            // 
            // UserbarButtonItem
            // 
            this.UserbarButtonItem.Caption = "Configuración";
            this.UserbarButtonItem.Id = 86;
            this.UserbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("UserbarButtonItem.ImageOptions.Image")));
            this.UserbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("UserbarButtonItem.ImageOptions.LargeImage")));
            this.UserbarButtonItem.Name = "UserbarButtonItem";
            this.UserbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UserbarButtonItem_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Configuración";
            this.barButtonItem1.Id = 55;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // popupMenu1
            // 
            this.popupMenu1.ItemLinks.Add(this.ConfiguracionbarSubItem);
            this.popupMenu1.ItemLinks.Add(this.OperacionbarSubItem);
            this.popupMenu1.ItemLinks.Add(this.ReportesbarSubItem);
            this.popupMenu1.ItemLinks.Add(this.ProcesosbarSubItem);
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.RibbonControl;
            this.popupMenu1.ShowCaption = true;
            // 
            // ConfiguracionbarSubItem
            // 
            this.ConfiguracionbarSubItem.Caption = "Configuración";
            this.ConfiguracionbarSubItem.Id = 58;
            this.ConfiguracionbarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.InicializaSistemabarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ConfiguracionBasicabarSubItem)});
            this.ConfiguracionbarSubItem.Name = "ConfiguracionbarSubItem";
            // 
            // InicializaSistemabarSubItem
            // 
            this.InicializaSistemabarSubItem.Caption = "Inicializa Sistema";
            this.InicializaSistemabarSubItem.Id = 59;
            this.InicializaSistemabarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.AsistenteConfigInicialbarButtonItem)});
            this.InicializaSistemabarSubItem.Name = "InicializaSistemabarSubItem";
            // 
            // AsistenteConfigInicialbarButtonItem
            // 
            this.AsistenteConfigInicialbarButtonItem.Caption = "Asistente de Configuración Inicial";
            this.AsistenteConfigInicialbarButtonItem.Id = 1;
            this.AsistenteConfigInicialbarButtonItem.Name = "AsistenteConfigInicialbarButtonItem";
            this.AsistenteConfigInicialbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AsistenteConfigInicialbarButtonItem_ItemClick);
            // 
            // ConfiguracionBasicabarSubItem
            // 
            this.ConfiguracionBasicabarSubItem.Caption = "Configuración Básica";
            this.ConfiguracionBasicabarSubItem.Id = 60;
            this.ConfiguracionBasicabarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ConfiguracionGeneralbarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.MediosbarButtonItem)});
            this.ConfiguracionBasicabarSubItem.Name = "ConfiguracionBasicabarSubItem";
            // 
            // ConfiguracionGeneralbarButtonItem
            // 
            this.ConfiguracionGeneralbarButtonItem.Caption = "Configuración General";
            this.ConfiguracionGeneralbarButtonItem.Id = 61;
            this.ConfiguracionGeneralbarButtonItem.Name = "ConfiguracionGeneralbarButtonItem";
            this.ConfiguracionGeneralbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ConfiguracionGeneralbarButtonItem_ItemClick);
            // 
            // MediosbarButtonItem
            // 
            this.MediosbarButtonItem.Caption = "Medios de Notificación";
            this.MediosbarButtonItem.Id = 8;
            this.MediosbarButtonItem.Name = "MediosbarButtonItem";
            this.MediosbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MediosbarButtonItem_ItemClick);
            // 
            // OperacionbarSubItem
            // 
            this.OperacionbarSubItem.Caption = "Operación";
            this.OperacionbarSubItem.Id = 62;
            this.OperacionbarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.DiariabarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2)});
            this.OperacionbarSubItem.Name = "OperacionbarSubItem";
            // 
            // DiariabarSubItem
            // 
            this.DiariabarSubItem.Caption = "Diaria";
            this.DiariabarSubItem.Id = 63;
            this.DiariabarSubItem.Name = "DiariabarSubItem";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "Mensual";
            this.barSubItem2.Id = 5;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.DepurarbarButtonItem)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // DepurarbarButtonItem
            // 
            this.DepurarbarButtonItem.Caption = "Depurar bitacoras";
            this.DepurarbarButtonItem.Id = 6;
            this.DepurarbarButtonItem.Name = "DepurarbarButtonItem";
            this.DepurarbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DepurarbarButtonItem_ItemClick);
            // 
            // ReportesbarSubItem
            // 
            this.ReportesbarSubItem.Caption = "Reportes";
            this.ReportesbarSubItem.Id = 64;
            this.ReportesbarSubItem.Name = "ReportesbarSubItem";
            // 
            // ProcesosbarSubItem
            // 
            this.ProcesosbarSubItem.Caption = "Procesos";
            this.ProcesosbarSubItem.Id = 65;
            this.ProcesosbarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.VerificacionTablasbarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.InstalServicebarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.UnistallServicebarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.InstallServiceProjectbarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.unistallServiceProjectbarButtonItem)});
            this.ProcesosbarSubItem.Name = "ProcesosbarSubItem";
            // 
            // VerificacionTablasbarButtonItem
            // 
            this.VerificacionTablasbarButtonItem.Caption = "Verificación de Tablas";
            this.VerificacionTablasbarButtonItem.Id = 66;
            this.VerificacionTablasbarButtonItem.Name = "VerificacionTablasbarButtonItem";
            this.VerificacionTablasbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VerificacionTablasbarButtonItem_ItemClick);
            // 
            // InstalServicebarButtonItem
            // 
            this.InstalServicebarButtonItem.Caption = "Instalar servicio";
            this.InstalServicebarButtonItem.Id = 1;
            this.InstalServicebarButtonItem.Name = "InstalServicebarButtonItem";
            this.InstalServicebarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.InstalServicebarButtonItem_ItemClick);
            // 
            // UnistallServicebarButtonItem
            // 
            this.UnistallServicebarButtonItem.Caption = "Desintalar servicio";
            this.UnistallServicebarButtonItem.Id = 2;
            this.UnistallServicebarButtonItem.Name = "UnistallServicebarButtonItem";
            this.UnistallServicebarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UnistallServicebarButtonItem_ItemClick);
            // 
            // InstallServiceProjectbarButtonItem
            // 
            this.InstallServiceProjectbarButtonItem.Caption = "Instalar servicio [Proyecto]";
            this.InstallServiceProjectbarButtonItem.DropDownEnabled = false;
            this.InstallServiceProjectbarButtonItem.Id = 3;
            this.InstallServiceProjectbarButtonItem.Name = "InstallServiceProjectbarButtonItem";
            this.InstallServiceProjectbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.installServiceProjectbarButtonItem_ItemClick);
            // 
            // unistallServiceProjectbarButtonItem
            // 
            this.unistallServiceProjectbarButtonItem.Caption = "Desintalar servicio [Proyecto]";
            this.unistallServiceProjectbarButtonItem.Id = 4;
            this.unistallServiceProjectbarButtonItem.Name = "unistallServiceProjectbarButtonItem";
            this.unistallServiceProjectbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.unistallServiceProjectbarButtonItem_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "Productividad y Rendimiento del Empleado";
            this.barButtonItem5.Id = 67;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Estadisticas de Calidad";
            this.barButtonItem6.Id = 68;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // popupMenu2
            // 
            this.popupMenu2.Name = "popupMenu2";
            this.popupMenu2.Ribbon = this.RibbonControl;
            // 
            // popupMenu3
            // 
            this.popupMenu3.Name = "popupMenu3";
            this.popupMenu3.Ribbon = this.RibbonControl;
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 56;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Configuración";
            this.barSubItem1.Id = 57;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Configuracion del Usuario";
            this.barButtonItem4.Id = 77;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Configuración del Usuario";
            this.barButtonItem7.Id = 78;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // ConfigUser
            // 
            this.ConfigUser.Caption = "Configuración del Usuario";
            this.ConfigUser.Id = 79;
            this.ConfigUser.Name = "ConfigUser";
            // 
            // barButtonItem8
            // 
            this.barButtonItem8.Caption = "barButtonItem8";
            this.barButtonItem8.Id = 80;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // barButtonGroup1
            // 
            this.barButtonGroup1.Caption = "barButtonGroup1";
            this.barButtonGroup1.Id = 81;
            this.barButtonGroup1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonGroup1.ImageOptions.Image")));
            this.barButtonGroup1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonGroup1.ImageOptions.LargeImage")));
            this.barButtonGroup1.Name = "barButtonGroup1";
            // 
            // barButtonItem9
            // 
            this.barButtonItem9.Caption = "Configuración del usuario";
            this.barButtonItem9.Id = 82;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barButtonItem10
            // 
            this.barButtonItem10.Caption = "barButtonItem10";
            this.barButtonItem10.Id = 83;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // barButtonItem11
            // 
            this.barButtonItem11.Caption = "barButtonItem11";
            this.barButtonItem11.Id = 84;
            this.barButtonItem11.Name = "barButtonItem11";
            // 
            // barButtonItem12
            // 
            this.barButtonItem12.Caption = "barButtonItem12";
            this.barButtonItem12.Id = 85;
            this.barButtonItem12.Name = "barButtonItem12";
            // 
            // barButtonItem13
            // 
            this.barButtonItem13.Caption = "barButtonItem13";
            this.barButtonItem13.Id = 87;
            this.barButtonItem13.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem13.ImageOptions.Image")));
            this.barButtonItem13.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem13.ImageOptions.LargeImage")));
            this.barButtonItem13.Name = "barButtonItem13";
            // 
            // barButtonItem14
            // 
            this.barButtonItem14.Caption = "barButtonItem14";
            this.barButtonItem14.Id = 88;
            this.barButtonItem14.Name = "barButtonItem14";
            // 
            // barButtonItem15
            // 
            this.barButtonItem15.Caption = "barButtonItem15";
            this.barButtonItem15.Id = 89;
            this.barButtonItem15.Name = "barButtonItem15";
            // 
            // barButtonItem16
            // 
            this.barButtonItem16.Caption = "barButtonItem16";
            this.barButtonItem16.Id = 90;
            this.barButtonItem16.Name = "barButtonItem16";
            // 
            // xTMM100010
            // 
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("xTMM100010.Appearance.Image")));
            this.Appearance.Options.UseImage = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 599);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMM100010.IconOptions.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "xTMM100010";
            this.Text = "Tell Me";
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LargeImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmallImageStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainApplicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem CHKbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem ConfigGeneralbarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem ConfigReportsbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private DevExpress.XtraBars.PopupMenu popupMenu3;
        private DevExpress.XtraBars.BarSubItem ConfiguracionbarSubItem;
        private DevExpress.XtraBars.BarSubItem InicializaSistemabarSubItem;
        private DevExpress.XtraBars.BarButtonItem ConfiguracionGeneralbarButtonItem;
        private DevExpress.XtraBars.BarSubItem ConfiguracionBasicabarSubItem;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarSubItem OperacionbarSubItem;
        private DevExpress.XtraBars.BarSubItem DiariabarSubItem;
        private DevExpress.XtraBars.BarSubItem ReportesbarSubItem;
        private DevExpress.XtraBars.BarSubItem ProcesosbarSubItem;
        private DevExpress.XtraBars.BarButtonItem VerificacionTablasbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem MonitorbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem VariablesBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem NotificacionesbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem AlertasBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem ConfigUser;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarButtonGroup barButtonGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarButtonItem UserbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarButtonItem barButtonItem14;
        private DevExpress.XtraBars.BarButtonItem barButtonItem15;
        private DevExpress.XtraBars.BarButtonItem barButtonItem16;
        private DevExpress.XtraBars.BarButtonItem ConfigAlarmabarButtonItem;
        private DevExpress.XtraBars.BarButtonItem InstallServicebarButtonItem;
        private DevExpress.XtraBars.BarButtonItem AsistenteConfigInicialbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem InstalServicebarButtonItem;
        private DevExpress.XtraBars.BarButtonItem UnistallServicebarButtonItem;
        private DevExpress.XtraBars.BarButtonItem InstallServiceProjectbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem unistallServiceProjectbarButtonItem;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem DepurarbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem EscalationbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem MediosbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem NotificacionTemplateButtonItem;
        private DevExpress.XtraBars.BarButtonItem ReporteEscalacionesbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
    }
}
