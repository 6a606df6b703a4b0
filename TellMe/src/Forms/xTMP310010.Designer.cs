namespace TellMe.Forms
{
    partial class xTMP310010
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP310010));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            this.GeneralRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ProcesosPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.EditarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.UsuariosGridControl = new DevExpress.XtraGrid.GridControl();
            this.UsuariosGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.InicialesGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NombreGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LoginGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EmailGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariosGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariosGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            // 
            // RibbonControl.ExpandCollapseItem
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.EditarButtonItem});
            this.RibbonControl.MaxItemId = 10;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.GeneralRibbonPage});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(648, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(648, 384);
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
            // GeneralRibbonPage
            // 
            this.GeneralRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ProcesosPageGroup});
            this.GeneralRibbonPage.Name = "GeneralRibbonPage";
            this.GeneralRibbonPage.Text = "General";
            // 
            // ProcesosPageGroup
            // 
            this.ProcesosPageGroup.ItemLinks.Add(this.EditarButtonItem);
            this.ProcesosPageGroup.Name = "ProcesosPageGroup";
            this.ProcesosPageGroup.Text = "Procesos";
            // 
            // EditarButtonItem
            // 
            this.EditarButtonItem.Caption = "Editar";
            this.EditarButtonItem.Id = 9;
            this.EditarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("EditarButtonItem.ImageOptions.Image")));
            this.EditarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("EditarButtonItem.ImageOptions.LargeImage")));
            this.EditarButtonItem.Name = "EditarButtonItem";
            this.EditarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem1.Text = "Editar";
            toolTipItem1.Text = "Permite abrir la ventana de configuración de alarmas dependiendo del usuario selec" +
    "cionado.";
            toolTipTitleItem2.Text = "Fabrikam Soluciones";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.EditarButtonItem.SuperTip = superToolTip1;
            this.EditarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EditarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.UsuariosGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(648, 384);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // UsuariosGridControl
            // 
            this.UsuariosGridControl.Location = new System.Drawing.Point(12, 12);
            this.UsuariosGridControl.MainView = this.UsuariosGridView;
            this.UsuariosGridControl.MenuManager = this.RibbonControl;
            this.UsuariosGridControl.Name = "UsuariosGridControl";
            this.UsuariosGridControl.Size = new System.Drawing.Size(624, 360);
            this.UsuariosGridControl.TabIndex = 4;
            this.UsuariosGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.UsuariosGridView});
            // 
            // UsuariosGridView
            // 
            this.UsuariosGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdGridColumn,
            this.InicialesGridColumn,
            this.NombreGridColumn,
            this.LoginGridColumn,
            this.EmailGridColumn});
            this.UsuariosGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.UsuariosGridView.GridControl = this.UsuariosGridControl;
            this.UsuariosGridView.Name = "UsuariosGridView";
            this.UsuariosGridView.OptionsBehavior.Editable = false;
            this.UsuariosGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.UsuariosGridView.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            this.UsuariosGridView.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            // 
            // IdGridColumn
            // 
            this.IdGridColumn.Caption = "Id";
            this.IdGridColumn.FieldName = "ID";
            this.IdGridColumn.Name = "IdGridColumn";
            this.IdGridColumn.Visible = true;
            this.IdGridColumn.VisibleIndex = 0;
            // 
            // InicialesGridColumn
            // 
            this.InicialesGridColumn.Caption = "Iniciales";
            this.InicialesGridColumn.FieldName = "INICPW";
            this.InicialesGridColumn.Name = "InicialesGridColumn";
            this.InicialesGridColumn.Visible = true;
            this.InicialesGridColumn.VisibleIndex = 1;
            // 
            // NombreGridColumn
            // 
            this.NombreGridColumn.Caption = "Nombre";
            this.NombreGridColumn.FieldName = "NOMBREPW";
            this.NombreGridColumn.Name = "NombreGridColumn";
            this.NombreGridColumn.Visible = true;
            this.NombreGridColumn.VisibleIndex = 2;
            // 
            // LoginGridColumn
            // 
            this.LoginGridColumn.Caption = "Login";
            this.LoginGridColumn.FieldName = "LOGIN";
            this.LoginGridColumn.Name = "LoginGridColumn";
            this.LoginGridColumn.Visible = true;
            this.LoginGridColumn.VisibleIndex = 3;
            // 
            // EmailGridColumn
            // 
            this.EmailGridColumn.Caption = "Correo electrónico";
            this.EmailGridColumn.FieldName = "EMAIL";
            this.EmailGridColumn.Name = "EmailGridColumn";
            this.EmailGridColumn.Visible = true;
            this.EmailGridColumn.VisibleIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(648, 384);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.UsuariosGridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(628, 364);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xTMP310010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 549);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMP310010.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "xTMP310010";
            this.ProgramadorAutor = "Carlos Ruiz";
            this.Text = "Alarmas de usuarios";
            this.Load += new System.EventHandler(this.xTMP310010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UsuariosGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UsuariosGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.Ribbon.RibbonPage GeneralRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ProcesosPageGroup;
        private DevExpress.XtraBars.BarButtonItem EditarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl UsuariosGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView UsuariosGridView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Columns.GridColumn IdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn InicialesGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NombreGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LoginGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EmailGridColumn;
    }
}
