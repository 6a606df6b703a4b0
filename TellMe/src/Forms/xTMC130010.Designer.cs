namespace TellMe.Forms
{
    partial class xTMC130010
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
            this.configWizardControl = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.webServiceWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.monitorWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.URLwsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.URLwsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.IPLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.IPTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PortLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.PortSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.IsMonitoredCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ResumenLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configWizardControl)).BeginInit();
            this.configWizardControl.SuspendLayout();
            this.webServiceWizardPage.SuspendLayout();
            this.monitorWizardPage.SuspendLayout();
            this.completionWizardPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.MaxItemId = 9;
            this.RibbonControl.Size = new System.Drawing.Size(640, 58);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.configWizardControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 58);
            this.ClientPanel.Size = new System.Drawing.Size(640, 380);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // configWizardControl
            // 
            this.configWizardControl.Controls.Add(this.welcomeWizardPage1);
            this.configWizardControl.Controls.Add(this.webServiceWizardPage);
            this.configWizardControl.Controls.Add(this.monitorWizardPage);
            this.configWizardControl.Controls.Add(this.completionWizardPage1);
            this.configWizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configWizardControl.Name = "configWizardControl";
            this.configWizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.webServiceWizardPage,
            this.monitorWizardPage,
            this.completionWizardPage1});
            this.configWizardControl.Size = new System.Drawing.Size(640, 380);
            this.configWizardControl.Text = "Asistente de Configuración Inicial";
            this.configWizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.configWizardControl_FinishClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.IntroductionText = "Este asistente le guía en la configuración inicial de Tell Me: la dirección del servicio web que llevan las notificaciones por correo y el servidor que monitorea el servicio.";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.ProceedText = "Para continuar presione Siguiente.";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(580, 250);
            this.welcomeWizardPage1.Text = "Bienvenido a Tell Me";
            // 
            // webServiceWizardPage
            // 
            this.webServiceWizardPage.Controls.Add(this.URLwsLabelControl);
            this.webServiceWizardPage.Controls.Add(this.URLwsTextEdit);
            this.webServiceWizardPage.DescriptionText = "Dirección del servicio web (ReportsService.asmx) que usan la aplicación móvil y los enlaces de los correos.";
            this.webServiceWizardPage.Name = "webServiceWizardPage";
            this.webServiceWizardPage.Size = new System.Drawing.Size(580, 250);
            this.webServiceWizardPage.Text = "Servicio web";
            this.webServiceWizardPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.webServiceWizardPage_PageValidating);
            // 
            // URLwsLabelControl
            // 
            this.URLwsLabelControl.Location = new System.Drawing.Point(20, 70);
            this.URLwsLabelControl.Name = "URLwsLabelControl";
            this.URLwsLabelControl.Size = new System.Drawing.Size(150, 13);
            this.URLwsLabelControl.Text = "URL del servicio web:";
            // 
            // URLwsTextEdit
            // 
            this.URLwsTextEdit.Location = new System.Drawing.Point(20, 90);
            this.URLwsTextEdit.Name = "URLwsTextEdit";
            this.URLwsTextEdit.Properties.MaxLength = 500;
            this.URLwsTextEdit.Size = new System.Drawing.Size(540, 20);
            this.URLwsTextEdit.TabIndex = 0;
            // 
            // monitorWizardPage
            // 
            this.monitorWizardPage.Controls.Add(this.IPLabelControl);
            this.monitorWizardPage.Controls.Add(this.IPTextEdit);
            this.monitorWizardPage.Controls.Add(this.PortLabelControl);
            this.monitorWizardPage.Controls.Add(this.PortSpinEdit);
            this.monitorWizardPage.Controls.Add(this.IsMonitoredCheckEdit);
            this.monitorWizardPage.DescriptionText = "Servidor que monitorea el servicio de Tell Me (opcional).";
            this.monitorWizardPage.Name = "monitorWizardPage";
            this.monitorWizardPage.Size = new System.Drawing.Size(580, 250);
            this.monitorWizardPage.Text = "Servidor de monitoreo";
            // 
            // IPLabelControl
            // 
            this.IPLabelControl.Location = new System.Drawing.Point(20, 70);
            this.IPLabelControl.Name = "IPLabelControl";
            this.IPLabelControl.Size = new System.Drawing.Size(150, 13);
            this.IPLabelControl.Text = "IP del servidor:";
            // 
            // IPTextEdit
            // 
            this.IPTextEdit.Location = new System.Drawing.Point(20, 90);
            this.IPTextEdit.Name = "IPTextEdit";
            this.IPTextEdit.Properties.MaxLength = 100;
            this.IPTextEdit.Size = new System.Drawing.Size(200, 20);
            this.IPTextEdit.TabIndex = 0;
            // 
            // PortLabelControl
            // 
            this.PortLabelControl.Location = new System.Drawing.Point(240, 70);
            this.PortLabelControl.Name = "PortLabelControl";
            this.PortLabelControl.Size = new System.Drawing.Size(100, 13);
            this.PortLabelControl.Text = "Puerto:";
            // 
            // PortSpinEdit
            // 
            this.PortSpinEdit.Location = new System.Drawing.Point(240, 90);
            this.PortSpinEdit.Name = "PortSpinEdit";
            this.PortSpinEdit.Properties.IsFloatValue = false;
            this.PortSpinEdit.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.PortSpinEdit.Size = new System.Drawing.Size(120, 20);
            this.PortSpinEdit.TabIndex = 1;
            // 
            // IsMonitoredCheckEdit
            // 
            this.IsMonitoredCheckEdit.Location = new System.Drawing.Point(20, 125);
            this.IsMonitoredCheckEdit.Name = "IsMonitoredCheckEdit";
            this.IsMonitoredCheckEdit.Properties.Caption = "Monitoreado por el servidor";
            this.IsMonitoredCheckEdit.Size = new System.Drawing.Size(250, 20);
            this.IsMonitoredCheckEdit.TabIndex = 2;
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Controls.Add(this.ResumenLabelControl);
            this.completionWizardPage1.FinishText = "Presione Finalizar para guardar la configuración.";
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Size = new System.Drawing.Size(580, 250);
            this.completionWizardPage1.Text = "Configuración terminada";
            this.completionWizardPage1.PageInit += new System.EventHandler(this.completionWizardPage1_PageInit);
            // 
            // ResumenLabelControl
            // 
            this.ResumenLabelControl.Location = new System.Drawing.Point(20, 110);
            this.ResumenLabelControl.Name = "ResumenLabelControl";
            this.ResumenLabelControl.Size = new System.Drawing.Size(540, 80);
            // 
            // xTMC130010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 470);
            this.Name = "xTMC130010";
            this.Text = "Asistente de Configuración Inicial";
            this.Load += new System.EventHandler(this.xTMC130010_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xTMC130010_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            this.webServiceWizardPage.ResumeLayout(false);
            this.monitorWizardPage.ResumeLayout(false);
            this.completionWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.configWizardControl)).EndInit();
            this.configWizardControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraWizard.WizardControl configWizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage webServiceWizardPage;
        private DevExpress.XtraWizard.WizardPage monitorWizardPage;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraEditors.LabelControl URLwsLabelControl;
        private DevExpress.XtraEditors.TextEdit URLwsTextEdit;
        private DevExpress.XtraEditors.LabelControl IPLabelControl;
        private DevExpress.XtraEditors.TextEdit IPTextEdit;
        private DevExpress.XtraEditors.LabelControl PortLabelControl;
        private DevExpress.XtraEditors.SpinEdit PortSpinEdit;
        private DevExpress.XtraEditors.CheckEdit IsMonitoredCheckEdit;
        private DevExpress.XtraEditors.LabelControl ResumenLabelControl;
    }
}
