namespace TellMe.Forms
{
    partial class xTMP240010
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP240010));
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem55 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem55 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem55 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem56 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip31 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem57 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem56 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem56 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem58 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem59 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem57 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem57 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem60 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip33 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem61 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem58 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem58 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem62 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem63 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem59 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem59 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem64 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip35 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem65 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem60 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem60 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem66 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip36 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem67 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem61 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem61 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem68 = new DevExpress.Utils.ToolTipTitleItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.reglasAvanzadasWizardControl = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.elegirVariableWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.descripcionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.horaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.diaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.frecuenciaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.nombreTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.idVariableButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.EmailtextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Emailtext = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.configValoresWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.buildFiltersXtraUserControl1 = new LORVAVEX.MINETRA.WinForms.eBook.Controls.BuildFiltersXtraUserControl();
            this.columnasBookFieldsXtraUserControl = new LORVAVEX.MINETRA.WinForms.eBook.Controls.BookFieldsXtraUserControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.configReglaWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.compartirReglaToggleSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.activarReglaToggleSwitch = new DevExpress.XtraEditors.ToggleSwitch();
            this.nombreReglaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.descripcionReglaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.estatusReglaComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.nivelReglaComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.AsignarPorComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.NombreOpcionButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.OpcionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.DatoNombreLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ConfiguracionPantillaNotificacionWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.NewTemplatesimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.AyudaPlantillaButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.bookRelationXtraUserControl1 = new LORVAVEX.MINETRA.WinForms.eBook.Controls.BookRelationXtraUserControl();
            this.bookRelationXtraUserControl2 = new LORVAVEX.MINETRA.WinForms.eBook.Controls.BookRelationXtraUserControl();
            this.selectBookXtraUserControl1 = new LORVAVEX.MINETRA.WinForms.eBook.Controls.SelectBookXtraUserControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.SharecheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ActiveCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reglasAvanzadasWizardControl)).BeginInit();
            this.reglasAvanzadasWizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).BeginInit();
            this.layoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.completionWizardPage.SuspendLayout();
            this.elegirVariableWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.descripcionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.horaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frecuenciaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nombreTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idVariableButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailtextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Emailtext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            this.configValoresWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            this.configReglaWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.compartirReglaToggleSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activarReglaToggleSwitch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nombreReglaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descripcionReglaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.estatusReglaComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nivelReglaComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AsignarPorComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NombreOpcionButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatoNombreLayoutItem)).BeginInit();
            this.ConfiguracionPantillaNotificacionWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
            this.layoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AyudaPlantillaButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SharecheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActiveCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // RibbonControl
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(838, 58);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // ClientPanel
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Size = new System.Drawing.Size(838, 517);
            // GeneralSmallImageCollection
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // layoutControl1
            this.layoutControl1.Controls.Add(this.reglasAvanzadasWizardControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(838, 517);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // reglasAvanzadasWizardControl
            this.reglasAvanzadasWizardControl.Controls.Add(this.welcomeWizardPage);
            this.reglasAvanzadasWizardControl.Controls.Add(this.completionWizardPage);
            this.reglasAvanzadasWizardControl.Controls.Add(this.elegirVariableWizardPage);
            this.reglasAvanzadasWizardControl.Controls.Add(this.configValoresWizardPage);
            this.reglasAvanzadasWizardControl.Controls.Add(this.configReglaWizardPage);
            this.reglasAvanzadasWizardControl.Controls.Add(this.ConfiguracionPantillaNotificacionWizardPage);
            this.reglasAvanzadasWizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reglasAvanzadasWizardControl.ImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.reglasAvanzadasWizardControl.Name = "reglasAvanzadasWizardControl";
            this.reglasAvanzadasWizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage,
            this.elegirVariableWizardPage,
            this.configReglaWizardPage,
            this.configValoresWizardPage,
            this.ConfiguracionPantillaNotificacionWizardPage,
            this.completionWizardPage});
            this.reglasAvanzadasWizardControl.Size = new System.Drawing.Size(814, 493);
            this.reglasAvanzadasWizardControl.Text = "Configuración de Reglas";
            this.reglasAvanzadasWizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.reglasAvanzadasWizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.reglasAvanzadasWizardControl_FinishClick);
            this.reglasAvanzadasWizardControl.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.reglasAvanzadasWizardControl_NextClick);
            // welcomeWizardPage
            this.welcomeWizardPage.Controls.Add(this.layoutControl4);
            this.welcomeWizardPage.IntroductionText = "";
            this.welcomeWizardPage.Name = "welcomeWizardPage";
            this.welcomeWizardPage.ProceedText = "Haga clic en \"Siguiente\" para continuar con el asistente.";
            this.welcomeWizardPage.Size = new System.Drawing.Size(754, 326);
            this.welcomeWizardPage.Text = "Bienvenido al asistente de configuración de reglas";
            // layoutControl4
            this.layoutControl4.Controls.Add(this.labelControl2);
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Location = new System.Drawing.Point(0, 0);
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Size = new System.Drawing.Size(754, 326);
            this.layoutControl4.TabIndex = 0;
            this.layoutControl4.Text = "layoutControl4";
            // labelControl2
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelControl2.LineStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            this.labelControl2.LineVisible = true;
            this.labelControl2.Location = new System.Drawing.Point(12, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(730, 52);
            this.labelControl2.StyleController = this.layoutControl4;
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = resources.GetString("labelControl2.Text");
            // layoutControlGroup4
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(754, 326);
            this.layoutControlGroup4.TextVisible = false;
            // layoutControlItem10
            this.layoutControlItem10.Control = this.labelControl2;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(734, 306);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // completionWizardPage
            this.completionWizardPage.Controls.Add(this.labelControl1);
            this.completionWizardPage.Name = "completionWizardPage";
            this.completionWizardPage.Size = new System.Drawing.Size(754, 326);
            this.completionWizardPage.Text = "Proceso completado satisfactoriamente.";
            // labelControl1
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.labelControl1.LineStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(4, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(657, 52);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // elegirVariableWizardPage
            this.elegirVariableWizardPage.Controls.Add(this.layoutControl2);
            this.elegirVariableWizardPage.DescriptionText = "Es importante llenar todos los campos correctamente.";
            this.elegirVariableWizardPage.Name = "elegirVariableWizardPage";
            this.elegirVariableWizardPage.Size = new System.Drawing.Size(754, 326);
            this.elegirVariableWizardPage.Text = "Variable";
            this.elegirVariableWizardPage.PageCommit += new System.EventHandler(this.elegirVariableWizardPage_PageCommit);
            this.elegirVariableWizardPage.PageInit += new System.EventHandler(this.elegirVariableWizardPage_PageInit);
            // layoutControl2
            this.layoutControl2.Controls.Add(this.descripcionTextEdit);
            this.layoutControl2.Controls.Add(this.horaTextEdit);
            this.layoutControl2.Controls.Add(this.diaTextEdit);
            this.layoutControl2.Controls.Add(this.frecuenciaTextEdit);
            this.layoutControl2.Controls.Add(this.nombreTextEdit);
            this.layoutControl2.Controls.Add(this.idVariableButtonEdit);
            this.layoutControl2.Controls.Add(this.EmailtextEdit);
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.Emailtext});
            this.layoutControl2.Location = new System.Drawing.Point(0, 0);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Size = new System.Drawing.Size(754, 326);
            this.layoutControl2.TabIndex = 0;
            this.layoutControl2.Text = "layoutControl1";
            // descripcionTextEdit
            this.descripcionTextEdit.Location = new System.Drawing.Point(176, 77);
            this.descripcionTextEdit.MenuManager = this.RibbonControl;
            this.descripcionTextEdit.Name = "descripcionTextEdit";
            this.descripcionTextEdit.Properties.ReadOnly = true;
            this.descripcionTextEdit.Size = new System.Drawing.Size(566, 20);
            this.descripcionTextEdit.StyleController = this.layoutControl2;
            this.descripcionTextEdit.TabIndex = 18;
            // horaTextEdit
            this.horaTextEdit.Location = new System.Drawing.Point(176, 149);
            this.horaTextEdit.MenuManager = this.RibbonControl;
            this.horaTextEdit.Name = "horaTextEdit";
            this.horaTextEdit.Properties.Mask.EditMask = "t";
            this.horaTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.horaTextEdit.Properties.ReadOnly = true;
            this.horaTextEdit.Size = new System.Drawing.Size(566, 20);
            this.horaTextEdit.StyleController = this.layoutControl2;
            this.horaTextEdit.TabIndex = 17;
            // diaTextEdit
            this.diaTextEdit.Location = new System.Drawing.Point(176, 125);
            this.diaTextEdit.MenuManager = this.RibbonControl;
            this.diaTextEdit.Name = "diaTextEdit";
            this.diaTextEdit.Properties.ReadOnly = true;
            this.diaTextEdit.Size = new System.Drawing.Size(566, 20);
            this.diaTextEdit.StyleController = this.layoutControl2;
            this.diaTextEdit.TabIndex = 16;
            // frecuenciaTextEdit
            this.frecuenciaTextEdit.Location = new System.Drawing.Point(176, 101);
            this.frecuenciaTextEdit.MenuManager = this.RibbonControl;
            this.frecuenciaTextEdit.Name = "frecuenciaTextEdit";
            this.frecuenciaTextEdit.Properties.ReadOnly = true;
            this.frecuenciaTextEdit.Size = new System.Drawing.Size(566, 20);
            this.frecuenciaTextEdit.StyleController = this.layoutControl2;
            this.frecuenciaTextEdit.TabIndex = 15;
            // nombreTextEdit
            this.nombreTextEdit.Location = new System.Drawing.Point(176, 53);
            this.nombreTextEdit.MenuManager = this.RibbonControl;
            this.nombreTextEdit.Name = "nombreTextEdit";
            this.nombreTextEdit.Properties.AllowFocused = false;
            this.nombreTextEdit.Properties.ReadOnly = true;
            this.nombreTextEdit.Size = new System.Drawing.Size(566, 20);
            this.nombreTextEdit.StyleController = this.layoutControl2;
            this.nombreTextEdit.TabIndex = 14;
            // idVariableButtonEdit
            this.idVariableButtonEdit.Location = new System.Drawing.Point(176, 29);
            this.idVariableButtonEdit.MenuManager = this.RibbonControl;
            this.idVariableButtonEdit.Name = "idVariableButtonEdit";
            this.idVariableButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.idVariableButtonEdit.Properties.Mask.BeepOnError = true;
            this.idVariableButtonEdit.Properties.Mask.EditMask = "d";
            this.idVariableButtonEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.idVariableButtonEdit.Size = new System.Drawing.Size(566, 20);
            this.idVariableButtonEdit.StyleController = this.layoutControl2;
            this.idVariableButtonEdit.TabIndex = 10;
            this.idVariableButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.idVariableButtonEdit_ButtonClick);
            this.idVariableButtonEdit.TextChanged += new System.EventHandler(this.idVariableButtonEdit_TextChanged);
            this.idVariableButtonEdit.DoubleClick += new System.EventHandler(this.idVariableButtonEdit_DoubleClick);
            this.idVariableButtonEdit.Enter += new System.EventHandler(this.idVariableButtonEdit_Enter);
            this.idVariableButtonEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.idVariableButtonEdit_KeyDown);
            // EmailtextEdit
            this.EmailtextEdit.Location = new System.Drawing.Point(132, 83);
            this.EmailtextEdit.Name = "EmailtextEdit";
            this.EmailtextEdit.Size = new System.Drawing.Size(454, 20);
            this.EmailtextEdit.StyleController = this.layoutControl2;
            this.EmailtextEdit.TabIndex = 9;
            // Emailtext
            this.Emailtext.Control = this.EmailtextEdit;
            this.Emailtext.Location = new System.Drawing.Point(0, 71);
            this.Emailtext.Name = "Emailtext";
            this.Emailtext.Size = new System.Drawing.Size(578, 24);
            this.Emailtext.Text = "Email del Administrador :";
            this.Emailtext.TextSize = new System.Drawing.Size(117, 13);
            // layoutControlGroup2
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem2,
            this.layoutControlItem6,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.simpleLabelItem1});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(754, 326);
            this.layoutControlGroup2.TextVisible = false;
            // layoutControlItem1
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem1.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem1.Control = this.idVariableButtonEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem1.Text = "ID Variable:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(161, 13);
            // emptySpaceItem2
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 161);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(734, 145);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // layoutControlItem6
            this.layoutControlItem6.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem6.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem6.Control = this.nombreTextEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem6.Text = "Nombre:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(161, 13);
            // layoutControlItem11
            this.layoutControlItem11.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem11.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem11.Control = this.frecuenciaTextEdit;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 89);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem11.Text = "Frecuencia de actualización: ";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(161, 13);
            // layoutControlItem12
            this.layoutControlItem12.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem12.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem12.Control = this.diaTextEdit;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 113);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem12.Text = "Dia:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(161, 13);
            // layoutControlItem13
            this.layoutControlItem13.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem13.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem13.Control = this.horaTextEdit;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 137);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem13.Text = "Hora:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(161, 13);
            // layoutControlItem14
            this.layoutControlItem14.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem14.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem14.Control = this.descripcionTextEdit;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 65);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem14.Text = "Descripción:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(161, 13);
            // simpleLabelItem1
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.CustomizationFormText = "Paso 1: Como primer paso seleccione una variable.";
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(734, 17);
            this.simpleLabelItem1.Text = "Paso 1: Como primer paso seleccione una variable.";
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(243, 13);
            // configValoresWizardPage
            this.configValoresWizardPage.Controls.Add(this.layoutControl3);
            this.configValoresWizardPage.DescriptionText = "Es importante llenar todos los campos correctamente.";
            this.configValoresWizardPage.Name = "configValoresWizardPage";
            this.configValoresWizardPage.Size = new System.Drawing.Size(754, 326);
            this.configValoresWizardPage.Text = "Configuración de condiciones";
            // layoutControl3
            this.layoutControl3.Controls.Add(this.buildFiltersXtraUserControl1);
            this.layoutControl3.Controls.Add(this.columnasBookFieldsXtraUserControl);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(754, 326);
            this.layoutControl3.TabIndex = 0;
            this.layoutControl3.Text = "layoutControl2";
            // buildFiltersXtraUserControl1
            this.buildFiltersXtraUserControl1.Location = new System.Drawing.Point(214, 12);
            this.buildFiltersXtraUserControl1.Name = "buildFiltersXtraUserControl1";
            this.buildFiltersXtraUserControl1.Size = new System.Drawing.Size(528, 302);
            this.buildFiltersXtraUserControl1.TabIndex = 13;
            // columnasBookFieldsXtraUserControl
            this.columnasBookFieldsXtraUserControl.Book = null;
            this.columnasBookFieldsXtraUserControl.BookId = 0;
            this.columnasBookFieldsXtraUserControl.EnableCheck = false;
            this.columnasBookFieldsXtraUserControl.Fields = null;
            this.columnasBookFieldsXtraUserControl.isMasterBook = false;
            this.columnasBookFieldsXtraUserControl.Location = new System.Drawing.Point(12, 12);
            this.columnasBookFieldsXtraUserControl.Name = "columnasBookFieldsXtraUserControl";
            this.columnasBookFieldsXtraUserControl.Size = new System.Drawing.Size(198, 302);
            this.columnasBookFieldsXtraUserControl.TabIndex = 12;
            // layoutControlGroup3
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem19});
            this.layoutControlGroup3.Name = "layoutControlGroup2";
            this.layoutControlGroup3.Size = new System.Drawing.Size(754, 326);
            this.layoutControlGroup3.TextVisible = false;
            // layoutControlItem3
            this.layoutControlItem3.Control = this.columnasBookFieldsXtraUserControl;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(202, 306);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // layoutControlItem19
            this.layoutControlItem19.Control = this.buildFiltersXtraUserControl1;
            this.layoutControlItem19.Location = new System.Drawing.Point(202, 0);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(532, 306);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // configReglaWizardPage
            this.configReglaWizardPage.Controls.Add(this.layoutControl5);
            this.configReglaWizardPage.Name = "configReglaWizardPage";
            this.configReglaWizardPage.Size = new System.Drawing.Size(754, 326);
            this.configReglaWizardPage.Text = "Configuración de la Regla";
            // layoutControl5
            this.layoutControl5.Controls.Add(this.labelControl5);
            this.layoutControl5.Controls.Add(this.compartirReglaToggleSwitch);
            this.layoutControl5.Controls.Add(this.activarReglaToggleSwitch);
            this.layoutControl5.Controls.Add(this.nombreReglaTextEdit);
            this.layoutControl5.Controls.Add(this.descripcionReglaTextEdit);
            this.layoutControl5.Controls.Add(this.estatusReglaComboBoxEdit);
            this.layoutControl5.Controls.Add(this.nivelReglaComboBoxEdit);
            this.layoutControl5.Controls.Add(this.AsignarPorComboBoxEdit);
            this.layoutControl5.Controls.Add(this.NombreOpcionButtonEdit);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.OpcionLayoutControlItem});
            this.layoutControl5.Location = new System.Drawing.Point(0, 0);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Size = new System.Drawing.Size(754, 326);
            this.layoutControl5.TabIndex = 0;
            this.layoutControl5.Text = "layoutControl3";
            // labelControl5
            this.labelControl5.Location = new System.Drawing.Point(12, 12);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(624, 13);
            this.labelControl5.StyleController = this.layoutControl5;
            this.labelControl5.TabIndex = 20;
            this.labelControl5.Text = "Paso 2: Lo siguiente es la configuración general de la Regla, llene los campos sol" +
    "icitados y presione el botón “Siguiente” al finalizar.";
            // compartirReglaToggleSwitch
            this.compartirReglaToggleSwitch.Location = new System.Drawing.Point(361, 183);
            this.compartirReglaToggleSwitch.MenuManager = this.RibbonControl;
            this.compartirReglaToggleSwitch.Name = "compartirReglaToggleSwitch";
            this.compartirReglaToggleSwitch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.compartirReglaToggleSwitch.Properties.Appearance.Options.UseFont = true;
            this.compartirReglaToggleSwitch.Properties.OffText = "No Compartir";
            this.compartirReglaToggleSwitch.Properties.OnText = "Compartir";
            this.compartirReglaToggleSwitch.Size = new System.Drawing.Size(381, 18);
            this.compartirReglaToggleSwitch.StyleController = this.layoutControl5;
            this.compartirReglaToggleSwitch.TabIndex = 19;
            // activarReglaToggleSwitch
            this.activarReglaToggleSwitch.Location = new System.Drawing.Point(12, 183);
            this.activarReglaToggleSwitch.MenuManager = this.RibbonControl;
            this.activarReglaToggleSwitch.Name = "activarReglaToggleSwitch";
            this.activarReglaToggleSwitch.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.activarReglaToggleSwitch.Properties.Appearance.Options.UseFont = true;
            this.activarReglaToggleSwitch.Properties.OffText = "Desactivada";
            this.activarReglaToggleSwitch.Properties.OnText = "Activada";
            this.activarReglaToggleSwitch.Size = new System.Drawing.Size(345, 18);
            this.activarReglaToggleSwitch.StyleController = this.layoutControl5;
            this.activarReglaToggleSwitch.TabIndex = 18;
            // nombreReglaTextEdit
            this.nombreReglaTextEdit.Location = new System.Drawing.Point(97, 74);
            this.nombreReglaTextEdit.MenuManager = this.RibbonControl;
            this.nombreReglaTextEdit.Name = "nombreReglaTextEdit";
            this.nombreReglaTextEdit.Size = new System.Drawing.Size(645, 20);
            this.nombreReglaTextEdit.StyleController = this.layoutControl5;
            this.nombreReglaTextEdit.TabIndex = 4;
            // descripcionReglaTextEdit
            this.descripcionReglaTextEdit.Location = new System.Drawing.Point(97, 98);
            this.descripcionReglaTextEdit.Name = "descripcionReglaTextEdit";
            this.descripcionReglaTextEdit.Size = new System.Drawing.Size(645, 20);
            this.descripcionReglaTextEdit.StyleController = this.layoutControl5;
            toolTipTitleItem55.Text = "Descripción";
            toolTipItem55.LeftIndent = 6;
            toolTipItem55.Text = "Descripción adicion de la regla, que describe el objetivo de la misma.";
            toolTipTitleItem56.LeftIndent = 6;
            toolTipTitleItem56.Text = "RalleNia";
            superToolTip30.Items.Add(toolTipTitleItem55);
            superToolTip30.Items.Add(toolTipItem55);
            superToolTip30.Items.Add(toolTipSeparatorItem55);
            superToolTip30.Items.Add(toolTipTitleItem56);
            this.descripcionReglaTextEdit.SuperTip = superToolTip30;
            this.descripcionReglaTextEdit.TabIndex = 9;
            // estatusReglaComboBoxEdit
            this.estatusReglaComboBoxEdit.Location = new System.Drawing.Point(97, 122);
            this.estatusReglaComboBoxEdit.Name = "estatusReglaComboBoxEdit";
            this.estatusReglaComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.estatusReglaComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.estatusReglaComboBoxEdit.Size = new System.Drawing.Size(645, 20);
            this.estatusReglaComboBoxEdit.StyleController = this.layoutControl5;
            toolTipTitleItem57.Text = "Estatus";
            toolTipItem56.LeftIndent = 6;
            toolTipItem56.Text = "Bandera que indica con un color el nivel de importancia de la regla";
            toolTipTitleItem58.LeftIndent = 6;
            toolTipTitleItem58.Text = "RalleNia";
            superToolTip31.Items.Add(toolTipTitleItem57);
            superToolTip31.Items.Add(toolTipItem56);
            superToolTip31.Items.Add(toolTipSeparatorItem56);
            superToolTip31.Items.Add(toolTipTitleItem58);
            this.estatusReglaComboBoxEdit.SuperTip = superToolTip31;
            this.estatusReglaComboBoxEdit.TabIndex = 16;
            // nivelReglaComboBoxEdit
            this.nivelReglaComboBoxEdit.Location = new System.Drawing.Point(97, 146);
            this.nivelReglaComboBoxEdit.Name = "nivelReglaComboBoxEdit";
            this.nivelReglaComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.nivelReglaComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.nivelReglaComboBoxEdit.Size = new System.Drawing.Size(645, 20);
            this.nivelReglaComboBoxEdit.StyleController = this.layoutControl5;
            toolTipTitleItem59.Text = "Nivel";
            toolTipItem57.LeftIndent = 6;
            toolTipItem57.Text = "Bandera que indica el nivel de importancia del Estatus";
            toolTipTitleItem60.LeftIndent = 6;
            toolTipTitleItem60.Text = "RalleNia";
            superToolTip32.Items.Add(toolTipTitleItem59);
            superToolTip32.Items.Add(toolTipItem57);
            superToolTip32.Items.Add(toolTipSeparatorItem57);
            superToolTip32.Items.Add(toolTipTitleItem60);
            this.nivelReglaComboBoxEdit.SuperTip = superToolTip32;
            this.nivelReglaComboBoxEdit.TabIndex = 17;
            // AsignarPorComboBoxEdit
            this.AsignarPorComboBoxEdit.Location = new System.Drawing.Point(101, 50);
            this.AsignarPorComboBoxEdit.Name = "AsignarPorComboBoxEdit";
            this.AsignarPorComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AsignarPorComboBoxEdit.Properties.Items.AddRange(new object[] {
            "Usuario",
            "Puesto",
            "Grupo"});
            this.AsignarPorComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.AsignarPorComboBoxEdit.Size = new System.Drawing.Size(641, 20);
            this.AsignarPorComboBoxEdit.StyleController = this.layoutControl5;
            toolTipTitleItem61.Text = "Opciones de asignación.";
            toolTipItem58.Text = "Seleccione entre usuarios, grupos y puestos a asignar a la regla en configuración" +
    ", solo puede elegir una opción.";
            toolTipTitleItem62.Text = "RalleNia";
            superToolTip33.Items.Add(toolTipTitleItem61);
            superToolTip33.Items.Add(toolTipItem58);
            superToolTip33.Items.Add(toolTipSeparatorItem58);
            superToolTip33.Items.Add(toolTipTitleItem62);
            this.AsignarPorComboBoxEdit.SuperTip = superToolTip33;
            this.AsignarPorComboBoxEdit.TabIndex = 20;
            this.AsignarPorComboBoxEdit.TextChanged += new System.EventHandler(this.AsignacionPorComboBoxEdit_TextChanged);
            // NombreOpcionButtonEdit
            this.NombreOpcionButtonEdit.Location = new System.Drawing.Point(97, 50);
            this.NombreOpcionButtonEdit.Name = "NombreOpcionButtonEdit";
            this.NombreOpcionButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.NombreOpcionButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.NombreOpcionButtonEdit.Size = new System.Drawing.Size(645, 20);
            this.NombreOpcionButtonEdit.StyleController = this.layoutControl5;
            toolTipTitleItem63.Text = "Nombre";
            toolTipItem59.Text = "En base la asignación seleccionada desplegara una ayuda con los datos de usuarios" +
    ", grupos o puestos segun sea el caso.";
            toolTipTitleItem64.Text = "RalleNia";
            superToolTip34.Items.Add(toolTipTitleItem63);
            superToolTip34.Items.Add(toolTipItem59);
            superToolTip34.Items.Add(toolTipSeparatorItem59);
            superToolTip34.Items.Add(toolTipTitleItem64);
            this.NombreOpcionButtonEdit.SuperTip = superToolTip34;
            this.NombreOpcionButtonEdit.TabIndex = 19;
            this.NombreOpcionButtonEdit.Visible = false;
            this.NombreOpcionButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.NombreButtonEdit_ButtonClick);
            // layoutControlGroup5
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.emptySpaceItem4,
            this.emptySpaceItem7,
            this.emptySpaceItem8,
            this.layoutControlItem23,
            this.DatoNombreLayoutItem});
            this.layoutControlGroup5.Name = "layoutControlGroup3";
            this.layoutControlGroup5.Size = new System.Drawing.Size(754, 326);
            this.layoutControlGroup5.TextVisible = false;
            // layoutControlItem2
            this.layoutControlItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem2.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem2.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem2.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem2.Control = this.nombreReglaTextEdit;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem2.Text = "Nombre Regla:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(82, 13);
            // layoutControlItem7
            this.layoutControlItem7.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem7.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem7.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem7.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem7.Control = this.descripcionReglaTextEdit;
            this.layoutControlItem7.CustomizationFormText = "Descripción: ";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 86);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem7.Text = "Descripción: ";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(82, 13);
            // layoutControlItem9
            this.layoutControlItem9.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem9.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem9.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem9.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem9.Control = this.estatusReglaComboBoxEdit;
            this.layoutControlItem9.CustomizationFormText = "Estatus: ";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 110);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem9.Text = "Estatus: ";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(82, 13);
            // layoutControlItem20
            this.layoutControlItem20.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem20.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem20.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem20.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem20.Control = this.nivelReglaComboBoxEdit;
            this.layoutControlItem20.CustomizationFormText = "Nivel:";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 134);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem20.Text = "Nivel:";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(82, 13);
            // layoutControlItem21
            this.layoutControlItem21.Control = this.activarReglaToggleSwitch;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 171);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(349, 22);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // layoutControlItem22
            this.layoutControlItem22.Control = this.compartirReglaToggleSwitch;
            this.layoutControlItem22.Location = new System.Drawing.Point(349, 171);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(385, 22);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // emptySpaceItem4
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 193);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(734, 113);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // emptySpaceItem7
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 17);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(734, 21);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // emptySpaceItem8
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 158);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(734, 13);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // layoutControlItem23
            this.layoutControlItem23.Control = this.labelControl5;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(734, 17);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // OpcionLayoutControlItem
            this.OpcionLayoutControlItem.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.OpcionLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.OpcionLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this.OpcionLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.OpcionLayoutControlItem.Control = this.AsignarPorComboBoxEdit;
            this.OpcionLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.OpcionLayoutControlItem.CustomizationFormText = "Asignación por:";
            this.OpcionLayoutControlItem.Location = new System.Drawing.Point(0, 38);
            this.OpcionLayoutControlItem.Name = "OpcionLayoutControlItem";
            this.OpcionLayoutControlItem.Size = new System.Drawing.Size(734, 24);
            this.OpcionLayoutControlItem.Text = "Asignación por:";
            this.OpcionLayoutControlItem.TextSize = new System.Drawing.Size(86, 13);
            this.OpcionLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // DatoNombreLayoutItem
            this.DatoNombreLayoutItem.AppearanceItemCaption.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.DatoNombreLayoutItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.DatoNombreLayoutItem.AppearanceItemCaption.Options.UseFont = true;
            this.DatoNombreLayoutItem.AppearanceItemCaption.Options.UseForeColor = true;
            this.DatoNombreLayoutItem.Control = this.NombreOpcionButtonEdit;
            this.DatoNombreLayoutItem.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.DatoNombreLayoutItem.CustomizationFormText = "Nombre:";
            this.DatoNombreLayoutItem.Location = new System.Drawing.Point(0, 38);
            this.DatoNombreLayoutItem.Name = "DatoNombreLayoutItem";
            this.DatoNombreLayoutItem.Size = new System.Drawing.Size(734, 24);
            this.DatoNombreLayoutItem.Text = "Nombre:";
            this.DatoNombreLayoutItem.TextSize = new System.Drawing.Size(82, 13);
            this.DatoNombreLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // ConfiguracionPantillaNotificacionWizardPage
            this.ConfiguracionPantillaNotificacionWizardPage.Controls.Add(this.layoutControl6);
            this.ConfiguracionPantillaNotificacionWizardPage.Name = "ConfiguracionPantillaNotificacionWizardPage";
            this.ConfiguracionPantillaNotificacionWizardPage.Size = new System.Drawing.Size(754, 326);
            this.ConfiguracionPantillaNotificacionWizardPage.Text = "Configuración de plantilla de notificación";
            // layoutControl6
            this.layoutControl6.Controls.Add(this.labelControl4);
            this.layoutControl6.Controls.Add(this.NewTemplatesimpleButton);
            this.layoutControl6.Controls.Add(this.AyudaPlantillaButtonEdit);
            this.layoutControl6.Controls.Add(this.labelControl3);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Location = new System.Drawing.Point(0, 0);
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.Root = this.Root;
            this.layoutControl6.Size = new System.Drawing.Size(754, 326);
            this.layoutControl6.TabIndex = 0;
            this.layoutControl6.Text = "layoutControl6";
            // labelControl4
            this.labelControl4.Location = new System.Drawing.Point(12, 292);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(494, 13);
            this.labelControl4.StyleController = this.layoutControl6;
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "Adicionalmente, se le permite crear una nueva plantilla precionando sobre el sigu" +
    "iente boton de Nuevo.";
            // NewTemplatesimpleButton
            this.NewTemplatesimpleButton.Location = new System.Drawing.Point(619, 292);
            this.NewTemplatesimpleButton.Name = "NewTemplatesimpleButton";
            this.NewTemplatesimpleButton.Size = new System.Drawing.Size(123, 22);
            this.NewTemplatesimpleButton.StyleController = this.layoutControl6;
            toolTipTitleItem65.Text = "Nueva Plantilla";
            toolTipItem60.Text = "Despliega la ventana de creacion de Plantillas de notificación.";
            toolTipTitleItem66.Text = "RalleNia";
            superToolTip35.Items.Add(toolTipTitleItem65);
            superToolTip35.Items.Add(toolTipItem60);
            superToolTip35.Items.Add(toolTipSeparatorItem60);
            superToolTip35.Items.Add(toolTipTitleItem66);
            this.NewTemplatesimpleButton.SuperTip = superToolTip35;
            this.NewTemplatesimpleButton.TabIndex = 9;
            this.NewTemplatesimpleButton.Text = "Nueva Plantilla";
            this.NewTemplatesimpleButton.Click += new System.EventHandler(this.NewTemplatesimpleButton_Click);
            // AyudaPlantillaButtonEdit
            this.AyudaPlantillaButtonEdit.Location = new System.Drawing.Point(139, 42);
            this.AyudaPlantillaButtonEdit.MenuManager = this.RibbonControl;
            this.AyudaPlantillaButtonEdit.Name = "AyudaPlantillaButtonEdit";
            this.AyudaPlantillaButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.AyudaPlantillaButtonEdit.Properties.Mask.EditMask = "d";
            this.AyudaPlantillaButtonEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.AyudaPlantillaButtonEdit.Size = new System.Drawing.Size(603, 20);
            this.AyudaPlantillaButtonEdit.StyleController = this.layoutControl6;
            this.AyudaPlantillaButtonEdit.TabIndex = 8;
            this.AyudaPlantillaButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.AyudaPlantillaButtonEdit_ButtonClick);
            this.AyudaPlantillaButtonEdit.DoubleClick += new System.EventHandler(this.AyudaPlantillaButtonEdit_DoubleClick);
            // labelControl3
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.Location = new System.Drawing.Point(12, 12);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(730, 26);
            this.labelControl3.StyleController = this.layoutControl6;
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = resources.GetString("labelControl3.Text");
            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem17,
            this.layoutControlItem5,
            this.layoutControlItem15,
            this.emptySpaceItem3,
            this.emptySpaceItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(754, 326);
            this.Root.TextVisible = false;
            // layoutControlItem4
            this.layoutControlItem4.Control = this.labelControl3;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(734, 30);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // layoutControlItem17
            this.layoutControlItem17.Control = this.AyudaPlantillaButtonEdit;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem17.Text = "Id Plantilla de Notificación";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(122, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // layoutControlItem5
            this.layoutControlItem5.Control = this.NewTemplatesimpleButton;
            this.layoutControlItem5.Location = new System.Drawing.Point(607, 280);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(127, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // layoutControlItem15
            this.layoutControlItem15.Control = this.labelControl4;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 280);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(498, 26);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // emptySpaceItem3
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(498, 280);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(109, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // emptySpaceItem5
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 54);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(734, 226);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // layoutControlGroup1
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(838, 517);
            this.layoutControlGroup1.TextVisible = false;
            // layoutControlItem8
            this.layoutControlItem8.Control = this.reglasAvanzadasWizardControl;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(818, 497);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // bookRelationXtraUserControl1
            this.bookRelationXtraUserControl1.ComplementaryBookId = 0;
            this.bookRelationXtraUserControl1.ComplementaryBookInfo = null;
            this.bookRelationXtraUserControl1.dtMasterBookRelations = null;
            this.bookRelationXtraUserControl1.Location = new System.Drawing.Point(0, 0);
            this.bookRelationXtraUserControl1.MasterBookId = 0;
            this.bookRelationXtraUserControl1.MasterBookInfo = null;
            this.bookRelationXtraUserControl1.Name = "bookRelationXtraUserControl1";
            this.bookRelationXtraUserControl1.Size = new System.Drawing.Size(680, 48);
            this.bookRelationXtraUserControl1.TabIndex = 0;
            // bookRelationXtraUserControl2
            this.bookRelationXtraUserControl2.ComplementaryBookId = 0;
            this.bookRelationXtraUserControl2.ComplementaryBookInfo = null;
            this.bookRelationXtraUserControl2.dtMasterBookRelations = null;
            this.bookRelationXtraUserControl2.Location = new System.Drawing.Point(0, 0);
            this.bookRelationXtraUserControl2.MasterBookId = 0;
            this.bookRelationXtraUserControl2.MasterBookInfo = null;
            this.bookRelationXtraUserControl2.Name = "bookRelationXtraUserControl2";
            this.bookRelationXtraUserControl2.Size = new System.Drawing.Size(680, 48);
            this.bookRelationXtraUserControl2.TabIndex = 0;
            // selectBookXtraUserControl1
            this.selectBookXtraUserControl1.Location = new System.Drawing.Point(0, 0);
            this.selectBookXtraUserControl1.Name = "selectBookXtraUserControl1";
            this.selectBookXtraUserControl1.OriginalDatatable = null;
            this.selectBookXtraUserControl1.Size = new System.Drawing.Size(292, 324);
            this.selectBookXtraUserControl1.TabIndex = 11;
            // dxErrorProvider1
            this.dxErrorProvider1.ContainerControl = this;
            // SharecheckEdit
            this.SharecheckEdit.Location = new System.Drawing.Point(356, 220);
            this.SharecheckEdit.Name = "SharecheckEdit";
            this.SharecheckEdit.Properties.Caption = "Compartir";
            this.SharecheckEdit.Size = new System.Drawing.Size(383, 19);
            this.SharecheckEdit.TabIndex = 18;
            // ActiveCheckEdit
            this.ActiveCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ActiveCheckEdit.Location = new System.Drawing.Point(34, 220);
            this.ActiveCheckEdit.Name = "ActiveCheckEdit";
            this.ActiveCheckEdit.Properties.Caption = "Activar";
            this.ActiveCheckEdit.Size = new System.Drawing.Size(318, 19);
            toolTipTitleItem67.Text = "Activar";
            toolTipItem61.LeftIndent = 6;
            toolTipItem61.Text = "Indica si la Regla se encuentra activa.\r\nAl estar desactivada no se recibirá notificaciones" +
    " al cumplirse dicha regla. ";
            toolTipTitleItem68.LeftIndent = 6;
            toolTipTitleItem68.Text = "RalleNia";
            superToolTip36.Items.Add(toolTipTitleItem67);
            superToolTip36.Items.Add(toolTipItem61);
            superToolTip36.Items.Add(toolTipSeparatorItem61);
            superToolTip36.Items.Add(toolTipTitleItem68);
            this.ActiveCheckEdit.SuperTip = superToolTip36;
            this.ActiveCheckEdit.TabIndex = 14;
            // xTMP240010
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 599);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMP240010.IconOptions.Icon")));
            this.Name = "xTMP240010";
            this.Text = "Asistente de configuración de reglas";
            this.Load += new System.EventHandler(this.xTMP210010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reglasAvanzadasWizardControl)).EndInit();
            this.reglasAvanzadasWizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl4)).EndInit();
            this.layoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.completionWizardPage.ResumeLayout(false);
            this.completionWizardPage.PerformLayout();
            this.elegirVariableWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.descripcionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.horaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frecuenciaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nombreTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idVariableButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailtextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Emailtext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            this.configValoresWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            this.configReglaWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.compartirReglaToggleSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activarReglaToggleSwitch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nombreReglaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descripcionReglaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.estatusReglaComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nivelReglaComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AsignarPorComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NombreOpcionButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatoNombreLayoutItem)).EndInit();
            this.ConfiguracionPantillaNotificacionWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).EndInit();
            this.layoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AyudaPlantillaButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SharecheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActiveCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraWizard.WizardControl reglasAvanzadasWizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage;
        internal DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraWizard.WizardPage elegirVariableWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.TextEdit EmailtextEdit;
        private DevExpress.XtraLayout.LayoutControlItem Emailtext;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraWizard.WizardPage configValoresWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraWizard.WizardPage configReglaWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ButtonEdit idVariableButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private LORVAVEX.MINETRA.WinForms.eBook.Controls.BookRelationXtraUserControl bookRelationXtraUserControl1;
        private LORVAVEX.MINETRA.WinForms.eBook.Controls.BookRelationXtraUserControl bookRelationXtraUserControl2;
        private LORVAVEX.MINETRA.WinForms.eBook.Controls.SelectBookXtraUserControl selectBookXtraUserControl1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private LORVAVEX.MINETRA.WinForms.eBook.Controls.BookFieldsXtraUserControl columnasBookFieldsXtraUserControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit nombreTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit frecuenciaTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.TextEdit horaTextEdit;
        private DevExpress.XtraEditors.TextEdit diaTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.TextEdit descripcionTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        public LORVAVEX.MINETRA.WinForms.eBook.Controls.BuildFiltersXtraUserControl buildFiltersXtraUserControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.TextEdit nombreReglaTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit descripcionReglaTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit estatusReglaComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit nivelReglaComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit SharecheckEdit;
        private DevExpress.XtraEditors.CheckEdit ActiveCheckEdit;
        private DevExpress.XtraEditors.ToggleSwitch activarReglaToggleSwitch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ToggleSwitch compartirReglaToggleSwitch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraWizard.WizardPage ConfiguracionPantillaNotificacionWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ButtonEdit AyudaPlantillaButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton NewTemplatesimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraEditors.ComboBoxEdit AsignarPorComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem OpcionLayoutControlItem;
        private DevExpress.XtraEditors.ButtonEdit NombreOpcionButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem DatoNombreLayoutItem;
    }
}
