namespace TellMe.Forms
{
    partial class xTMP320010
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP320010));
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
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem6 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem7 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem8 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem9 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem10 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem11 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem12 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem13 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem14 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem29 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem15 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem30 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem31 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem16 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem32 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem33 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem17 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem34 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem35 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem18 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem36 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem37 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem19 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem38 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem39 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem20 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem40 = new DevExpress.Utils.ToolTipTitleItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.UsuarioTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.EmailCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TiempoEsperaEmailSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ReenviarEmailCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TiempoReenvioEmailSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.NotificacionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TiempoEsperaNotificacionSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ReenviarNotificacionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TiempoReenvioNotificacionSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.LlamadaCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TiempoEsperaLlamadaSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.RehacerLlamadaCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TiempoRehacerLlamadaSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.SmsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TiempoEsperaSmsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ReenviarSmsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TiempoReenvioSmsSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.WhatsappCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TiempoEsperaWhatsappSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ReenviarWhatsappCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TiempoReenvioWhatsappSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.GeneralLabel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.UsuariolayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.SMSlayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.WhatsapplayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.GeneralRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.GeneralPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.GuardarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UsuarioTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoEsperaEmailSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReenviarEmailCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoReenvioEmailSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoEsperaNotificacionSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReenviarNotificacionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoReenvioNotificacionSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LlamadaCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoEsperaLlamadaSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RehacerLlamadaCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoRehacerLlamadaSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoEsperaSmsSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReenviarSmsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoReenvioSmsSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WhatsappCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoEsperaWhatsappSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReenviarWhatsappCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoReenvioWhatsappSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariolayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMSlayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WhatsapplayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            // 
            // 
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            // 
            // 
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.GuardarButtonItem});
            this.RibbonControl.MaxItemId = 10;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.GeneralRibbonPage});
            // 
            // 
            // 
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(503, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(503, 434);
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
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.UsuarioTextEdit);
            this.layoutControl1.Controls.Add(this.EmailCheckEdit);
            this.layoutControl1.Controls.Add(this.TiempoEsperaEmailSpinEdit);
            this.layoutControl1.Controls.Add(this.ReenviarEmailCheckEdit);
            this.layoutControl1.Controls.Add(this.TiempoReenvioEmailSpinEdit);
            this.layoutControl1.Controls.Add(this.NotificacionCheckEdit);
            this.layoutControl1.Controls.Add(this.TiempoEsperaNotificacionSpinEdit);
            this.layoutControl1.Controls.Add(this.ReenviarNotificacionCheckEdit);
            this.layoutControl1.Controls.Add(this.TiempoReenvioNotificacionSpinEdit);
            this.layoutControl1.Controls.Add(this.LlamadaCheckEdit);
            this.layoutControl1.Controls.Add(this.TiempoEsperaLlamadaSpinEdit);
            this.layoutControl1.Controls.Add(this.RehacerLlamadaCheckEdit);
            this.layoutControl1.Controls.Add(this.TiempoRehacerLlamadaSpinEdit);
            this.layoutControl1.Controls.Add(this.SmsCheckEdit);
            this.layoutControl1.Controls.Add(this.TiempoEsperaSmsSpinEdit);
            this.layoutControl1.Controls.Add(this.ReenviarSmsCheckEdit);
            this.layoutControl1.Controls.Add(this.TiempoReenvioSmsSpinEdit);
            this.layoutControl1.Controls.Add(this.WhatsappCheckEdit);
            this.layoutControl1.Controls.Add(this.TiempoEsperaWhatsappSpinEdit);
            this.layoutControl1.Controls.Add(this.ReenviarWhatsappCheckEdit);
            this.layoutControl1.Controls.Add(this.TiempoReenvioWhatsappSpinEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(503, 434);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // UsuarioTextEdit
            // 
            this.UsuarioTextEdit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UsuarioTextEdit.Location = new System.Drawing.Point(79, -315);
            this.UsuarioTextEdit.MenuManager = this.RibbonControl;
            this.UsuarioTextEdit.Name = "UsuarioTextEdit";
            this.UsuarioTextEdit.Properties.ReadOnly = true;
            this.UsuarioTextEdit.Size = new System.Drawing.Size(383, 20);
            this.UsuarioTextEdit.StyleController = this.layoutControl1;
            this.UsuarioTextEdit.TabIndex = 11;
            this.UsuarioTextEdit.TabStop = false;
            // 
            // EmailCheckEdit
            // 
            this.EmailCheckEdit.Location = new System.Drawing.Point(24, -105);
            this.EmailCheckEdit.MenuManager = this.RibbonControl;
            this.EmailCheckEdit.Name = "EmailCheckEdit";
            this.EmailCheckEdit.Properties.Caption = "Enviar email";
            this.EmailCheckEdit.Size = new System.Drawing.Size(438, 20);
            this.EmailCheckEdit.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Notificación Email";
            toolTipItem1.Text = "Indica si se enviaran avisos al correo electronico.";
            toolTipTitleItem2.Text = "RalleNia";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.EmailCheckEdit.SuperTip = superToolTip1;
            this.EmailCheckEdit.TabIndex = 6;
            this.EmailCheckEdit.CheckedChanged += new System.EventHandler(this.EmailCheckEdit_CheckedChanged);
            // 
            // TiempoEsperaEmailSpinEdit
            // 
            this.TiempoEsperaEmailSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TiempoEsperaEmailSpinEdit.Location = new System.Drawing.Point(241, -81);
            this.TiempoEsperaEmailSpinEdit.MenuManager = this.RibbonControl;
            this.TiempoEsperaEmailSpinEdit.Name = "TiempoEsperaEmailSpinEdit";
            this.TiempoEsperaEmailSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TiempoEsperaEmailSpinEdit.Properties.IsFloatValue = false;
            this.TiempoEsperaEmailSpinEdit.Properties.Mask.EditMask = "N00";
            this.TiempoEsperaEmailSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.TiempoEsperaEmailSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.TiempoEsperaEmailSpinEdit.StyleController = this.layoutControl1;
            toolTipTitleItem3.Text = "Enviar email";
            toolTipItem2.Text = "Indica el tiempo en minutos desde que se genera la notificacion para enviar el av" +
    "iso al correo.\r\nIngresar 0 si se desea recibir el aviso por correo desde que se" +
    " genera la notificación.";
            toolTipTitleItem4.Text = "RalleNia";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.TiempoEsperaEmailSpinEdit.SuperTip = superToolTip2;
            this.TiempoEsperaEmailSpinEdit.TabIndex = 7;
            // 
            // ReenviarEmailCheckEdit
            // 
            this.ReenviarEmailCheckEdit.Location = new System.Drawing.Point(24, -57);
            this.ReenviarEmailCheckEdit.MenuManager = this.RibbonControl;
            this.ReenviarEmailCheckEdit.Name = "ReenviarEmailCheckEdit";
            this.ReenviarEmailCheckEdit.Properties.Caption = "Reenviar email";
            this.ReenviarEmailCheckEdit.Size = new System.Drawing.Size(438, 20);
            this.ReenviarEmailCheckEdit.StyleController = this.layoutControl1;
            toolTipTitleItem5.Text = "Reenvio Notificación Email";
            toolTipItem3.Text = "Indica si se estara reenviando los avisos por Email hasta que el usuario se enter" +
    "e.";
            toolTipTitleItem6.Text = "RalleNia";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.ReenviarEmailCheckEdit.SuperTip = superToolTip3;
            this.ReenviarEmailCheckEdit.TabIndex = 8;
            this.ReenviarEmailCheckEdit.CheckedChanged += new System.EventHandler(this.ReenviarEmailCheckEdit_CheckedChanged);
            // 
            // TiempoReenvioEmailSpinEdit
            // 
            this.TiempoReenvioEmailSpinEdit.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TiempoReenvioEmailSpinEdit.Location = new System.Drawing.Point(241, -33);
            this.TiempoReenvioEmailSpinEdit.MenuManager = this.RibbonControl;
            this.TiempoReenvioEmailSpinEdit.Name = "TiempoReenvioEmailSpinEdit";
            this.TiempoReenvioEmailSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TiempoReenvioEmailSpinEdit.Properties.IsFloatValue = false;
            this.TiempoReenvioEmailSpinEdit.Properties.Mask.EditMask = "N00";
            this.TiempoReenvioEmailSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.TiempoReenvioEmailSpinEdit.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TiempoReenvioEmailSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.TiempoReenvioEmailSpinEdit.StyleController = this.layoutControl1;
            toolTipTitleItem7.Text = "Reenviar email";
            toolTipItem4.Text = "Permite establecer un intervalo en minutos para continuar recibiendo notificacion" +
    "es al correo, hasta que el usuario se entere de la notificación.";
            toolTipTitleItem8.Text = "RalleNia";
            superToolTip4.Items.Add(toolTipTitleItem7);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem4);
            superToolTip4.Items.Add(toolTipTitleItem8);
            this.TiempoReenvioEmailSpinEdit.SuperTip = superToolTip4;
            this.TiempoReenvioEmailSpinEdit.TabIndex = 9;
            // 
            // NotificacionCheckEdit
            // 
            this.NotificacionCheckEdit.Location = new System.Drawing.Point(24, -246);
            this.NotificacionCheckEdit.Name = "NotificacionCheckEdit";
            this.NotificacionCheckEdit.Properties.Caption = "Enviar notificiones al movil";
            this.NotificacionCheckEdit.Size = new System.Drawing.Size(438, 20);
            this.NotificacionCheckEdit.StyleController = this.layoutControl1;
            toolTipTitleItem9.Text = "Notificación Movil";
            toolTipItem5.Text = "Indica si se enviaran avisos al movil, mediante la aplicacion móvil Tell Me Warn" +
    "ing.";
            toolTipTitleItem10.Text = "RalleNia";
            superToolTip5.Items.Add(toolTipTitleItem9);
            superToolTip5.Items.Add(toolTipItem5);
            superToolTip5.Items.Add(toolTipSeparatorItem5);
            superToolTip5.Items.Add(toolTipTitleItem10);
            this.NotificacionCheckEdit.SuperTip = superToolTip5;
            this.NotificacionCheckEdit.TabIndex = 6;
            this.NotificacionCheckEdit.CheckedChanged += new System.EventHandler(this.NotificacionCheckEdit_CheckedChanged);
            // 
            // TiempoEsperaNotificacionSpinEdit
            // 
            this.TiempoEsperaNotificacionSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TiempoEsperaNotificacionSpinEdit.Location = new System.Drawing.Point(241, -222);
            this.TiempoEsperaNotificacionSpinEdit.Name = "TiempoEsperaNotificacionSpinEdit";
            this.TiempoEsperaNotificacionSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TiempoEsperaNotificacionSpinEdit.Properties.IsFloatValue = false;
            this.TiempoEsperaNotificacionSpinEdit.Properties.Mask.EditMask = "N00";
            this.TiempoEsperaNotificacionSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.TiempoEsperaNotificacionSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.TiempoEsperaNotificacionSpinEdit.StyleController = this.layoutControl1;
            toolTipTitleItem11.Text = "Tiempo de espera para envio";
            toolTipItem6.Text = "Indica el tiempo en minutos desde que se genera la notificacion para enviar el av" +
    "iso al movil.\r\nIngresar 0 si se desea recibir el aviso en el movil desde que se" +
    " genera la notificación.";
            toolTipTitleItem12.Text = "RalleNia";
            superToolTip6.Items.Add(toolTipTitleItem11);
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip6.Items.Add(toolTipSeparatorItem6);
            superToolTip6.Items.Add(toolTipTitleItem12);
            this.TiempoEsperaNotificacionSpinEdit.SuperTip = superToolTip6;
            this.TiempoEsperaNotificacionSpinEdit.TabIndex = 7;
            // 
            // ReenviarNotificacionCheckEdit
            // 
            this.ReenviarNotificacionCheckEdit.Location = new System.Drawing.Point(24, -198);
            this.ReenviarNotificacionCheckEdit.Name = "ReenviarNotificacionCheckEdit";
            this.ReenviarNotificacionCheckEdit.Properties.Caption = "Reenviar notificación";
            this.ReenviarNotificacionCheckEdit.Size = new System.Drawing.Size(438, 20);
            this.ReenviarNotificacionCheckEdit.StyleController = this.layoutControl1;
            toolTipTitleItem13.Text = "Reenviar Notificacion Movil";
            toolTipItem7.Text = "Indica si se estare reenviando los avisos al móvil hasta que el usuario se entere" +
    ".";
            toolTipTitleItem14.Text = "RalleNia";
            superToolTip7.Items.Add(toolTipTitleItem13);
            superToolTip7.Items.Add(toolTipItem7);
            superToolTip7.Items.Add(toolTipSeparatorItem7);
            superToolTip7.Items.Add(toolTipTitleItem14);
            this.ReenviarNotificacionCheckEdit.SuperTip = superToolTip7;
            this.ReenviarNotificacionCheckEdit.TabIndex = 8;
            this.ReenviarNotificacionCheckEdit.CheckedChanged += new System.EventHandler(this.ReenviarNotificacionCheckEdit_CheckedChanged);
            // 
            // TiempoReenvioNotificacionSpinEdit
            // 
            this.TiempoReenvioNotificacionSpinEdit.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TiempoReenvioNotificacionSpinEdit.Location = new System.Drawing.Point(241, -174);
            this.TiempoReenvioNotificacionSpinEdit.Name = "TiempoReenvioNotificacionSpinEdit";
            this.TiempoReenvioNotificacionSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TiempoReenvioNotificacionSpinEdit.Properties.IsFloatValue = false;
            this.TiempoReenvioNotificacionSpinEdit.Properties.Mask.EditMask = "N00";
            this.TiempoReenvioNotificacionSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.TiempoReenvioNotificacionSpinEdit.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TiempoReenvioNotificacionSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.TiempoReenvioNotificacionSpinEdit.StyleController = this.layoutControl1;
            toolTipTitleItem15.Text = "Intervalo Reenvio Movil";
            toolTipItem8.Text = "Permite establecer un intervalo en minutos para continuar recibidos notificacione" +
    "s al móvil, hasta que el usuario se entere de la notificación. ";
            toolTipTitleItem16.Text = "RalleNia";
            superToolTip8.Items.Add(toolTipTitleItem15);
            superToolTip8.Items.Add(toolTipItem8);
            superToolTip8.Items.Add(toolTipSeparatorItem8);
            superToolTip8.Items.Add(toolTipTitleItem16);
            this.TiempoReenvioNotificacionSpinEdit.SuperTip = superToolTip8;
            this.TiempoReenvioNotificacionSpinEdit.TabIndex = 9;
            // 
            // LlamadaCheckEdit
            // 
            this.LlamadaCheckEdit.Location = new System.Drawing.Point(24, 36);
            this.LlamadaCheckEdit.Name = "LlamadaCheckEdit";
            this.LlamadaCheckEdit.Properties.Caption = "Hacer llamada";
            this.LlamadaCheckEdit.Size = new System.Drawing.Size(438, 20);
            this.LlamadaCheckEdit.StyleController = this.layoutControl1;
            toolTipTitleItem17.Text = "Notificación por Llamada";
            toolTipItem9.Text = "Indica si se enviaran avisos mediante llamadas.";
            toolTipTitleItem18.Text = "RalleNia";
            superToolTip9.Items.Add(toolTipTitleItem17);
            superToolTip9.Items.Add(toolTipItem9);
            superToolTip9.Items.Add(toolTipSeparatorItem9);
            superToolTip9.Items.Add(toolTipTitleItem18);
            this.LlamadaCheckEdit.SuperTip = superToolTip9;
            this.LlamadaCheckEdit.TabIndex = 6;
            this.LlamadaCheckEdit.CheckedChanged += new System.EventHandler(this.LlamadaCheckEdit_CheckedChanged);
            // 
            // TiempoEsperaLlamadaSpinEdit
            // 
            this.TiempoEsperaLlamadaSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TiempoEsperaLlamadaSpinEdit.Location = new System.Drawing.Point(241, 60);
            this.TiempoEsperaLlamadaSpinEdit.Name = "TiempoEsperaLlamadaSpinEdit";
            this.TiempoEsperaLlamadaSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TiempoEsperaLlamadaSpinEdit.Properties.IsFloatValue = false;
            this.TiempoEsperaLlamadaSpinEdit.Properties.Mask.EditMask = "N00";
            this.TiempoEsperaLlamadaSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.TiempoEsperaLlamadaSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.TiempoEsperaLlamadaSpinEdit.StyleController = this.layoutControl1;
            toolTipTitleItem19.Text = "Hacer llamada";
            toolTipItem10.Text = "Indica el tiempo en minutos desde que se genera la notificacion para hacer la lla" +
    "mada.\r\nIngresar 0 si se desea recibir el aviso por llamada desde que se genera " +
    "la notificación.";
            toolTipTitleItem20.Text = "RalleNia";
            superToolTip10.Items.Add(toolTipTitleItem19);
            superToolTip10.Items.Add(toolTipItem10);
            superToolTip10.Items.Add(toolTipSeparatorItem10);
            superToolTip10.Items.Add(toolTipTitleItem20);
            this.TiempoEsperaLlamadaSpinEdit.SuperTip = superToolTip10;
            this.TiempoEsperaLlamadaSpinEdit.TabIndex = 7;
            // 
            // RehacerLlamadaCheckEdit
            // 
            this.RehacerLlamadaCheckEdit.Location = new System.Drawing.Point(24, 84);
            this.RehacerLlamadaCheckEdit.Name = "RehacerLlamadaCheckEdit";
            this.RehacerLlamadaCheckEdit.Properties.Caption = "Rehacer llamada";
            this.RehacerLlamadaCheckEdit.Size = new System.Drawing.Size(438, 20);
            this.RehacerLlamadaCheckEdit.StyleController = this.layoutControl1;
            toolTipTitleItem21.Text = "Reenvio Notificación Llamada";
            toolTipItem11.Text = "Indica si se estara reenviando los avisos por llamada hasta que el usuario se en" +
    "tere.";
            toolTipTitleItem22.Text = "RalleNia";
            superToolTip11.Items.Add(toolTipTitleItem21);
            superToolTip11.Items.Add(toolTipItem11);
            superToolTip11.Items.Add(toolTipSeparatorItem11);
            superToolTip11.Items.Add(toolTipTitleItem22);
            this.RehacerLlamadaCheckEdit.SuperTip = superToolTip11;
            this.RehacerLlamadaCheckEdit.TabIndex = 8;
            this.RehacerLlamadaCheckEdit.CheckedChanged += new System.EventHandler(this.RehacerLlamadaCheckEdit_CheckedChanged);
            // 
            // TiempoRehacerLlamadaSpinEdit
            // 
            this.TiempoRehacerLlamadaSpinEdit.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TiempoRehacerLlamadaSpinEdit.Location = new System.Drawing.Point(241, 108);
            this.TiempoRehacerLlamadaSpinEdit.Name = "TiempoRehacerLlamadaSpinEdit";
            this.TiempoRehacerLlamadaSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TiempoRehacerLlamadaSpinEdit.Properties.IsFloatValue = false;
            this.TiempoRehacerLlamadaSpinEdit.Properties.Mask.EditMask = "N00";
            this.TiempoRehacerLlamadaSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.TiempoRehacerLlamadaSpinEdit.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TiempoRehacerLlamadaSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.TiempoRehacerLlamadaSpinEdit.StyleController = this.layoutControl1;
            toolTipTitleItem23.Text = "Rehacer llamada";
            toolTipItem12.Text = "Permite establecer un intervalo en minutos para continuar recibiendo notificacion" +
    "es por llamada, hasta que el usuario se entere de la notificación.";
            toolTipTitleItem24.Text = "RalleNia";
            superToolTip12.Items.Add(toolTipTitleItem23);
            superToolTip12.Items.Add(toolTipItem12);
            superToolTip12.Items.Add(toolTipSeparatorItem12);
            superToolTip12.Items.Add(toolTipTitleItem24);
            this.TiempoRehacerLlamadaSpinEdit.SuperTip = superToolTip12;
            this.TiempoRehacerLlamadaSpinEdit.TabIndex = 9;
            // 
            // SmsCheckEdit
            // 
            this.SmsCheckEdit.Location = new System.Drawing.Point(24, 177);
            this.SmsCheckEdit.Name = "SmsCheckEdit";
            this.SmsCheckEdit.Properties.Caption = "Enviar SMS";
            this.SmsCheckEdit.Size = new System.Drawing.Size(438, 20);
            this.SmsCheckEdit.StyleController = this.layoutControl1;
            toolTipTitleItem25.Text = "Notificación SMS";
            toolTipItem13.Text = "Indica si se enviaran avisos por SMS.";
            toolTipTitleItem26.Text = "RalleNia";
            superToolTip13.Items.Add(toolTipTitleItem25);
            superToolTip13.Items.Add(toolTipItem13);
            superToolTip13.Items.Add(toolTipSeparatorItem13);
            superToolTip13.Items.Add(toolTipTitleItem26);
            this.SmsCheckEdit.SuperTip = superToolTip13;
            this.SmsCheckEdit.TabIndex = 6;
            this.SmsCheckEdit.CheckedChanged += new System.EventHandler(this.SmsCheckEdit_CheckedChanged);
            // 
            // TiempoEsperaSmsSpinEdit
            // 
            this.TiempoEsperaSmsSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TiempoEsperaSmsSpinEdit.Location = new System.Drawing.Point(241, 201);
            this.TiempoEsperaSmsSpinEdit.Name = "TiempoEsperaSmsSpinEdit";
            this.TiempoEsperaSmsSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TiempoEsperaSmsSpinEdit.Properties.IsFloatValue = false;
            this.TiempoEsperaSmsSpinEdit.Properties.Mask.EditMask = "N00";
            this.TiempoEsperaSmsSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.TiempoEsperaSmsSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.TiempoEsperaSmsSpinEdit.StyleController = this.layoutControl1;
            toolTipTitleItem27.Text = "Enviar SMS";
            toolTipItem14.Text = "Indica el tiempo en minutos desde que se genera la notificacion para enviar el S" +
    "MS.\r\nIngresar 0 si se desea recibir el SMS desde que se genera la notificación" +
    ".";
            toolTipTitleItem28.Text = "RalleNia";
            superToolTip14.Items.Add(toolTipTitleItem27);
            superToolTip14.Items.Add(toolTipItem14);
            superToolTip14.Items.Add(toolTipSeparatorItem14);
            superToolTip14.Items.Add(toolTipTitleItem28);
            this.TiempoEsperaSmsSpinEdit.SuperTip = superToolTip14;
            this.TiempoEsperaSmsSpinEdit.TabIndex = 7;
            // 
            // ReenviarSmsCheckEdit
            // 
            this.ReenviarSmsCheckEdit.Location = new System.Drawing.Point(24, 225);
            this.ReenviarSmsCheckEdit.Name = "ReenviarSmsCheckEdit";
            this.ReenviarSmsCheckEdit.Properties.Caption = "Reenviar SMS";
            this.ReenviarSmsCheckEdit.Size = new System.Drawing.Size(438, 20);
            this.ReenviarSmsCheckEdit.StyleController = this.layoutControl1;
            toolTipTitleItem29.Text = "Reenvio Notificación SMS";
            toolTipItem15.Text = "Indica si se estara reenviando los avisos por SMS hasta que el usuario se entere." +
    "";
            toolTipTitleItem30.Text = "RalleNia";
            superToolTip15.Items.Add(toolTipTitleItem29);
            superToolTip15.Items.Add(toolTipItem15);
            superToolTip15.Items.Add(toolTipSeparatorItem15);
            superToolTip15.Items.Add(toolTipTitleItem30);
            this.ReenviarSmsCheckEdit.SuperTip = superToolTip15;
            this.ReenviarSmsCheckEdit.TabIndex = 8;
            this.ReenviarSmsCheckEdit.CheckedChanged += new System.EventHandler(this.ReenviarSmsCheckEdit_CheckedChanged);
            // 
            // TiempoReenvioSmsSpinEdit
            // 
            this.TiempoReenvioSmsSpinEdit.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TiempoReenvioSmsSpinEdit.Location = new System.Drawing.Point(241, 249);
            this.TiempoReenvioSmsSpinEdit.Name = "TiempoReenvioSmsSpinEdit";
            this.TiempoReenvioSmsSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TiempoReenvioSmsSpinEdit.Properties.IsFloatValue = false;
            this.TiempoReenvioSmsSpinEdit.Properties.Mask.EditMask = "N00";
            this.TiempoReenvioSmsSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.TiempoReenvioSmsSpinEdit.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TiempoReenvioSmsSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.TiempoReenvioSmsSpinEdit.StyleController = this.layoutControl1;
            toolTipTitleItem31.Text = "Reenvio SMS";
            toolTipItem16.Text = "Permite establecer un intervalo en minutos para continuar recibiendo notificacion" +
    "es por SMS, hasta que el usuario se entere de la notificación.";
            toolTipTitleItem32.Text = "RalleNia";
            superToolTip16.Items.Add(toolTipTitleItem31);
            superToolTip16.Items.Add(toolTipItem16);
            superToolTip16.Items.Add(toolTipSeparatorItem16);
            superToolTip16.Items.Add(toolTipTitleItem32);
            this.TiempoReenvioSmsSpinEdit.SuperTip = superToolTip16;
            this.TiempoReenvioSmsSpinEdit.TabIndex = 9;
            // 
            // WhatsappCheckEdit
            // 
            this.WhatsappCheckEdit.Location = new System.Drawing.Point(24, 318);
            this.WhatsappCheckEdit.Name = "WhatsappCheckEdit";
            this.WhatsappCheckEdit.Properties.Caption = "Enviar mensajes por Whatsapp";
            this.WhatsappCheckEdit.Size = new System.Drawing.Size(438, 20);
            this.WhatsappCheckEdit.StyleController = this.layoutControl1;
            toolTipTitleItem33.Text = "Notificación WhatsApp";
            toolTipItem17.Text = "Indica si se enviaran avisos por WhatsApp.";
            toolTipTitleItem34.Text = "RalleNia";
            superToolTip17.Items.Add(toolTipTitleItem33);
            superToolTip17.Items.Add(toolTipItem17);
            superToolTip17.Items.Add(toolTipSeparatorItem17);
            superToolTip17.Items.Add(toolTipTitleItem34);
            this.WhatsappCheckEdit.SuperTip = superToolTip17;
            this.WhatsappCheckEdit.TabIndex = 6;
            this.WhatsappCheckEdit.CheckedChanged += new System.EventHandler(this.WhatsappCheckEdit_CheckedChanged);
            // 
            // TiempoEsperaWhatsappSpinEdit
            // 
            this.TiempoEsperaWhatsappSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TiempoEsperaWhatsappSpinEdit.Location = new System.Drawing.Point(241, 342);
            this.TiempoEsperaWhatsappSpinEdit.Name = "TiempoEsperaWhatsappSpinEdit";
            this.TiempoEsperaWhatsappSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TiempoEsperaWhatsappSpinEdit.Properties.IsFloatValue = false;
            this.TiempoEsperaWhatsappSpinEdit.Properties.Mask.EditMask = "N00";
            this.TiempoEsperaWhatsappSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.TiempoEsperaWhatsappSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.TiempoEsperaWhatsappSpinEdit.StyleController = this.layoutControl1;
            toolTipTitleItem35.Text = "Envio WhatsApp";
            toolTipItem18.Text = "Indica el tiempo en minutos desde que se genera la notificacion para el envio del" +
    " mensaje por WhatsApp\r\nIngresar 0 si se desea recibir el mensaje desde que se g" +
    "enera la notificación.";
            toolTipTitleItem36.Text = "RalleNia";
            superToolTip18.Items.Add(toolTipTitleItem35);
            superToolTip18.Items.Add(toolTipItem18);
            superToolTip18.Items.Add(toolTipSeparatorItem18);
            superToolTip18.Items.Add(toolTipTitleItem36);
            this.TiempoEsperaWhatsappSpinEdit.SuperTip = superToolTip18;
            this.TiempoEsperaWhatsappSpinEdit.TabIndex = 7;
            // 
            // ReenviarWhatsappCheckEdit
            // 
            this.ReenviarWhatsappCheckEdit.Location = new System.Drawing.Point(24, 366);
            this.ReenviarWhatsappCheckEdit.Name = "ReenviarWhatsappCheckEdit";
            this.ReenviarWhatsappCheckEdit.Properties.Caption = "Reenviar mensaje por Whatsapp";
            this.ReenviarWhatsappCheckEdit.Size = new System.Drawing.Size(438, 20);
            this.ReenviarWhatsappCheckEdit.StyleController = this.layoutControl1;
            toolTipTitleItem37.Text = "Reenvio Notificación WhatsApp";
            toolTipItem19.Text = "Indica si se estara reenviando los avisos por whatsapp hasta que el usuario se en" +
    "tere.";
            toolTipTitleItem38.Text = "RalleNia";
            superToolTip19.Items.Add(toolTipTitleItem37);
            superToolTip19.Items.Add(toolTipItem19);
            superToolTip19.Items.Add(toolTipSeparatorItem19);
            superToolTip19.Items.Add(toolTipTitleItem38);
            this.ReenviarWhatsappCheckEdit.SuperTip = superToolTip19;
            this.ReenviarWhatsappCheckEdit.TabIndex = 8;
            this.ReenviarWhatsappCheckEdit.CheckedChanged += new System.EventHandler(this.ReenviarWhatsappCheckEdit_CheckedChanged);
            // 
            // TiempoReenvioWhatsappSpinEdit
            // 
            this.TiempoReenvioWhatsappSpinEdit.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TiempoReenvioWhatsappSpinEdit.Location = new System.Drawing.Point(241, 390);
            this.TiempoReenvioWhatsappSpinEdit.Name = "TiempoReenvioWhatsappSpinEdit";
            this.TiempoReenvioWhatsappSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TiempoReenvioWhatsappSpinEdit.Properties.IsFloatValue = false;
            this.TiempoReenvioWhatsappSpinEdit.Properties.Mask.EditMask = "N00";
            this.TiempoReenvioWhatsappSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.TiempoReenvioWhatsappSpinEdit.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.TiempoReenvioWhatsappSpinEdit.Size = new System.Drawing.Size(221, 20);
            this.TiempoReenvioWhatsappSpinEdit.StyleController = this.layoutControl1;
            toolTipTitleItem39.Text = "Reenvio WhatsApp";
            toolTipItem20.Text = "Permite establecer un intervalo en minutos para continuar recibiendo notificacion" +
    "es por WhatsApp, hasta que el usuario se entere de la notificación.";
            toolTipTitleItem40.Text = "RalleNia";
            superToolTip20.Items.Add(toolTipTitleItem39);
            superToolTip20.Items.Add(toolTipItem20);
            superToolTip20.Items.Add(toolTipSeparatorItem20);
            superToolTip20.Items.Add(toolTipTitleItem40);
            this.TiempoReenvioWhatsappSpinEdit.SuperTip = superToolTip20;
            this.TiempoReenvioWhatsappSpinEdit.TabIndex = 9;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup5,
            this.SMSlayoutControlGroup,
            this.layoutControlGroup4,
            this.WhatsapplayoutControlGroup});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(486, 811);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.GeneralLabel,
            this.UsuariolayoutControlItem});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(466, 86);
            this.layoutControlGroup1.Text = "General";
            // 
            // GeneralLabel
            // 
            this.GeneralLabel.AllowHotTrack = false;
            this.GeneralLabel.Location = new System.Drawing.Point(0, 0);
            this.GeneralLabel.Name = "GeneralLabel";
            this.GeneralLabel.Size = new System.Drawing.Size(442, 17);
            this.GeneralLabel.Text = "Info general";
            this.GeneralLabel.TextSize = new System.Drawing.Size(214, 13);
            // 
            // UsuariolayoutControlItem
            // 
            this.UsuariolayoutControlItem.Control = this.UsuarioTextEdit;
            this.UsuariolayoutControlItem.Location = new System.Drawing.Point(0, 17);
            this.UsuariolayoutControlItem.Name = "UsuariolayoutControlItem";
            this.UsuariolayoutControlItem.Size = new System.Drawing.Size(442, 24);
            this.UsuariolayoutControlItem.Text = "USUARIO:";
            this.UsuariolayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.UsuariolayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            this.UsuariolayoutControlItem.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 227);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(466, 141);
            this.layoutControlGroup2.Text = "Email";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.EmailCheckEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.TiempoEsperaEmailSpinEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem4.Text = "Tiempo de espera para envío:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(214, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ReenviarEmailCheckEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem5.Text = "Se reenviará email";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.TiempoReenvioEmailSpinEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem6.Text = "Intervalo de tiempo para reenvío:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(214, 13);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "Email";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 368);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(466, 141);
            this.layoutControlGroup5.Text = "Llamada";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.LlamadaCheckEdit;
            this.layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem11.Text = "layoutControlItem3";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.TiempoEsperaLlamadaSpinEdit;
            this.layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem12.CustomizationFormText = "Tiempo de espera para envío:";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem12.Text = "Tiempo de espera para llamar:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(214, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.RehacerLlamadaCheckEdit;
            this.layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem13.CustomizationFormText = "Se reenviará email";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem13.Text = "Se reenviará email";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.TiempoRehacerLlamadaSpinEdit;
            this.layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem14.CustomizationFormText = "Intervalo de tiempo para reenvío:";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem14.Text = "Intervalo de tiempo para llamar:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(214, 13);
            // 
            // SMSlayoutControlGroup
            // 
            this.SMSlayoutControlGroup.CustomizationFormText = "Email";
            this.SMSlayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18});
            this.SMSlayoutControlGroup.Location = new System.Drawing.Point(0, 509);
            this.SMSlayoutControlGroup.Name = "SMSlayoutControlGroup";
            this.SMSlayoutControlGroup.Size = new System.Drawing.Size(466, 141);
            this.SMSlayoutControlGroup.Text = "SMS";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.SmsCheckEdit;
            this.layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem15.Text = "layoutControlItem3";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.TiempoEsperaSmsSpinEdit;
            this.layoutControlItem16.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem16.CustomizationFormText = "Tiempo de espera para envío:";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem16.Text = "Tiempo de espera para envío:";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(214, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.ReenviarSmsCheckEdit;
            this.layoutControlItem17.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem17.CustomizationFormText = "Se reenviará email";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem17.Text = "Se reenviará email";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.TiempoReenvioSmsSpinEdit;
            this.layoutControlItem18.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem18.CustomizationFormText = "Intervalo de tiempo para reenvío:";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem18.Text = "Intervalo de tiempo para reenvío:";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(214, 13);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Email";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 86);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(466, 141);
            this.layoutControlGroup4.Text = "Notificacion Push (Movil)";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.NotificacionCheckEdit;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem7.Text = "layoutControlItem3";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.TiempoEsperaNotificacionSpinEdit;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem8.CustomizationFormText = "Tiempo de espera para envío:";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem8.Text = "Tiempo de espera para el envío (minutos):";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(214, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.ReenviarNotificacionCheckEdit;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem9.CustomizationFormText = "Se reenviará email";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem9.Text = "Se reenviará email";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.TiempoReenvioNotificacionSpinEdit;
            this.layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem10.CustomizationFormText = "Intervalo de tiempo para reenvío:";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem10.Text = "Intervalo de tiempo entre reenvío (minutos):";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(214, 13);
            // 
            // WhatsapplayoutControlGroup
            // 
            this.WhatsapplayoutControlGroup.CustomizationFormText = "Email";
            this.WhatsapplayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22});
            this.WhatsapplayoutControlGroup.Location = new System.Drawing.Point(0, 650);
            this.WhatsapplayoutControlGroup.Name = "WhatsapplayoutControlGroup";
            this.WhatsapplayoutControlGroup.Size = new System.Drawing.Size(466, 141);
            this.WhatsapplayoutControlGroup.Text = "Whatsapp";
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.WhatsappCheckEdit;
            this.layoutControlItem19.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem19.Text = "layoutControlItem3";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.TiempoEsperaWhatsappSpinEdit;
            this.layoutControlItem20.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem20.CustomizationFormText = "Tiempo de espera para envío:";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem20.Text = "Tiempo de espera para envío:";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(214, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.ReenviarWhatsappCheckEdit;
            this.layoutControlItem21.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem21.CustomizationFormText = "Se reenviará email";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem21.Text = "Se reenviará email";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.TiempoReenvioWhatsappSpinEdit;
            this.layoutControlItem22.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem22.CustomizationFormText = "Intervalo de tiempo para reenvío:";
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(442, 24);
            this.layoutControlItem22.Text = "Intervalo de tiempo para reenvío:";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(214, 13);
            // 
            // GeneralRibbonPage
            // 
            this.GeneralRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.GeneralPageGroup});
            this.GeneralRibbonPage.Name = "GeneralRibbonPage";
            this.GeneralRibbonPage.Text = "General";
            // 
            // GeneralPageGroup
            // 
            this.GeneralPageGroup.ItemLinks.Add(this.GuardarButtonItem);
            this.GeneralPageGroup.Name = "GeneralPageGroup";
            this.GeneralPageGroup.Text = "General";
            // 
            // GuardarButtonItem
            // 
            this.GuardarButtonItem.Caption = "Guardar";
            this.GuardarButtonItem.Id = 9;
            this.GuardarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("GuardarButtonItem.ImageOptions.Image")));
            this.GuardarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("GuardarButtonItem.ImageOptions.LargeImage")));
            this.GuardarButtonItem.Name = "GuardarButtonItem";
            this.GuardarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.GuardarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GuardarButtonItem_ItemClick);
            // 
            // xTMP320010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 599);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMP320010.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "xTMP320010";
            this.ProgramadorAutor = "Carlos Mendoza";
            this.Text = "Configuración de detalle de alarma";
            this.Load += new System.EventHandler(this.xTMP320010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UsuarioTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoEsperaEmailSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReenviarEmailCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoReenvioEmailSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoEsperaNotificacionSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReenviarNotificacionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoReenvioNotificacionSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LlamadaCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoEsperaLlamadaSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RehacerLlamadaCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoRehacerLlamadaSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoEsperaSmsSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReenviarSmsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoReenvioSmsSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WhatsappCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoEsperaWhatsappSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReenviarWhatsappCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TiempoReenvioWhatsappSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariolayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMSlayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WhatsapplayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.CheckEdit EmailCheckEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SpinEdit TiempoEsperaEmailSpinEdit;
        private DevExpress.XtraEditors.CheckEdit ReenviarEmailCheckEdit;
        private DevExpress.XtraEditors.SpinEdit TiempoReenvioEmailSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit NotificacionCheckEdit;
        private DevExpress.XtraEditors.SpinEdit TiempoEsperaNotificacionSpinEdit;
        private DevExpress.XtraEditors.CheckEdit ReenviarNotificacionCheckEdit;
        private DevExpress.XtraEditors.SpinEdit TiempoReenvioNotificacionSpinEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit LlamadaCheckEdit;
        private DevExpress.XtraEditors.SpinEdit TiempoEsperaLlamadaSpinEdit;
        private DevExpress.XtraEditors.CheckEdit RehacerLlamadaCheckEdit;
        private DevExpress.XtraEditors.SpinEdit TiempoRehacerLlamadaSpinEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.CheckEdit SmsCheckEdit;
        private DevExpress.XtraEditors.SpinEdit TiempoEsperaSmsSpinEdit;
        private DevExpress.XtraEditors.CheckEdit ReenviarSmsCheckEdit;
        private DevExpress.XtraEditors.SpinEdit TiempoReenvioSmsSpinEdit;
        private DevExpress.XtraLayout.LayoutControlGroup SMSlayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.CheckEdit WhatsappCheckEdit;
        private DevExpress.XtraEditors.SpinEdit TiempoEsperaWhatsappSpinEdit;
        private DevExpress.XtraEditors.CheckEdit ReenviarWhatsappCheckEdit;
        private DevExpress.XtraEditors.SpinEdit TiempoReenvioWhatsappSpinEdit;
        private DevExpress.XtraLayout.LayoutControlGroup WhatsapplayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraBars.Ribbon.RibbonPage GeneralRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup GeneralPageGroup;
        private DevExpress.XtraBars.BarButtonItem GuardarButtonItem;
        private DevExpress.XtraLayout.SimpleLabelItem GeneralLabel;
        private DevExpress.XtraEditors.TextEdit UsuarioTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem UsuariolayoutControlItem;
    }
}
