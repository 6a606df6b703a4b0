namespace TellMe.Forms
{
    partial class xTMC100010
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
            this.guardarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.URLwsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.IPTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.PortSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.IsMonitoredCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ProductVersionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LastMonitorCheckTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.guardarBarButtonItem});
            this.RibbonControl.MaxItemId = 10;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.generalPage});
            this.RibbonControl.Size = new System.Drawing.Size(640, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(640, 228);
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
            this.Procesos.ItemLinks.Add(this.guardarBarButtonItem);
            this.Procesos.Name = "Procesos";
            this.Procesos.Text = "Procesos";
            // 
            // guardarBarButtonItem
            // 
            this.guardarBarButtonItem.Caption = "Guardar";
            this.guardarBarButtonItem.Id = 9;
            this.guardarBarButtonItem.Name = "guardarBarButtonItem";
            this.guardarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.guardarBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.URLwsTextEdit);
            this.layoutControl1.Controls.Add(this.IPTextEdit);
            this.layoutControl1.Controls.Add(this.PortSpinEdit);
            this.layoutControl1.Controls.Add(this.IsMonitoredCheckEdit);
            this.layoutControl1.Controls.Add(this.ProductVersionTextEdit);
            this.layoutControl1.Controls.Add(this.LastMonitorCheckTextEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(640, 228);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // URLwsTextEdit
            // 
            this.URLwsTextEdit.Location = new System.Drawing.Point(190, 12);
            this.URLwsTextEdit.Name = "URLwsTextEdit";
            this.URLwsTextEdit.Properties.MaxLength = 500;
            this.URLwsTextEdit.Size = new System.Drawing.Size(438, 20);
            this.URLwsTextEdit.TabIndex = 0;
            // 
            // IPTextEdit
            // 
            this.IPTextEdit.Location = new System.Drawing.Point(190, 42);
            this.IPTextEdit.Name = "IPTextEdit";
            this.IPTextEdit.Properties.MaxLength = 100;
            this.IPTextEdit.Size = new System.Drawing.Size(200, 20);
            this.IPTextEdit.TabIndex = 1;
            // 
            // PortSpinEdit
            // 
            this.PortSpinEdit.Location = new System.Drawing.Point(190, 72);
            this.PortSpinEdit.Name = "PortSpinEdit";
            this.PortSpinEdit.Properties.IsFloatValue = false;
            this.PortSpinEdit.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.PortSpinEdit.Size = new System.Drawing.Size(200, 20);
            this.PortSpinEdit.TabIndex = 2;
            // 
            // IsMonitoredCheckEdit
            // 
            this.IsMonitoredCheckEdit.Location = new System.Drawing.Point(190, 102);
            this.IsMonitoredCheckEdit.Name = "IsMonitoredCheckEdit";
            this.IsMonitoredCheckEdit.Properties.Caption = "Monitoreado por el servidor";
            this.IsMonitoredCheckEdit.Size = new System.Drawing.Size(250, 20);
            this.IsMonitoredCheckEdit.TabIndex = 3;
            // 
            // ProductVersionTextEdit
            // 
            this.ProductVersionTextEdit.Location = new System.Drawing.Point(190, 132);
            this.ProductVersionTextEdit.Name = "ProductVersionTextEdit";
            this.ProductVersionTextEdit.Properties.ReadOnly = true;
            this.ProductVersionTextEdit.Size = new System.Drawing.Size(200, 20);
            this.ProductVersionTextEdit.TabIndex = 4;
            // 
            // LastMonitorCheckTextEdit
            // 
            this.LastMonitorCheckTextEdit.Location = new System.Drawing.Point(190, 162);
            this.LastMonitorCheckTextEdit.Name = "LastMonitorCheckTextEdit";
            this.LastMonitorCheckTextEdit.Properties.ReadOnly = true;
            this.LastMonitorCheckTextEdit.Size = new System.Drawing.Size(200, 20);
            this.LastMonitorCheckTextEdit.TabIndex = 5;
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
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(640, 228);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.URLwsTextEdit;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "URL del servicio web:";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.IPTextEdit;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "IP del servidor de monitoreo:";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.PortSpinEdit;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "Puerto:";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.IsMonitoredCheckEdit;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ProductVersionTextEdit;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Versión del producto:";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.LastMonitorCheckTextEdit;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "Última revisión del monitor:";
            // 
            // xTMC100010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Name = "xTMC100010";
            this.Text = "Configuración General";
            this.Load += new System.EventHandler(this.xTMC100010_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xTMC100010_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonPage generalPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup Procesos;
        private DevExpress.XtraBars.BarButtonItem guardarBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit URLwsTextEdit;
        private DevExpress.XtraEditors.TextEdit IPTextEdit;
        private DevExpress.XtraEditors.SpinEdit PortSpinEdit;
        private DevExpress.XtraEditors.CheckEdit IsMonitoredCheckEdit;
        private DevExpress.XtraEditors.TextEdit ProductVersionTextEdit;
        private DevExpress.XtraEditors.TextEdit LastMonitorCheckTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
