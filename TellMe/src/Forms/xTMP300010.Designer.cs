namespace TellMe.Forms
{
    partial class xTMP300010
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP300010));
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
            this.generalPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.Procesos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.nuevoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.editarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.eliminarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.templatesGridControl = new DevExpress.XtraGrid.GridControl();
            this.templatesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdVariable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TitlePushNotification = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ExtraData1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ExtraData2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ExtraData3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ExtraData4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ExtraData5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EmailTemplate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Emails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GroupNotification = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.templatesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.nuevoBarButtonItem,
            this.editarBarButtonItem,
            this.eliminarBarButtonItem});
            this.RibbonControl.MaxItemId = 12;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.generalPage});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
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
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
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
            this.Procesos.ItemLinks.Add(this.nuevoBarButtonItem);
            this.Procesos.ItemLinks.Add(this.editarBarButtonItem);
            this.Procesos.ItemLinks.Add(this.eliminarBarButtonItem);
            this.Procesos.Name = "Procesos";
            this.Procesos.Text = "Procesos";
            // 
            // nuevoBarButtonItem
            // 
            this.nuevoBarButtonItem.Caption = "Nuevo";
            this.nuevoBarButtonItem.Id = 9;
            this.nuevoBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("nuevoBarButtonItem.ImageOptions.Image")));
            this.nuevoBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nuevoBarButtonItem.ImageOptions.LargeImage")));
            this.nuevoBarButtonItem.Name = "nuevoBarButtonItem";
            toolTipTitleItem1.Text = "Nuevo";
            toolTipItem1.Text = "Opción para agregar una plantilla de notificación.";
            toolTipTitleItem2.Text = "RalleNia";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.nuevoBarButtonItem.SuperTip = superToolTip1;
            this.nuevoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.nuevoBarButtonItem_ItemClick);
            // 
            // editarBarButtonItem
            // 
            this.editarBarButtonItem.Caption = "Editar";
            this.editarBarButtonItem.Id = 10;
            this.editarBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("editarBarButtonItem.ImageOptions.Image")));
            this.editarBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("editarBarButtonItem.ImageOptions.LargeImage")));
            this.editarBarButtonItem.Name = "editarBarButtonItem";
            toolTipTitleItem3.Text = "Editar";
            toolTipItem2.Text = "Opción para editar la plantilla de notificación seleccionada.";
            toolTipTitleItem4.Text = "RalleNia";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.editarBarButtonItem.SuperTip = superToolTip2;
            this.editarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editarBarButtonItem_ItemClick);
            // 
            // eliminarBarButtonItem
            // 
            this.eliminarBarButtonItem.Caption = "Eliminar";
            this.eliminarBarButtonItem.Id = 11;
            this.eliminarBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("eliminarBarButtonItem.ImageOptions.Image")));
            this.eliminarBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("eliminarBarButtonItem.ImageOptions.LargeImage")));
            this.eliminarBarButtonItem.Name = "eliminarBarButtonItem";
            toolTipTitleItem5.Text = "Eliminar";
            toolTipItem3.Text = "Opción para eliminar la plantilla de notificación seleccionada.";
            toolTipTitleItem6.Text = "RalleNia";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.eliminarBarButtonItem.SuperTip = superToolTip3;
            this.eliminarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.eliminarBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.templatesGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(798, 434);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // templatesGridControl
            // 
            this.templatesGridControl.Location = new System.Drawing.Point(12, 12);
            this.templatesGridControl.MainView = this.templatesGridView;
            this.templatesGridControl.MenuManager = this.RibbonControl;
            this.templatesGridControl.Name = "templatesGridControl";
            this.templatesGridControl.Size = new System.Drawing.Size(774, 410);
            this.templatesGridControl.TabIndex = 4;
            this.templatesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.templatesGridView});
            // 
            // templatesGridView
            // 
            this.templatesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Id,
            this.IdVariable,
            this.TitlePushNotification,
            this.ExtraData1,
            this.ExtraData2,
            this.ExtraData3,
            this.ExtraData4,
            this.ExtraData5,
            this.EmailTemplate,
            this.Emails,
            this.GroupNotification});
            this.templatesGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.templatesGridView.GridControl = this.templatesGridControl;
            this.templatesGridView.Name = "templatesGridView";
            this.templatesGridView.OptionsBehavior.Editable = false;
            this.templatesGridView.OptionsBehavior.ReadOnly = true;
            // 
            // Id
            // 
            this.Id.Caption = "Id";
            this.Id.FieldName = "Id";
            this.Id.Name = "Id";
            this.Id.OptionsColumn.AllowEdit = false;
            this.Id.OptionsColumn.ReadOnly = true;
            this.Id.Visible = true;
            this.Id.VisibleIndex = 0;
            // 
            // IdVariable
            // 
            this.IdVariable.Caption = "Id Variable";
            this.IdVariable.FieldName = "IdVariable";
            this.IdVariable.Name = "IdVariable";
            this.IdVariable.OptionsColumn.AllowEdit = false;
            this.IdVariable.OptionsColumn.ReadOnly = true;
            this.IdVariable.Visible = true;
            this.IdVariable.VisibleIndex = 1;
            // 
            // TitlePushNotification
            // 
            this.TitlePushNotification.Caption = "Título de notificación";
            this.TitlePushNotification.FieldName = "TitlePushNotification";
            this.TitlePushNotification.Name = "TitlePushNotification";
            this.TitlePushNotification.OptionsColumn.AllowEdit = false;
            this.TitlePushNotification.OptionsColumn.ReadOnly = true;
            this.TitlePushNotification.Visible = true;
            this.TitlePushNotification.VisibleIndex = 2;
            // 
            // ExtraData1
            // 
            this.ExtraData1.Caption = "Dato extra 1";
            this.ExtraData1.FieldName = "ExtraData1";
            this.ExtraData1.Name = "ExtraData1";
            this.ExtraData1.OptionsColumn.AllowEdit = false;
            this.ExtraData1.OptionsColumn.ReadOnly = true;
            this.ExtraData1.Visible = true;
            this.ExtraData1.VisibleIndex = 3;
            // 
            // ExtraData2
            // 
            this.ExtraData2.Caption = "Dato extra 2";
            this.ExtraData2.FieldName = "ExtraData2";
            this.ExtraData2.Name = "ExtraData2";
            this.ExtraData2.OptionsColumn.AllowEdit = false;
            this.ExtraData2.OptionsColumn.ReadOnly = true;
            this.ExtraData2.Visible = true;
            this.ExtraData2.VisibleIndex = 4;
            // 
            // ExtraData3
            // 
            this.ExtraData3.Caption = "Dato extra 3";
            this.ExtraData3.FieldName = "ExtraData3";
            this.ExtraData3.Name = "ExtraData3";
            this.ExtraData3.OptionsColumn.AllowEdit = false;
            this.ExtraData3.OptionsColumn.ReadOnly = true;
            this.ExtraData3.Visible = true;
            this.ExtraData3.VisibleIndex = 5;
            // 
            // ExtraData4
            // 
            this.ExtraData4.Caption = "Dato extra 4";
            this.ExtraData4.FieldName = "ExtraData4";
            this.ExtraData4.Name = "ExtraData4";
            this.ExtraData4.OptionsColumn.AllowEdit = false;
            this.ExtraData4.OptionsColumn.ReadOnly = true;
            this.ExtraData4.Visible = true;
            this.ExtraData4.VisibleIndex = 6;
            // 
            // ExtraData5
            // 
            this.ExtraData5.Caption = "Dato extra 5";
            this.ExtraData5.FieldName = "ExtraData5";
            this.ExtraData5.Name = "ExtraData5";
            this.ExtraData5.OptionsColumn.AllowEdit = false;
            this.ExtraData5.OptionsColumn.ReadOnly = true;
            this.ExtraData5.Visible = true;
            this.ExtraData5.VisibleIndex = 7;
            // 
            // EmailTemplate
            // 
            this.EmailTemplate.Caption = "Plantilla de email";
            this.EmailTemplate.FieldName = "EmailTemplate";
            this.EmailTemplate.Name = "EmailTemplate";
            this.EmailTemplate.OptionsColumn.AllowEdit = false;
            this.EmailTemplate.OptionsColumn.ReadOnly = true;
            this.EmailTemplate.Visible = true;
            this.EmailTemplate.VisibleIndex = 8;
            // 
            // Emails
            // 
            this.Emails.Caption = "Emails";
            this.Emails.FieldName = "Emails";
            this.Emails.Name = "Emails";
            this.Emails.OptionsColumn.AllowEdit = false;
            this.Emails.OptionsColumn.ReadOnly = true;
            this.Emails.Visible = true;
            this.Emails.VisibleIndex = 9;
            // 
            // GroupNotification
            // 
            this.GroupNotification.Caption = "Notificación de grupo";
            this.GroupNotification.FieldName = "GroupNotification";
            this.GroupNotification.Name = "GroupNotification";
            this.GroupNotification.OptionsColumn.AllowEdit = false;
            this.GroupNotification.OptionsColumn.ReadOnly = true;
            this.GroupNotification.Visible = true;
            this.GroupNotification.VisibleIndex = 10;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(798, 434);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.templatesGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(778, 414);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xTMP300010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 599);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMP300010.IconOptions.Icon")));
            this.Name = "xTMP300010";
            this.Text = "xTMP300010";
            this.Load += new System.EventHandler(this.xTMP300010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.templatesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonPage generalPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup Procesos;
        private DevExpress.XtraBars.BarButtonItem nuevoBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem editarBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem eliminarBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl templatesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView templatesGridView;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn Id;
        private DevExpress.XtraGrid.Columns.GridColumn IdVariable;
        private DevExpress.XtraGrid.Columns.GridColumn TitlePushNotification;
        private DevExpress.XtraGrid.Columns.GridColumn ExtraData1;
        private DevExpress.XtraGrid.Columns.GridColumn ExtraData2;
        private DevExpress.XtraGrid.Columns.GridColumn ExtraData3;
        private DevExpress.XtraGrid.Columns.GridColumn ExtraData4;
        private DevExpress.XtraGrid.Columns.GridColumn ExtraData5;
        private DevExpress.XtraGrid.Columns.GridColumn EmailTemplate;
        private DevExpress.XtraGrid.Columns.GridColumn Emails;
        private DevExpress.XtraGrid.Columns.GridColumn GroupNotification;
    }
}
