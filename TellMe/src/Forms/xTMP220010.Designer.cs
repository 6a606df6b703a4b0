namespace TellMe.Forms
{
    partial class xTMP220010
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
            this.aceptarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.UsuarioButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.NombreTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NivelComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.EstatusComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CriterioComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.RetrasoSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ActivoCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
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
            this.aceptarBarButtonItem});
            this.RibbonControl.MaxItemId = 10;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.generalPage});
            this.RibbonControl.Size = new System.Drawing.Size(520, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(520, 228);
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
            this.Procesos.ItemLinks.Add(this.aceptarBarButtonItem);
            this.Procesos.Name = "Procesos";
            this.Procesos.Text = "Procesos";
            // 
            // aceptarBarButtonItem
            // 
            this.aceptarBarButtonItem.Caption = "Aceptar";
            this.aceptarBarButtonItem.Id = 9;
            this.aceptarBarButtonItem.Name = "aceptarBarButtonItem";
            this.aceptarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.aceptarBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.UsuarioButtonEdit);
            this.layoutControl1.Controls.Add(this.NombreTextEdit);
            this.layoutControl1.Controls.Add(this.NivelComboBoxEdit);
            this.layoutControl1.Controls.Add(this.EstatusComboBoxEdit);
            this.layoutControl1.Controls.Add(this.CriterioComboBoxEdit);
            this.layoutControl1.Controls.Add(this.RetrasoSpinEdit);
            this.layoutControl1.Controls.Add(this.ActivoCheckEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(520, 228);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // UsuarioButtonEdit
            // 
            this.UsuarioButtonEdit.Location = new System.Drawing.Point(150, 12);
            this.UsuarioButtonEdit.Name = "UsuarioButtonEdit";
            this.UsuarioButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.UsuarioButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.UsuarioButtonEdit.Size = new System.Drawing.Size(150, 20);
            this.UsuarioButtonEdit.TabIndex = 0;
            this.UsuarioButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.UsuarioButtonEdit_ButtonClick);
            // 
            // NombreTextEdit
            // 
            this.NombreTextEdit.Location = new System.Drawing.Point(306, 12);
            this.NombreTextEdit.Name = "NombreTextEdit";
            this.NombreTextEdit.Properties.ReadOnly = true;
            this.NombreTextEdit.Size = new System.Drawing.Size(202, 20);
            this.NombreTextEdit.TabIndex = 1;
            // 
            // NivelComboBoxEdit
            // 
            this.NivelComboBoxEdit.Location = new System.Drawing.Point(150, 42);
            this.NivelComboBoxEdit.Name = "NivelComboBoxEdit";
            this.NivelComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.NivelComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.NivelComboBoxEdit.Size = new System.Drawing.Size(150, 20);
            this.NivelComboBoxEdit.TabIndex = 2;
            // 
            // EstatusComboBoxEdit
            // 
            this.EstatusComboBoxEdit.Location = new System.Drawing.Point(150, 72);
            this.EstatusComboBoxEdit.Name = "EstatusComboBoxEdit";
            this.EstatusComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EstatusComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.EstatusComboBoxEdit.Size = new System.Drawing.Size(150, 20);
            this.EstatusComboBoxEdit.TabIndex = 3;
            // 
            // CriterioComboBoxEdit
            // 
            this.CriterioComboBoxEdit.Location = new System.Drawing.Point(150, 102);
            this.CriterioComboBoxEdit.Name = "CriterioComboBoxEdit";
            this.CriterioComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CriterioComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CriterioComboBoxEdit.Size = new System.Drawing.Size(150, 20);
            this.CriterioComboBoxEdit.TabIndex = 4;
            // 
            // RetrasoSpinEdit
            // 
            this.RetrasoSpinEdit.Location = new System.Drawing.Point(150, 132);
            this.RetrasoSpinEdit.Name = "RetrasoSpinEdit";
            this.RetrasoSpinEdit.Properties.IsFloatValue = false;
            this.RetrasoSpinEdit.Properties.MaxValue = new decimal(new int[] { 10080, 0, 0, 0 });
            this.RetrasoSpinEdit.Size = new System.Drawing.Size(150, 20);
            this.RetrasoSpinEdit.TabIndex = 5;
            // 
            // ActivoCheckEdit
            // 
            this.ActivoCheckEdit.Location = new System.Drawing.Point(150, 162);
            this.ActivoCheckEdit.Name = "ActivoCheckEdit";
            this.ActivoCheckEdit.Properties.Caption = "Activo";
            this.ActivoCheckEdit.Size = new System.Drawing.Size(150, 20);
            this.ActivoCheckEdit.TabIndex = 6;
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
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(520, 228);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.UsuarioButtonEdit;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Usuario:";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.NombreTextEdit;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.NivelComboBoxEdit;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "Nivel:";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.EstatusComboBoxEdit;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Estatus:";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.CriterioComboBoxEdit;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Criterio:";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.RetrasoSpinEdit;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "Retraso (minutos):";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.ActivoCheckEdit;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.TextVisible = false;
            // 
            // xTMP220010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Name = "xTMP220010";
            this.Text = "Usuario de escalación";
            this.Load += new System.EventHandler(this.xTMP220010_Load);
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
        private DevExpress.XtraBars.BarButtonItem aceptarBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ButtonEdit UsuarioButtonEdit;
        private DevExpress.XtraEditors.TextEdit NombreTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit NivelComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit EstatusComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit CriterioComboBoxEdit;
        private DevExpress.XtraEditors.SpinEdit RetrasoSpinEdit;
        private DevExpress.XtraEditors.CheckEdit ActivoCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
