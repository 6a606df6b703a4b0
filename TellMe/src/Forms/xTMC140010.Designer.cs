namespace TellMe.Forms
{
    partial class xTMC140010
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
            this.actualizarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ComprasGridControl = new DevExpress.XtraGrid.GridControl();
            this.ComprasGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.FechaGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FacturaGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SMSCompradosGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SMSConsumidosGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WACompradosGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WAConsumidosGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LlamadasCompradasGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LlamadasConsumidasGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SMSRestantesTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.WARestantesTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LlamadasRestantesTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComprasGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComprasGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.actualizarBarButtonItem});
            this.RibbonControl.MaxItemId = 10;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.generalPage});
            this.RibbonControl.Size = new System.Drawing.Size(798, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(798, 434);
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
            this.Procesos.ItemLinks.Add(this.actualizarBarButtonItem);
            this.Procesos.Name = "Procesos";
            this.Procesos.Text = "Procesos";
            // 
            // actualizarBarButtonItem
            // 
            this.actualizarBarButtonItem.Caption = "Actualizar";
            this.actualizarBarButtonItem.Id = 9;
            this.actualizarBarButtonItem.Name = "actualizarBarButtonItem";
            this.actualizarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.actualizarBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.SMSRestantesTextEdit);
            this.layoutControl1.Controls.Add(this.WARestantesTextEdit);
            this.layoutControl1.Controls.Add(this.LlamadasRestantesTextEdit);
            this.layoutControl1.Controls.Add(this.ComprasGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(798, 434);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // SMSRestantesTextEdit
            // 
            this.SMSRestantesTextEdit.Location = new System.Drawing.Point(150, 12);
            this.SMSRestantesTextEdit.Name = "SMSRestantesTextEdit";
            this.SMSRestantesTextEdit.Properties.ReadOnly = true;
            this.SMSRestantesTextEdit.Size = new System.Drawing.Size(100, 20);
            this.SMSRestantesTextEdit.TabIndex = 0;
            // 
            // WARestantesTextEdit
            // 
            this.WARestantesTextEdit.Location = new System.Drawing.Point(400, 12);
            this.WARestantesTextEdit.Name = "WARestantesTextEdit";
            this.WARestantesTextEdit.Properties.ReadOnly = true;
            this.WARestantesTextEdit.Size = new System.Drawing.Size(100, 20);
            this.WARestantesTextEdit.TabIndex = 1;
            // 
            // LlamadasRestantesTextEdit
            // 
            this.LlamadasRestantesTextEdit.Location = new System.Drawing.Point(650, 12);
            this.LlamadasRestantesTextEdit.Name = "LlamadasRestantesTextEdit";
            this.LlamadasRestantesTextEdit.Properties.ReadOnly = true;
            this.LlamadasRestantesTextEdit.Size = new System.Drawing.Size(100, 20);
            this.LlamadasRestantesTextEdit.TabIndex = 2;
            // 
            // ComprasGridControl
            // 
            this.ComprasGridControl.Location = new System.Drawing.Point(12, 62);
            this.ComprasGridControl.MainView = this.ComprasGridView;
            this.ComprasGridControl.MenuManager = this.RibbonControl;
            this.ComprasGridControl.Name = "ComprasGridControl";
            this.ComprasGridControl.Size = new System.Drawing.Size(774, 360);
            this.ComprasGridControl.TabIndex = 4;
            this.ComprasGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ComprasGridView});
            // 
            // ComprasGridView
            // 
            this.ComprasGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.FechaGridColumn,
            this.FacturaGridColumn,
            this.SMSCompradosGridColumn,
            this.SMSConsumidosGridColumn,
            this.WACompradosGridColumn,
            this.WAConsumidosGridColumn,
            this.LlamadasCompradasGridColumn,
            this.LlamadasConsumidasGridColumn});
            this.ComprasGridView.GridControl = this.ComprasGridControl;
            this.ComprasGridView.Name = "ComprasGridView";
            this.ComprasGridView.OptionsBehavior.Editable = false;
            this.ComprasGridView.OptionsBehavior.ReadOnly = true;
            this.ComprasGridView.OptionsView.ColumnAutoWidth = false;
            // 
            // FechaGridColumn
            // 
            this.FechaGridColumn.Caption = "Fecha";
            this.FechaGridColumn.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.FechaGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.FechaGridColumn.FieldName = "Fecha";
            this.FechaGridColumn.Name = "FechaGridColumn";
            this.FechaGridColumn.OptionsColumn.AllowEdit = false;
            this.FechaGridColumn.OptionsColumn.ReadOnly = true;
            this.FechaGridColumn.Visible = true;
            this.FechaGridColumn.VisibleIndex = 0;
            this.FechaGridColumn.Width = 110;
            // 
            // FacturaGridColumn
            // 
            this.FacturaGridColumn.Caption = "Factura";
            this.FacturaGridColumn.FieldName = "Factura";
            this.FacturaGridColumn.Name = "FacturaGridColumn";
            this.FacturaGridColumn.OptionsColumn.AllowEdit = false;
            this.FacturaGridColumn.OptionsColumn.ReadOnly = true;
            this.FacturaGridColumn.Visible = true;
            this.FacturaGridColumn.VisibleIndex = 1;
            this.FacturaGridColumn.Width = 100;
            // 
            // SMSCompradosGridColumn
            // 
            this.SMSCompradosGridColumn.Caption = "SMS comprados";
            this.SMSCompradosGridColumn.FieldName = "SMSComprados";
            this.SMSCompradosGridColumn.Name = "SMSCompradosGridColumn";
            this.SMSCompradosGridColumn.OptionsColumn.AllowEdit = false;
            this.SMSCompradosGridColumn.OptionsColumn.ReadOnly = true;
            this.SMSCompradosGridColumn.Visible = true;
            this.SMSCompradosGridColumn.VisibleIndex = 2;
            this.SMSCompradosGridColumn.Width = 90;
            // 
            // SMSConsumidosGridColumn
            // 
            this.SMSConsumidosGridColumn.Caption = "SMS consumidos";
            this.SMSConsumidosGridColumn.FieldName = "SMSConsumidos";
            this.SMSConsumidosGridColumn.Name = "SMSConsumidosGridColumn";
            this.SMSConsumidosGridColumn.OptionsColumn.AllowEdit = false;
            this.SMSConsumidosGridColumn.OptionsColumn.ReadOnly = true;
            this.SMSConsumidosGridColumn.Visible = true;
            this.SMSConsumidosGridColumn.VisibleIndex = 3;
            this.SMSConsumidosGridColumn.Width = 90;
            // 
            // WACompradosGridColumn
            // 
            this.WACompradosGridColumn.Caption = "WhatsApp comprados";
            this.WACompradosGridColumn.FieldName = "WAComprados";
            this.WACompradosGridColumn.Name = "WACompradosGridColumn";
            this.WACompradosGridColumn.OptionsColumn.AllowEdit = false;
            this.WACompradosGridColumn.OptionsColumn.ReadOnly = true;
            this.WACompradosGridColumn.Visible = true;
            this.WACompradosGridColumn.VisibleIndex = 4;
            this.WACompradosGridColumn.Width = 110;
            // 
            // WAConsumidosGridColumn
            // 
            this.WAConsumidosGridColumn.Caption = "WhatsApp consumidos";
            this.WAConsumidosGridColumn.FieldName = "WAConsumidos";
            this.WAConsumidosGridColumn.Name = "WAConsumidosGridColumn";
            this.WAConsumidosGridColumn.OptionsColumn.AllowEdit = false;
            this.WAConsumidosGridColumn.OptionsColumn.ReadOnly = true;
            this.WAConsumidosGridColumn.Visible = true;
            this.WAConsumidosGridColumn.VisibleIndex = 5;
            this.WAConsumidosGridColumn.Width = 110;
            // 
            // LlamadasCompradasGridColumn
            // 
            this.LlamadasCompradasGridColumn.Caption = "Llamadas compradas";
            this.LlamadasCompradasGridColumn.FieldName = "LlamadasCompradas";
            this.LlamadasCompradasGridColumn.Name = "LlamadasCompradasGridColumn";
            this.LlamadasCompradasGridColumn.OptionsColumn.AllowEdit = false;
            this.LlamadasCompradasGridColumn.OptionsColumn.ReadOnly = true;
            this.LlamadasCompradasGridColumn.Visible = true;
            this.LlamadasCompradasGridColumn.VisibleIndex = 6;
            this.LlamadasCompradasGridColumn.Width = 110;
            // 
            // LlamadasConsumidasGridColumn
            // 
            this.LlamadasConsumidasGridColumn.Caption = "Llamadas consumidas";
            this.LlamadasConsumidasGridColumn.FieldName = "LlamadasConsumidas";
            this.LlamadasConsumidasGridColumn.Name = "LlamadasConsumidasGridColumn";
            this.LlamadasConsumidasGridColumn.OptionsColumn.AllowEdit = false;
            this.LlamadasConsumidasGridColumn.OptionsColumn.ReadOnly = true;
            this.LlamadasConsumidasGridColumn.Visible = true;
            this.LlamadasConsumidasGridColumn.VisibleIndex = 7;
            this.LlamadasConsumidasGridColumn.Width = 110;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(798, 434);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ComprasGridControl;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Compras de mensajes y lo consumido de cada una:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.SMSRestantesTextEdit;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "SMS restantes:";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.WARestantesTextEdit;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "WhatsApp restantes:";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.LlamadasRestantesTextEdit;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Llamadas restantes:";
            // 
            // xTMC140010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 599);
            this.Name = "xTMC140010";
            this.Text = "Mensajes Consumidos";
            this.Load += new System.EventHandler(this.xTMC140010_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xTMC140010_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComprasGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComprasGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonPage generalPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup Procesos;
        private DevExpress.XtraBars.BarButtonItem actualizarBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl ComprasGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ComprasGridView;
        private DevExpress.XtraGrid.Columns.GridColumn FechaGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FacturaGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SMSCompradosGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn SMSConsumidosGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WACompradosGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WAConsumidosGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LlamadasCompradasGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LlamadasConsumidasGridColumn;
        private DevExpress.XtraEditors.TextEdit SMSRestantesTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit WARestantesTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit LlamadasRestantesTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
