namespace TellMe.Forms
{
    partial class xTMP260010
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
            this.Adjuntos = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.guardarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.agregarAdjuntoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.eliminarAdjuntoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.IdVariableButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.NombreVariableTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.TituloTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ExtraData1ComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ExtraData2ComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ExtraData3ComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ExtraData4ComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ExtraData5ComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.EmailTemplateSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.EmailsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.GroupNotificationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.AdjuntosGridControl = new DevExpress.XtraGrid.GridControl();
            this.AdjuntosGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.RecursoTipoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RecursoIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TituloMovilGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EnvioEmailGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.EnvioMovilGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Parametro1GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Valor1GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Parametro2GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Valor2GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Parametro3GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Valor3GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Parametro4GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Valor4GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Parametro5GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Valor5GridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RecursoTipoRepositoryItemLookUpEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.EnvioRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AdjuntosGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjuntosGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecursoTipoRepositoryItemLookUpEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnvioRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.guardarBarButtonItem,
            this.agregarAdjuntoBarButtonItem,
            this.eliminarAdjuntoBarButtonItem});
            this.RibbonControl.MaxItemId = 12;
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
            this.Procesos,
            this.Adjuntos});
            this.generalPage.Name = "generalPage";
            this.generalPage.Text = "General";
            // 
            // Procesos
            // 
            this.Procesos.ItemLinks.Add(this.guardarBarButtonItem);
            this.Procesos.Name = "Procesos";
            this.Procesos.Text = "Procesos";
            // 
            // Adjuntos
            // 
            this.Adjuntos.ItemLinks.Add(this.agregarAdjuntoBarButtonItem);
            this.Adjuntos.ItemLinks.Add(this.eliminarAdjuntoBarButtonItem);
            this.Adjuntos.Name = "Adjuntos";
            this.Adjuntos.Text = "Adjuntos";
            // 
            // guardarBarButtonItem
            // 
            this.guardarBarButtonItem.Caption = "Guardar";
            this.guardarBarButtonItem.Id = 9;
            this.guardarBarButtonItem.Name = "guardarBarButtonItem";
            this.guardarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.guardarBarButtonItem_ItemClick);
            // 
            // agregarAdjuntoBarButtonItem
            // 
            this.agregarAdjuntoBarButtonItem.Caption = "Agregar adjunto";
            this.agregarAdjuntoBarButtonItem.Id = 10;
            this.agregarAdjuntoBarButtonItem.Name = "agregarAdjuntoBarButtonItem";
            this.agregarAdjuntoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.agregarAdjuntoBarButtonItem_ItemClick);
            // 
            // eliminarAdjuntoBarButtonItem
            // 
            this.eliminarAdjuntoBarButtonItem.Caption = "Eliminar adjunto";
            this.eliminarAdjuntoBarButtonItem.Id = 11;
            this.eliminarAdjuntoBarButtonItem.Name = "eliminarAdjuntoBarButtonItem";
            this.eliminarAdjuntoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.eliminarAdjuntoBarButtonItem_ItemClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.IdVariableButtonEdit);
            this.layoutControl1.Controls.Add(this.NombreVariableTextEdit);
            this.layoutControl1.Controls.Add(this.TituloTextEdit);
            this.layoutControl1.Controls.Add(this.ExtraData1ComboBoxEdit);
            this.layoutControl1.Controls.Add(this.ExtraData2ComboBoxEdit);
            this.layoutControl1.Controls.Add(this.ExtraData3ComboBoxEdit);
            this.layoutControl1.Controls.Add(this.ExtraData4ComboBoxEdit);
            this.layoutControl1.Controls.Add(this.ExtraData5ComboBoxEdit);
            this.layoutControl1.Controls.Add(this.EmailTemplateSpinEdit);
            this.layoutControl1.Controls.Add(this.EmailsTextEdit);
            this.layoutControl1.Controls.Add(this.GroupNotificationCheckEdit);
            this.layoutControl1.Controls.Add(this.AdjuntosGridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(798, 434);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // IdVariableButtonEdit
            // 
            this.IdVariableButtonEdit.Location = new System.Drawing.Point(170, 12);
            this.IdVariableButtonEdit.Name = "IdVariableButtonEdit";
            this.IdVariableButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.IdVariableButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.IdVariableButtonEdit.Size = new System.Drawing.Size(120, 20);
            this.IdVariableButtonEdit.TabIndex = 0;
            this.IdVariableButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.IdVariableButtonEdit_ButtonClick);
            // 
            // NombreVariableTextEdit
            // 
            this.NombreVariableTextEdit.Location = new System.Drawing.Point(296, 12);
            this.NombreVariableTextEdit.Name = "NombreVariableTextEdit";
            this.NombreVariableTextEdit.Properties.ReadOnly = true;
            this.NombreVariableTextEdit.Size = new System.Drawing.Size(490, 20);
            this.NombreVariableTextEdit.TabIndex = 1;
            // 
            // TituloTextEdit
            // 
            this.TituloTextEdit.Location = new System.Drawing.Point(170, 40);
            this.TituloTextEdit.Name = "TituloTextEdit";
            this.TituloTextEdit.Properties.MaxLength = 1000;
            this.TituloTextEdit.Size = new System.Drawing.Size(616, 20);
            this.TituloTextEdit.TabIndex = 2;
            // 
            // ExtraData1ComboBoxEdit
            // 
            this.ExtraData1ComboBoxEdit.Location = new System.Drawing.Point(170, 68);
            this.ExtraData1ComboBoxEdit.Name = "ExtraData1ComboBoxEdit";
            this.ExtraData1ComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ExtraData1ComboBoxEdit.Size = new System.Drawing.Size(260, 20);
            this.ExtraData1ComboBoxEdit.TabIndex = 3;
            // 
            // ExtraData2ComboBoxEdit
            // 
            this.ExtraData2ComboBoxEdit.Location = new System.Drawing.Point(170, 96);
            this.ExtraData2ComboBoxEdit.Name = "ExtraData2ComboBoxEdit";
            this.ExtraData2ComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ExtraData2ComboBoxEdit.Size = new System.Drawing.Size(260, 20);
            this.ExtraData2ComboBoxEdit.TabIndex = 4;
            // 
            // ExtraData3ComboBoxEdit
            // 
            this.ExtraData3ComboBoxEdit.Location = new System.Drawing.Point(170, 124);
            this.ExtraData3ComboBoxEdit.Name = "ExtraData3ComboBoxEdit";
            this.ExtraData3ComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ExtraData3ComboBoxEdit.Size = new System.Drawing.Size(260, 20);
            this.ExtraData3ComboBoxEdit.TabIndex = 5;
            // 
            // ExtraData4ComboBoxEdit
            // 
            this.ExtraData4ComboBoxEdit.Location = new System.Drawing.Point(170, 152);
            this.ExtraData4ComboBoxEdit.Name = "ExtraData4ComboBoxEdit";
            this.ExtraData4ComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ExtraData4ComboBoxEdit.Size = new System.Drawing.Size(260, 20);
            this.ExtraData4ComboBoxEdit.TabIndex = 6;
            // 
            // ExtraData5ComboBoxEdit
            // 
            this.ExtraData5ComboBoxEdit.Location = new System.Drawing.Point(170, 180);
            this.ExtraData5ComboBoxEdit.Name = "ExtraData5ComboBoxEdit";
            this.ExtraData5ComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ExtraData5ComboBoxEdit.Size = new System.Drawing.Size(260, 20);
            this.ExtraData5ComboBoxEdit.TabIndex = 7;
            // 
            // EmailTemplateSpinEdit
            // 
            this.EmailTemplateSpinEdit.Location = new System.Drawing.Point(590, 68);
            this.EmailTemplateSpinEdit.Name = "EmailTemplateSpinEdit";
            this.EmailTemplateSpinEdit.Properties.IsFloatValue = false;
            this.EmailTemplateSpinEdit.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.EmailTemplateSpinEdit.Size = new System.Drawing.Size(196, 20);
            this.EmailTemplateSpinEdit.TabIndex = 8;
            // 
            // EmailsTextEdit
            // 
            this.EmailsTextEdit.Location = new System.Drawing.Point(170, 208);
            this.EmailsTextEdit.Name = "EmailsTextEdit";
            this.EmailsTextEdit.Properties.MaxLength = 4000;
            this.EmailsTextEdit.Size = new System.Drawing.Size(616, 20);
            this.EmailsTextEdit.TabIndex = 9;
            // 
            // GroupNotificationCheckEdit
            // 
            this.GroupNotificationCheckEdit.Location = new System.Drawing.Point(590, 96);
            this.GroupNotificationCheckEdit.Name = "GroupNotificationCheckEdit";
            this.GroupNotificationCheckEdit.Properties.Caption = "Notificación agrupada";
            this.GroupNotificationCheckEdit.Size = new System.Drawing.Size(196, 20);
            this.GroupNotificationCheckEdit.TabIndex = 10;
            // 
            // AdjuntosGridControl
            // 
            this.AdjuntosGridControl.Location = new System.Drawing.Point(12, 258);
            this.AdjuntosGridControl.MainView = this.AdjuntosGridView;
            this.AdjuntosGridControl.MenuManager = this.RibbonControl;
            this.AdjuntosGridControl.Name = "AdjuntosGridControl";
            this.AdjuntosGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RecursoTipoRepositoryItemLookUpEdit,
            this.EnvioRepositoryItemCheckEdit});
            this.AdjuntosGridControl.Size = new System.Drawing.Size(774, 164);
            this.AdjuntosGridControl.TabIndex = 11;
            this.AdjuntosGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.AdjuntosGridView});
            // 
            // AdjuntosGridView
            // 
            this.AdjuntosGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.RecursoTipoGridColumn,
            this.RecursoIdGridColumn,
            this.TituloMovilGridColumn,
            this.EnvioEmailGridColumn,
            this.EnvioMovilGridColumn,
            this.Parametro1GridColumn,
            this.Valor1GridColumn,
            this.Parametro2GridColumn,
            this.Valor2GridColumn,
            this.Parametro3GridColumn,
            this.Valor3GridColumn,
            this.Parametro4GridColumn,
            this.Valor4GridColumn,
            this.Parametro5GridColumn,
            this.Valor5GridColumn});
            this.AdjuntosGridView.GridControl = this.AdjuntosGridControl;
            this.AdjuntosGridView.Name = "AdjuntosGridView";
            this.AdjuntosGridView.OptionsView.ColumnAutoWidth = false;
            this.AdjuntosGridView.OptionsView.ShowGroupPanel = false;
            // 
            // RecursoTipoRepositoryItemLookUpEdit
            // 
            this.RecursoTipoRepositoryItemLookUpEdit.DisplayMember = "Value";
            this.RecursoTipoRepositoryItemLookUpEdit.Name = "RecursoTipoRepositoryItemLookUpEdit";
            this.RecursoTipoRepositoryItemLookUpEdit.ValueMember = "Key";
            // 
            // EnvioRepositoryItemCheckEdit
            // 
            this.EnvioRepositoryItemCheckEdit.Name = "EnvioRepositoryItemCheckEdit";
            // 
            // RecursoTipoGridColumn
            // 
            this.RecursoTipoGridColumn.Caption = "Tipo de recurso";
            this.RecursoTipoGridColumn.ColumnEdit = this.RecursoTipoRepositoryItemLookUpEdit;
            this.RecursoTipoGridColumn.FieldName = "RecursoTipo";
            this.RecursoTipoGridColumn.Name = "RecursoTipoGridColumn";
            this.RecursoTipoGridColumn.Visible = true;
            this.RecursoTipoGridColumn.VisibleIndex = 0;
            this.RecursoTipoGridColumn.Width = 100;
            // 
            // RecursoIdGridColumn
            // 
            this.RecursoIdGridColumn.Caption = "Id del recurso";
            this.RecursoIdGridColumn.FieldName = "RecursoId";
            this.RecursoIdGridColumn.Name = "RecursoIdGridColumn";
            this.RecursoIdGridColumn.Visible = true;
            this.RecursoIdGridColumn.VisibleIndex = 1;
            this.RecursoIdGridColumn.Width = 80;
            // 
            // TituloMovilGridColumn
            // 
            this.TituloMovilGridColumn.Caption = "Título";
            this.TituloMovilGridColumn.FieldName = "TituloMovil";
            this.TituloMovilGridColumn.Name = "TituloMovilGridColumn";
            this.TituloMovilGridColumn.Visible = true;
            this.TituloMovilGridColumn.VisibleIndex = 2;
            this.TituloMovilGridColumn.Width = 140;
            // 
            // EnvioEmailGridColumn
            // 
            this.EnvioEmailGridColumn.Caption = "Correo";
            this.EnvioEmailGridColumn.ColumnEdit = this.EnvioRepositoryItemCheckEdit;
            this.EnvioEmailGridColumn.FieldName = "EnvioEmail";
            this.EnvioEmailGridColumn.Name = "EnvioEmailGridColumn";
            this.EnvioEmailGridColumn.Visible = true;
            this.EnvioEmailGridColumn.VisibleIndex = 3;
            this.EnvioEmailGridColumn.Width = 55;
            // 
            // EnvioMovilGridColumn
            // 
            this.EnvioMovilGridColumn.Caption = "App móvil";
            this.EnvioMovilGridColumn.ColumnEdit = this.EnvioRepositoryItemCheckEdit;
            this.EnvioMovilGridColumn.FieldName = "EnvioMovil";
            this.EnvioMovilGridColumn.Name = "EnvioMovilGridColumn";
            this.EnvioMovilGridColumn.Visible = true;
            this.EnvioMovilGridColumn.VisibleIndex = 4;
            this.EnvioMovilGridColumn.Width = 65;
            // 
            // Parametro1GridColumn
            // 
            this.Parametro1GridColumn.Caption = "Parámetro 1";
            this.Parametro1GridColumn.FieldName = "Parametro1";
            this.Parametro1GridColumn.Name = "Parametro1GridColumn";
            this.Parametro1GridColumn.Visible = true;
            this.Parametro1GridColumn.VisibleIndex = 5;
            // 
            // Valor1GridColumn
            // 
            this.Valor1GridColumn.Caption = "Valor 1";
            this.Valor1GridColumn.FieldName = "Valor1";
            this.Valor1GridColumn.Name = "Valor1GridColumn";
            this.Valor1GridColumn.Visible = true;
            this.Valor1GridColumn.VisibleIndex = 6;
            // 
            // Parametro2GridColumn
            // 
            this.Parametro2GridColumn.Caption = "Parámetro 2";
            this.Parametro2GridColumn.FieldName = "Parametro2";
            this.Parametro2GridColumn.Name = "Parametro2GridColumn";
            this.Parametro2GridColumn.Visible = true;
            this.Parametro2GridColumn.VisibleIndex = 7;
            // 
            // Valor2GridColumn
            // 
            this.Valor2GridColumn.Caption = "Valor 2";
            this.Valor2GridColumn.FieldName = "Valor2";
            this.Valor2GridColumn.Name = "Valor2GridColumn";
            this.Valor2GridColumn.Visible = true;
            this.Valor2GridColumn.VisibleIndex = 8;
            // 
            // Parametro3GridColumn
            // 
            this.Parametro3GridColumn.Caption = "Parámetro 3";
            this.Parametro3GridColumn.FieldName = "Parametro3";
            this.Parametro3GridColumn.Name = "Parametro3GridColumn";
            this.Parametro3GridColumn.Visible = true;
            this.Parametro3GridColumn.VisibleIndex = 9;
            // 
            // Valor3GridColumn
            // 
            this.Valor3GridColumn.Caption = "Valor 3";
            this.Valor3GridColumn.FieldName = "Valor3";
            this.Valor3GridColumn.Name = "Valor3GridColumn";
            this.Valor3GridColumn.Visible = true;
            this.Valor3GridColumn.VisibleIndex = 10;
            // 
            // Parametro4GridColumn
            // 
            this.Parametro4GridColumn.Caption = "Parámetro 4";
            this.Parametro4GridColumn.FieldName = "Parametro4";
            this.Parametro4GridColumn.Name = "Parametro4GridColumn";
            this.Parametro4GridColumn.Visible = true;
            this.Parametro4GridColumn.VisibleIndex = 11;
            // 
            // Valor4GridColumn
            // 
            this.Valor4GridColumn.Caption = "Valor 4";
            this.Valor4GridColumn.FieldName = "Valor4";
            this.Valor4GridColumn.Name = "Valor4GridColumn";
            this.Valor4GridColumn.Visible = true;
            this.Valor4GridColumn.VisibleIndex = 12;
            // 
            // Parametro5GridColumn
            // 
            this.Parametro5GridColumn.Caption = "Parámetro 5";
            this.Parametro5GridColumn.FieldName = "Parametro5";
            this.Parametro5GridColumn.Name = "Parametro5GridColumn";
            this.Parametro5GridColumn.Visible = true;
            this.Parametro5GridColumn.VisibleIndex = 13;
            // 
            // Valor5GridColumn
            // 
            this.Valor5GridColumn.Caption = "Valor 5";
            this.Valor5GridColumn.FieldName = "Valor5";
            this.Valor5GridColumn.Name = "Valor5GridColumn";
            this.Valor5GridColumn.Visible = true;
            this.Valor5GridColumn.VisibleIndex = 14;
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
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(798, 434);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.IdVariableButtonEdit;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Variable:";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.NombreVariableTextEdit;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.TituloTextEdit;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "Título de la notificación:";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ExtraData1ComboBoxEdit;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Dato extra 1:";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ExtraData2ComboBoxEdit;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Dato extra 2:";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.ExtraData3ComboBoxEdit;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "Dato extra 3:";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.ExtraData4ComboBoxEdit;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Text = "Dato extra 4:";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.ExtraData5ComboBoxEdit;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Text = "Dato extra 5:";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.EmailTemplateSpinEdit;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Text = "Plantilla de correo:";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.EmailsTextEdit;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Text = "Correos adicionales:";
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.GroupNotificationCheckEdit;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.AdjuntosGridControl;
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Text = "Adjuntos (reportes, documentos y tableros):";
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // xTMP260010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 599);
            this.Name = "xTMP260010";
            this.Text = "Plantilla de notificación";
            this.Load += new System.EventHandler(this.xTMP260010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjuntosGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdjuntosGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecursoTipoRepositoryItemLookUpEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EnvioRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonPage generalPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup Procesos;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup Adjuntos;
        private DevExpress.XtraBars.BarButtonItem guardarBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem agregarAdjuntoBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem eliminarAdjuntoBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ButtonEdit IdVariableButtonEdit;
        private DevExpress.XtraEditors.TextEdit NombreVariableTextEdit;
        private DevExpress.XtraEditors.TextEdit TituloTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ExtraData1ComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ExtraData2ComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ExtraData3ComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ExtraData4ComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit ExtraData5ComboBoxEdit;
        private DevExpress.XtraEditors.SpinEdit EmailTemplateSpinEdit;
        private DevExpress.XtraEditors.TextEdit EmailsTextEdit;
        private DevExpress.XtraEditors.CheckEdit GroupNotificationCheckEdit;
        private DevExpress.XtraGrid.GridControl AdjuntosGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView AdjuntosGridView;
        private DevExpress.XtraGrid.Columns.GridColumn RecursoTipoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RecursoIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn TituloMovilGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EnvioEmailGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EnvioMovilGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Parametro1GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Valor1GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Parametro2GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Valor2GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Parametro3GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Valor3GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Parametro4GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Valor4GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Parametro5GridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn Valor5GridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RecursoTipoRepositoryItemLookUpEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit EnvioRepositoryItemCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    }
}
