namespace TellMe.Forms
{
    partial class xTMP280010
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
            this.generalPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.Procesos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aceptarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.cancelarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tipoRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.aceptarBarButtonItem,
            this.cancelarBarButtonItem});
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.generalPage});
            this.RibbonControl.Size = new System.Drawing.Size(498, 141);
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(498, 180);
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
            this.Procesos.ItemLinks.Add(this.aceptarBarButtonItem);
            this.Procesos.ItemLinks.Add(this.cancelarBarButtonItem);
            this.Procesos.Name = "Procesos";
            this.Procesos.Text = "Procesos";
            // 
            // aceptarBarButtonItem
            // 
            this.aceptarBarButtonItem.Caption = "Aceptar";
            this.aceptarBarButtonItem.Id = 1;
            this.aceptarBarButtonItem.Name = "aceptarBarButtonItem";
            this.aceptarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.aceptarBarButtonItem_ItemClick);
            // 
            // cancelarBarButtonItem
            // 
            this.cancelarBarButtonItem.Caption = "Cancelar";
            this.cancelarBarButtonItem.Id = 2;
            this.cancelarBarButtonItem.Name = "cancelarBarButtonItem";
            this.cancelarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cancelarBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.tipoRadioGroup);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(498, 180);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(474, 20);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Seleccione el tipo de configuración de la nueva variable.";
            // 
            // tipoRadioGroup
            // 
            this.tipoRadioGroup.Location = new System.Drawing.Point(12, 40);
            this.tipoRadioGroup.Name = "tipoRadioGroup";
            this.tipoRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Procedimiento almacenado (asistente de consulta)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Consulta"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Lógica")});
            this.tipoRadioGroup.Size = new System.Drawing.Size(474, 100);
            this.tipoRadioGroup.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(498, 180);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(478, 28);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tipoRadioGroup;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(478, 132);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xTMP280010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 345);
            this.Name = "xTMP280010";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nueva variable";
            this.Load += new System.EventHandler(this.xTMP280010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonPage generalPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup Procesos;
        private DevExpress.XtraBars.BarButtonItem aceptarBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem cancelarBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup tipoRadioGroup;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
