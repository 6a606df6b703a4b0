using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraWizard;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.eBook.Controls;
using LORVAVEX.MINETRA.WinForms.eBook.Controls;
namespace TellMe.Forms;

public partial class xTMP250010 : eBookGeneralRibbonForm
{
    /// <summary>
    /// Wizard step order comes from Pages.AddRange, not Controls.Add; the project page follows
    /// general data.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(xTMP250010));
        repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        variableWizardControl = new DevExpress.XtraWizard.WizardControl();
        welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
        layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        generalDataVariablePage = new DevExpress.XtraWizard.WizardPage();
        layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
        horaTimeEdit = new DevExpress.XtraEditors.TimeEdit();
        labelControl2 = new DevExpress.XtraEditors.LabelControl();
        nombreTextEdit = new DevExpress.XtraEditors.TextEdit();
        descripcionTextEdit = new DevExpress.XtraEditors.TextEdit();
        frecuenciaComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        diaComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        chkUseScript = new DevExpress.XtraEditors.CheckEdit();
        layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        diaLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        horaLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        chkLayout = new DevExpress.XtraLayout.LayoutControlItem();
        completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
        layoutControl11 = new DevExpress.XtraLayout.LayoutControl();
        labelControl9 = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
        sqlQueryBookSelectionWizardPage = new DevExpress.XtraWizard.WizardPage();
        layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
        labelControl3 = new DevExpress.XtraEditors.LabelControl();
        GroupControl1 = new DevExpress.XtraEditors.GroupControl();
        layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
        ComplementaryTreeList = new DevExpress.XtraTreeList.TreeList();
        IdComplementaryTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        BookCaomplementaryTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        MasterBookTreeList = new DevExpress.XtraTreeList.TreeList();
        IdTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        BookTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        DeleteBookSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        AddBookSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        MasterBookSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        SelectBookXtraUserControl1 = new SelectBookXtraUserControl();
        layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
        emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
        emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
        emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
        emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
        sqlQueryBookRelationsWizardPage = new DevExpress.XtraWizard.WizardPage();
        layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
        FilterGroupControl = new DevExpress.XtraEditors.GroupControl();
        BookRelationsXtraUserControl1 = new BookRelationsXtraUserControl();
        labelControl4 = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
        sqlQueryFieldRelationsWizardPage = new DevExpress.XtraWizard.WizardPage();
        dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
        GroupControl2 = new DevExpress.XtraEditors.GroupControl();
        FilterSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
        BuildFiltersXtraUserControl1 = new BuildFiltersXtraUserControl();
        labelControl5 = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
        sqlQueryFieldsToReturnSelectionWizardPage = new DevExpress.XtraWizard.WizardPage();
        layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
        GroupControl3 = new DevExpress.XtraEditors.GroupControl();
        FieldSelectionSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
        FieldsGridControl = new DevExpress.XtraGrid.GridControl();
        FieldsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        FilterBloquGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        FilterCampoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        FilterAliasGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        FilterOrdenGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        PanelControl1 = new DevExpress.XtraEditors.PanelControl();
        DeleteFormulationSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        DownSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        UpSimpleButton = new DevExpress.XtraEditors.SimpleButton();
        labelControl6 = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
        sqlQueryGeneratedWizardPage = new DevExpress.XtraWizard.WizardPage();
        layoutControl8 = new DevExpress.XtraLayout.LayoutControl();
        layoutControl9 = new DevExpress.XtraLayout.LayoutControl();
        GraficoXtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
        sqlQueryMemoEdit = new DevExpress.XtraEditors.MemoEdit();
        layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
        labelControl7 = new DevExpress.XtraEditors.LabelControl();
        layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
        sqlQueryPreviewWizardPage = new DevExpress.XtraWizard.WizardPage();
        layoutControl10 = new DevExpress.XtraLayout.LayoutControl();
        labelControl8 = new DevExpress.XtraEditors.LabelControl();
        GroupControl5 = new DevExpress.XtraEditors.GroupControl();
        PreviewGridControl = new DevExpress.XtraGrid.GridControl();
        PreviewGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
        frequencySettingsWizardPage = new DevExpress.XtraWizard.WizardPage();
        layoutControl12 = new DevExpress.XtraLayout.LayoutControl();
        labelControl10 = new DevExpress.XtraEditors.LabelControl();
        systemComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        relatedTableButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
        fireEventComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        layoutControlGroup14 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
        gridFieldsWizardPage = new DevExpress.XtraWizard.WizardPage();
        layoutControl13 = new DevExpress.XtraLayout.LayoutControl();
        labelControl11 = new DevExpress.XtraEditors.LabelControl();
        fieldsRequestGridControl = new DevExpress.XtraGrid.GridControl();
        gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        NogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        AliasgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        NotificaciongridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        layoutControlGroup15 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
        identifierFieldSelectionWizardPage = new DevExpress.XtraWizard.WizardPage();
        layoutControl14 = new DevExpress.XtraLayout.LayoutControl();
        labelControl12 = new DevExpress.XtraEditors.LabelControl();
        cbxCampoIdentificador = new DevExpress.XtraEditors.ComboBoxEdit();
        layoutControlGroup16 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
        ProyectwizardPage = new DevExpress.XtraWizard.WizardPage();
        layoutControl15 = new DevExpress.XtraLayout.LayoutControl();
        labelControl13 = new DevExpress.XtraEditors.LabelControl();
        SearchsimpleButton = new DevExpress.XtraEditors.SimpleButton();
        LicensetextEdit = new DevExpress.XtraEditors.TextEdit();
        ProyectbuttonEdit = new DevExpress.XtraEditors.ButtonEdit();
        layoutControlGroup17 = new DevExpress.XtraLayout.LayoutControlGroup();
        emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
        LicenselayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        SearchlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
        Root = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
        layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
        ReportDataSet1 = new ReportsDataSet();
        checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
        layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
        splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
        splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
        ((ISupportInitialize)RibbonControl).BeginInit();
        ((ISupportInitialize)ClientPanel).BeginInit();
        ClientPanel.SuspendLayout();
        ((ISupportInitialize)GeneralSmallImageCollection).BeginInit();
        ((ISupportInitialize)RepositoryItemProgressBar1).BeginInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)variableWizardControl).BeginInit();
        variableWizardControl.SuspendLayout();
        welcomeWizardPage1.SuspendLayout();
        ((ISupportInitialize)layoutControl2).BeginInit();
        layoutControl2.SuspendLayout();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)emptySpaceItem1).BeginInit();
        generalDataVariablePage.SuspendLayout();
        ((ISupportInitialize)layoutControl3).BeginInit();
        layoutControl3.SuspendLayout();
        ((ISupportInitialize)horaTimeEdit.Properties).BeginInit();
        ((ISupportInitialize)nombreTextEdit.Properties).BeginInit();
        ((ISupportInitialize)descripcionTextEdit.Properties).BeginInit();
        ((ISupportInitialize)frecuenciaComboBoxEdit.Properties).BeginInit();
        ((ISupportInitialize)diaComboBoxEdit.Properties).BeginInit();
        ((ISupportInitialize)chkUseScript.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup2).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        ((ISupportInitialize)emptySpaceItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        ((ISupportInitialize)layoutControlItem5).BeginInit();
        ((ISupportInitialize)layoutControlItem6).BeginInit();
        ((ISupportInitialize)diaLayoutControlItem).BeginInit();
        ((ISupportInitialize)horaLayoutControlItem).BeginInit();
        ((ISupportInitialize)chkLayout).BeginInit();
        completionWizardPage1.SuspendLayout();
        ((ISupportInitialize)layoutControl11).BeginInit();
        layoutControl11.SuspendLayout();
        ((ISupportInitialize)layoutControlGroup13).BeginInit();
        ((ISupportInitialize)layoutControlItem30).BeginInit();
        ((ISupportInitialize)emptySpaceItem9).BeginInit();
        sqlQueryBookSelectionWizardPage.SuspendLayout();
        ((ISupportInitialize)layoutControl4).BeginInit();
        layoutControl4.SuspendLayout();
        ((ISupportInitialize)GroupControl1).BeginInit();
        GroupControl1.SuspendLayout();
        ((ISupportInitialize)layoutControl5).BeginInit();
        layoutControl5.SuspendLayout();
        ((ISupportInitialize)ComplementaryTreeList).BeginInit();
        ((ISupportInitialize)MasterBookTreeList).BeginInit();
        ((ISupportInitialize)layoutControlGroup4).BeginInit();
        ((ISupportInitialize)emptySpaceItem3).BeginInit();
        ((ISupportInitialize)layoutControlItem9).BeginInit();
        ((ISupportInitialize)emptySpaceItem4).BeginInit();
        ((ISupportInitialize)emptySpaceItem5).BeginInit();
        ((ISupportInitialize)emptySpaceItem6).BeginInit();
        ((ISupportInitialize)layoutControlItem10).BeginInit();
        ((ISupportInitialize)layoutControlItem11).BeginInit();
        ((ISupportInitialize)emptySpaceItem7).BeginInit();
        ((ISupportInitialize)emptySpaceItem8).BeginInit();
        ((ISupportInitialize)layoutControlItem12).BeginInit();
        ((ISupportInitialize)layoutControlItem13).BeginInit();
        ((ISupportInitialize)layoutControlItem14).BeginInit();
        ((ISupportInitialize)layoutControlGroup3).BeginInit();
        ((ISupportInitialize)layoutControlItem15).BeginInit();
        ((ISupportInitialize)layoutControlItem16).BeginInit();
        sqlQueryBookRelationsWizardPage.SuspendLayout();
        ((ISupportInitialize)layoutControl6).BeginInit();
        layoutControl6.SuspendLayout();
        ((ISupportInitialize)FilterGroupControl).BeginInit();
        FilterGroupControl.SuspendLayout();
        ((ISupportInitialize)layoutControlGroup5).BeginInit();
        ((ISupportInitialize)layoutControlItem17).BeginInit();
        ((ISupportInitialize)layoutControlItem18).BeginInit();
        sqlQueryFieldRelationsWizardPage.SuspendLayout();
        ((ISupportInitialize)dataLayoutControl1).BeginInit();
        dataLayoutControl1.SuspendLayout();
        ((ISupportInitialize)GroupControl2).BeginInit();
        GroupControl2.SuspendLayout();
        ((ISupportInitialize)FilterSplitContainerControl).BeginInit();
        FilterSplitContainerControl.SuspendLayout();
        ((ISupportInitialize)layoutControlGroup6).BeginInit();
        ((ISupportInitialize)layoutControlItem19).BeginInit();
        ((ISupportInitialize)layoutControlItem20).BeginInit();
        sqlQueryFieldsToReturnSelectionWizardPage.SuspendLayout();
        ((ISupportInitialize)layoutControl7).BeginInit();
        layoutControl7.SuspendLayout();
        ((ISupportInitialize)GroupControl3).BeginInit();
        GroupControl3.SuspendLayout();
        ((ISupportInitialize)FieldSelectionSplitContainerControl).BeginInit();
        FieldSelectionSplitContainerControl.SuspendLayout();
        ((ISupportInitialize)FieldsGridControl).BeginInit();
        ((ISupportInitialize)FieldsGridView).BeginInit();
        ((ISupportInitialize)PanelControl1).BeginInit();
        PanelControl1.SuspendLayout();
        ((ISupportInitialize)layoutControlGroup7).BeginInit();
        ((ISupportInitialize)layoutControlItem21).BeginInit();
        ((ISupportInitialize)layoutControlItem22).BeginInit();
        sqlQueryGeneratedWizardPage.SuspendLayout();
        ((ISupportInitialize)layoutControl8).BeginInit();
        layoutControl8.SuspendLayout();
        ((ISupportInitialize)layoutControl9).BeginInit();
        layoutControl9.SuspendLayout();
        ((ISupportInitialize)sqlQueryMemoEdit.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup11).BeginInit();
        ((ISupportInitialize)layoutControlItem26).BeginInit();
        ((ISupportInitialize)layoutControlItem27).BeginInit();
        ((ISupportInitialize)layoutControlGroup8).BeginInit();
        ((ISupportInitialize)layoutControlItem23).BeginInit();
        ((ISupportInitialize)layoutControlGroup10).BeginInit();
        ((ISupportInitialize)layoutControlItem25).BeginInit();
        sqlQueryPreviewWizardPage.SuspendLayout();
        ((ISupportInitialize)layoutControl10).BeginInit();
        layoutControl10.SuspendLayout();
        ((ISupportInitialize)GroupControl5).BeginInit();
        GroupControl5.SuspendLayout();
        ((ISupportInitialize)PreviewGridControl).BeginInit();
        ((ISupportInitialize)PreviewGridView).BeginInit();
        ((ISupportInitialize)layoutControlGroup12).BeginInit();
        ((ISupportInitialize)layoutControlItem28).BeginInit();
        ((ISupportInitialize)layoutControlItem29).BeginInit();
        frequencySettingsWizardPage.SuspendLayout();
        ((ISupportInitialize)layoutControl12).BeginInit();
        layoutControl12.SuspendLayout();
        ((ISupportInitialize)systemComboBoxEdit.Properties).BeginInit();
        ((ISupportInitialize)relatedTableButtonEdit.Properties).BeginInit();
        ((ISupportInitialize)fireEventComboBoxEdit.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup14).BeginInit();
        ((ISupportInitialize)layoutControlItem7).BeginInit();
        ((ISupportInitialize)emptySpaceItem10).BeginInit();
        ((ISupportInitialize)layoutControlItem8).BeginInit();
        ((ISupportInitialize)layoutControlItem31).BeginInit();
        ((ISupportInitialize)layoutControlItem33).BeginInit();
        gridFieldsWizardPage.SuspendLayout();
        ((ISupportInitialize)layoutControl13).BeginInit();
        layoutControl13.SuspendLayout();
        ((ISupportInitialize)fieldsRequestGridControl).BeginInit();
        ((ISupportInitialize)gridView1).BeginInit();
        ((ISupportInitialize)layoutControlGroup15).BeginInit();
        ((ISupportInitialize)layoutControlItem36).BeginInit();
        ((ISupportInitialize)layoutControlItem34).BeginInit();
        ((ISupportInitialize)emptySpaceItem11).BeginInit();
        identifierFieldSelectionWizardPage.SuspendLayout();
        ((ISupportInitialize)layoutControl14).BeginInit();
        layoutControl14.SuspendLayout();
        ((ISupportInitialize)cbxCampoIdentificador.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup16).BeginInit();
        ((ISupportInitialize)layoutControlItem35).BeginInit();
        ((ISupportInitialize)layoutControlItem37).BeginInit();
        ProyectwizardPage.SuspendLayout();
        ((ISupportInitialize)layoutControl15).BeginInit();
        layoutControl15.SuspendLayout();
        ((ISupportInitialize)LicensetextEdit.Properties).BeginInit();
        ((ISupportInitialize)ProyectbuttonEdit.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup17).BeginInit();
        ((ISupportInitialize)emptySpaceItem12).BeginInit();
        ((ISupportInitialize)LicenselayoutControlItem).BeginInit();
        ((ISupportInitialize)SearchlayoutControlItem).BeginInit();
        ((ISupportInitialize)layoutControlItem38).BeginInit();
        ((ISupportInitialize)layoutControlItem39).BeginInit();
        ((ISupportInitialize)Root).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)memoEdit1.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup9).BeginInit();
        ((ISupportInitialize)layoutControlItem24).BeginInit();
        ((ISupportInitialize)ReportDataSet1).BeginInit();
        ((ISupportInitialize)checkEdit1.Properties).BeginInit();
        ((ISupportInitialize)layoutControlItem32).BeginInit();
        ((ISupportInitialize)splitterItem1).BeginInit();
        ((ISupportInitialize)splitterItem2).BeginInit();
        SuspendLayout();
        // 
        // RibbonControl
        // 
        RibbonControl.ApplicationButtonImageOptions.Image = (Image)resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image");
        RibbonControl.ExpandCollapseItem.Id = 0;
        RibbonControl.SearchEditItem.Alignment = BarItemLinkAlignment.Right;
        RibbonControl.SearchEditItem.EditWidth = 150;
        RibbonControl.SearchEditItem.Id = -5000;
        RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DefaultBoolean.True;
        RibbonControl.Size = new Size(878, 58);
        RibbonControl.Toolbar.ShowCustomizeItem = false;
        // 
        // ClientPanel
        // 
        ClientPanel.Controls.Add(layoutControl1);
        ClientPanel.Size = new Size(878, 517);
        // 
        // GeneralSmallImageCollection
        // 
        GeneralSmallImageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("GeneralSmallImageCollection.ImageStream");
        GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
        GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
        GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
        GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
        GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
        // 
        // repositoryItemCheckEdit1
        // 
        repositoryItemCheckEdit1.AutoHeight = false;
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(variableWizardControl);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = Root;
        layoutControl1.Size = new Size(878, 517);
        layoutControl1.TabIndex = 0;
        layoutControl1.Text = "layoutControl1";
        // 
        // variableWizardControl
        // 
        variableWizardControl.Controls.Add(welcomeWizardPage1);
        variableWizardControl.Controls.Add(generalDataVariablePage);
        variableWizardControl.Controls.Add(completionWizardPage1);
        variableWizardControl.Controls.Add(sqlQueryBookSelectionWizardPage);
        variableWizardControl.Controls.Add(sqlQueryBookRelationsWizardPage);
        variableWizardControl.Controls.Add(sqlQueryFieldRelationsWizardPage);
        variableWizardControl.Controls.Add(sqlQueryFieldsToReturnSelectionWizardPage);
        variableWizardControl.Controls.Add(sqlQueryGeneratedWizardPage);
        variableWizardControl.Controls.Add(sqlQueryPreviewWizardPage);
        variableWizardControl.Controls.Add(frequencySettingsWizardPage);
        variableWizardControl.Controls.Add(gridFieldsWizardPage);
        variableWizardControl.Controls.Add(identifierFieldSelectionWizardPage);
        variableWizardControl.Controls.Add(ProyectwizardPage);
        variableWizardControl.Dock = DockStyle.Fill;
        variableWizardControl.Name = "variableWizardControl";
        variableWizardControl.Pages.AddRange(new BaseWizardPage[] { welcomeWizardPage1, generalDataVariablePage, ProyectwizardPage, sqlQueryBookSelectionWizardPage, sqlQueryBookRelationsWizardPage, sqlQueryFieldRelationsWizardPage, sqlQueryFieldsToReturnSelectionWizardPage, sqlQueryGeneratedWizardPage, sqlQueryPreviewWizardPage, frequencySettingsWizardPage, gridFieldsWizardPage, identifierFieldSelectionWizardPage, completionWizardPage1 });
        variableWizardControl.Size = new Size(854, 493);
        variableWizardControl.Text = "";
        variableWizardControl.UseCancelButton = false;
        variableWizardControl.WizardStyle = WizardStyle.WizardAero;
        variableWizardControl.CancelClick += variableWizardControl_CancelClick;
        variableWizardControl.FinishClick += variableWizardControl_FinishClick;
        variableWizardControl.NextClick += variableWizardControl_NextClick;
        variableWizardControl.PrevClick += variableWizardControl_PrevClick;
        // 
        // welcomeWizardPage1
        // 
        welcomeWizardPage1.Controls.Add(layoutControl2);
        welcomeWizardPage1.Name = "welcomeWizardPage1";
        welcomeWizardPage1.Size = new Size(794, 326);
        welcomeWizardPage1.Text = "Bienvenido al asistente de configuración de variables";
        // 
        // layoutControl2
        // 
        layoutControl2.Controls.Add(labelControl1);
        layoutControl2.Dock = DockStyle.Fill;
        layoutControl2.Location = new Point(0, 0);
        layoutControl2.Name = "layoutControl2";
        layoutControl2.Root = layoutControlGroup1;
        layoutControl2.Size = new Size(794, 326);
        layoutControl2.TabIndex = 0;
        layoutControl2.Text = "layoutControl2";
        // 
        // labelControl1
        // 
        labelControl1.AutoSizeMode = LabelAutoSizeMode.Vertical;
        labelControl1.Location = new Point(12, 12);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new Size(770, 52);
        labelControl1.StyleController = layoutControl2;
        labelControl1.TabIndex = 4;
        labelControl1.Text = resources.GetString("labelControl1.Text");
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, emptySpaceItem1 });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Size = new Size(794, 326);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = labelControl1;
        layoutControlItem2.Location = new Point(0, 0);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new Size(774, 56);
        layoutControlItem2.TextSize = new Size(0, 0);
        layoutControlItem2.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new Point(0, 56);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(774, 250);
        emptySpaceItem1.TextSize = new Size(0, 0);
        // 
        // generalDataVariablePage
        // 
        generalDataVariablePage.Controls.Add(layoutControl3);
        generalDataVariablePage.Name = "generalDataVariablePage";
        generalDataVariablePage.Size = new Size(794, 326);
        generalDataVariablePage.Text = "Datos generales de la variable";
        // 
        // layoutControl3
        // 
        layoutControl3.Controls.Add(horaTimeEdit);
        layoutControl3.Controls.Add(labelControl2);
        layoutControl3.Controls.Add(nombreTextEdit);
        layoutControl3.Controls.Add(descripcionTextEdit);
        layoutControl3.Controls.Add(frecuenciaComboBoxEdit);
        layoutControl3.Controls.Add(diaComboBoxEdit);
        layoutControl3.Controls.Add(chkUseScript);
        layoutControl3.Dock = DockStyle.Fill;
        layoutControl3.Location = new Point(0, 0);
        layoutControl3.Name = "layoutControl3";
        layoutControl3.Root = layoutControlGroup2;
        layoutControl3.Size = new Size(794, 326);
        layoutControl3.TabIndex = 0;
        layoutControl3.Text = "layoutControl3";
        // 
        // horaTimeEdit
        // 
        horaTimeEdit.EditValue = new DateTime(2020, 10, 27, 0, 0, 0, 0);
        horaTimeEdit.Location = new Point(179, 104);
        horaTimeEdit.MenuManager = RibbonControl;
        horaTimeEdit.Name = "horaTimeEdit";
        horaTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        horaTimeEdit.Properties.Mask.EditMask = "HH:mm";
        horaTimeEdit.Size = new Size(603, 20);
        horaTimeEdit.StyleController = layoutControl3;
        horaTimeEdit.TabIndex = 10;
        // 
        // labelControl2
        // 
        labelControl2.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl2.Appearance.Options.UseFont = true;
        labelControl2.Location = new Point(12, 12);
        labelControl2.Name = "labelControl2";
        labelControl2.Size = new Size(573, 13);
        labelControl2.StyleController = layoutControl3;
        labelControl2.TabIndex = 4;
        labelControl2.Text = "Primero debe ingresar los datos generales de la variable, favor de llenar todos los campos solicitados.";
        // 
        // nombreTextEdit
        // 
        nombreTextEdit.Location = new Point(179, 32);
        nombreTextEdit.MenuManager = RibbonControl;
        nombreTextEdit.Name = "nombreTextEdit";
        nombreTextEdit.Size = new Size(603, 20);
        nombreTextEdit.StyleController = layoutControl3;
        nombreTextEdit.TabIndex = 5;
        // 
        // descripcionTextEdit
        // 
        descripcionTextEdit.Location = new Point(179, 56);
        descripcionTextEdit.MenuManager = RibbonControl;
        descripcionTextEdit.Name = "descripcionTextEdit";
        descripcionTextEdit.Size = new Size(603, 20);
        descripcionTextEdit.StyleController = layoutControl3;
        descripcionTextEdit.TabIndex = 6;
        // 
        // frecuenciaComboBoxEdit
        // 
        frecuenciaComboBoxEdit.Location = new Point(179, 80);
        frecuenciaComboBoxEdit.MenuManager = RibbonControl;
        frecuenciaComboBoxEdit.Name = "frecuenciaComboBoxEdit";
        frecuenciaComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        frecuenciaComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        frecuenciaComboBoxEdit.Size = new Size(603, 20);
        frecuenciaComboBoxEdit.StyleController = layoutControl3;
        frecuenciaComboBoxEdit.TabIndex = 7;
        frecuenciaComboBoxEdit.SelectedIndexChanged += frecuenciaComboBox_SelectedIndexChanged;
        // 
        // diaComboBoxEdit
        // 
        diaComboBoxEdit.Location = new Point(179, 128);
        diaComboBoxEdit.MenuManager = RibbonControl;
        diaComboBoxEdit.Name = "diaComboBoxEdit";
        diaComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        diaComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        diaComboBoxEdit.Size = new Size(603, 20);
        diaComboBoxEdit.StyleController = layoutControl3;
        diaComboBoxEdit.TabIndex = 9;
        // 
        // chkUseScript
        // 
        chkUseScript.Location = new Point(12, 152);
        chkUseScript.MenuManager = RibbonControl;
        chkUseScript.Name = "chkUseScript";
        chkUseScript.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        chkUseScript.Properties.Appearance.Options.UseFont = true;
        chkUseScript.Properties.Caption = "Generar consulta a Base de Datos";
        chkUseScript.Size = new Size(770, 20);
        chkUseScript.StyleController = layoutControl3;
        chkUseScript.TabIndex = 11;
        chkUseScript.CheckedChanged += chkUseScript_CheckedChanged;
        // 
        // layoutControlGroup2
        // 
        layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup2.GroupBordersVisible = false;
        layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem3, emptySpaceItem2, layoutControlItem4, layoutControlItem5, layoutControlItem6, diaLayoutControlItem, horaLayoutControlItem, chkLayout });
        layoutControlGroup2.Name = "layoutControlGroup2";
        layoutControlGroup2.Size = new Size(794, 326);
        layoutControlGroup2.TextVisible = false;
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = labelControl2;
        layoutControlItem3.Location = new Point(0, 0);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
        layoutControlItem3.Size = new Size(774, 20);
        layoutControlItem3.TextSize = new Size(0, 0);
        layoutControlItem3.TextVisible = false;
        // 
        // emptySpaceItem2
        // 
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.Location = new Point(0, 164);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new Size(774, 142);
        emptySpaceItem2.TextSize = new Size(0, 0);
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        layoutControlItem4.AppearanceItemCaption.ForeColor = Color.Red;
        layoutControlItem4.AppearanceItemCaption.Options.UseFont = true;
        layoutControlItem4.AppearanceItemCaption.Options.UseForeColor = true;
        layoutControlItem4.Control = nombreTextEdit;
        layoutControlItem4.Location = new Point(0, 20);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new Size(774, 24);
        layoutControlItem4.Text = "Nombre:      ";
        layoutControlItem4.TextSize = new Size(164, 13);
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        layoutControlItem5.AppearanceItemCaption.ForeColor = Color.Red;
        layoutControlItem5.AppearanceItemCaption.Options.UseFont = true;
        layoutControlItem5.AppearanceItemCaption.Options.UseForeColor = true;
        layoutControlItem5.Control = descripcionTextEdit;
        layoutControlItem5.Location = new Point(0, 44);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Size = new Size(774, 24);
        layoutControlItem5.Text = "Descripción:";
        layoutControlItem5.TextSize = new Size(164, 13);
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        layoutControlItem6.AppearanceItemCaption.ForeColor = Color.Red;
        layoutControlItem6.AppearanceItemCaption.Options.UseFont = true;
        layoutControlItem6.AppearanceItemCaption.Options.UseForeColor = true;
        layoutControlItem6.Control = frecuenciaComboBoxEdit;
        layoutControlItem6.Location = new Point(0, 68);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Size = new Size(774, 24);
        layoutControlItem6.Text = "Frecuencia de actualización:  ";
        layoutControlItem6.TextSize = new Size(164, 13);
        // 
        // diaLayoutControlItem
        // 
        diaLayoutControlItem.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        diaLayoutControlItem.AppearanceItemCaption.ForeColor = Color.Red;
        diaLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
        diaLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
        diaLayoutControlItem.Control = diaComboBoxEdit;
        diaLayoutControlItem.Location = new Point(0, 116);
        diaLayoutControlItem.Name = "diaLayoutControlItem";
        diaLayoutControlItem.Size = new Size(774, 24);
        diaLayoutControlItem.Text = "Día:";
        diaLayoutControlItem.TextSize = new Size(164, 13);
        // 
        // horaLayoutControlItem
        // 
        horaLayoutControlItem.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        horaLayoutControlItem.AppearanceItemCaption.ForeColor = Color.Red;
        horaLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
        horaLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
        horaLayoutControlItem.Control = horaTimeEdit;
        horaLayoutControlItem.Location = new Point(0, 92);
        horaLayoutControlItem.Name = "horaLayoutControlItem";
        horaLayoutControlItem.Size = new Size(774, 24);
        horaLayoutControlItem.Text = "Hora:";
        horaLayoutControlItem.TextSize = new Size(164, 13);
        // 
        // chkLayout
        // 
        chkLayout.Control = chkUseScript;
        chkLayout.Location = new Point(0, 140);
        chkLayout.Name = "chkLayout";
        chkLayout.Size = new Size(774, 24);
        chkLayout.TextSize = new Size(0, 0);
        chkLayout.TextVisible = false;
        // 
        // completionWizardPage1
        // 
        completionWizardPage1.Controls.Add(layoutControl11);
        completionWizardPage1.Name = "completionWizardPage1";
        completionWizardPage1.Size = new Size(794, 326);
        // 
        // layoutControl11
        // 
        layoutControl11.Controls.Add(labelControl9);
        layoutControl11.Dock = DockStyle.Fill;
        layoutControl11.Location = new Point(0, 0);
        layoutControl11.Name = "layoutControl11";
        layoutControl11.Root = layoutControlGroup13;
        layoutControl11.Size = new Size(794, 326);
        layoutControl11.TabIndex = 0;
        layoutControl11.Text = "layoutControl11";
        // 
        // labelControl9
        // 
        labelControl9.AutoSizeMode = LabelAutoSizeMode.Vertical;
        labelControl9.Location = new Point(12, 12);
        labelControl9.Name = "labelControl9";
        labelControl9.Size = new Size(770, 26);
        labelControl9.StyleController = layoutControl11;
        labelControl9.TabIndex = 4;
        labelControl9.Text = resources.GetString("labelControl9.Text");
        // 
        // layoutControlGroup13
        // 
        layoutControlGroup13.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup13.GroupBordersVisible = false;
        layoutControlGroup13.Items.AddRange(new BaseLayoutItem[] { layoutControlItem30, emptySpaceItem9 });
        layoutControlGroup13.Name = "layoutControlGroup13";
        layoutControlGroup13.Size = new Size(794, 326);
        layoutControlGroup13.TextVisible = false;
        // 
        // layoutControlItem30
        // 
        layoutControlItem30.Control = labelControl9;
        layoutControlItem30.Location = new Point(0, 0);
        layoutControlItem30.Name = "layoutControlItem30";
        layoutControlItem30.Size = new Size(774, 30);
        layoutControlItem30.TextSize = new Size(0, 0);
        layoutControlItem30.TextVisible = false;
        // 
        // emptySpaceItem9
        // 
        emptySpaceItem9.AllowHotTrack = false;
        emptySpaceItem9.Location = new Point(0, 30);
        emptySpaceItem9.Name = "emptySpaceItem9";
        emptySpaceItem9.Size = new Size(774, 276);
        emptySpaceItem9.TextSize = new Size(0, 0);
        // 
        // sqlQueryBookSelectionWizardPage
        // 
        sqlQueryBookSelectionWizardPage.Controls.Add(layoutControl4);
        sqlQueryBookSelectionWizardPage.Name = "sqlQueryBookSelectionWizardPage";
        sqlQueryBookSelectionWizardPage.Size = new Size(794, 326);
        sqlQueryBookSelectionWizardPage.Text = "Seleccion de Books";
        sqlQueryBookSelectionWizardPage.PageValidating += sqlQueryBookSelectionWizardPage_PageValidating;
        sqlQueryBookSelectionWizardPage.PageCommit += sqlQueryBookSelectionWizardPage_PageCommit;
        sqlQueryBookSelectionWizardPage.Enter += sqlQueryBookSelectionWizardPage_Enter;
        // 
        // layoutControl4
        // 
        layoutControl4.Controls.Add(labelControl3);
        layoutControl4.Controls.Add(GroupControl1);
        layoutControl4.Dock = DockStyle.Fill;
        layoutControl4.Location = new Point(0, 0);
        layoutControl4.Name = "layoutControl4";
        layoutControl4.Root = layoutControlGroup3;
        layoutControl4.Size = new Size(794, 326);
        layoutControl4.TabIndex = 0;
        layoutControl4.Text = "layoutControl4";
        // 
        // labelControl3
        // 
        labelControl3.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl3.Appearance.Options.UseFont = true;
        labelControl3.Location = new Point(2, 2);
        labelControl3.Name = "labelControl3";
        labelControl3.Size = new Size(440, 13);
        labelControl3.StyleController = layoutControl4;
        labelControl3.TabIndex = 5;
        labelControl3.Text = "Seleccione los books que considere necesarios para poder realizar la consulta.";
        // 
        // GroupControl1
        // 
        GroupControl1.Controls.Add(layoutControl5);
        GroupControl1.Location = new Point(2, 22);
        GroupControl1.Name = "GroupControl1";
        GroupControl1.Size = new Size(790, 302);
        GroupControl1.TabIndex = 4;
        GroupControl1.Text = "Books disponibles...";
        // 
        // layoutControl5
        // 
        layoutControl5.Controls.Add(ComplementaryTreeList);
        layoutControl5.Controls.Add(MasterBookTreeList);
        layoutControl5.Controls.Add(DeleteBookSimpleButton);
        layoutControl5.Controls.Add(AddBookSimpleButton);
        layoutControl5.Controls.Add(MasterBookSimpleButton);
        layoutControl5.Controls.Add(SelectBookXtraUserControl1);
        layoutControl5.Dock = DockStyle.Fill;
        layoutControl5.Location = new Point(2, 23);
        layoutControl5.Name = "layoutControl5";
        layoutControl5.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(280, 148, 250, 350);
        layoutControl5.OptionsView.UseDefaultDragAndDropRendering = false;
        layoutControl5.Root = layoutControlGroup4;
        layoutControl5.Size = new Size(786, 277);
        layoutControl5.TabIndex = 0;
        layoutControl5.Text = "layoutControl5";
        // 
        // ComplementaryTreeList
        // 
        ComplementaryTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { IdComplementaryTreeListColumn, BookCaomplementaryTreeListColumn });
        ComplementaryTreeList.Location = new Point(471, 135);
        ComplementaryTreeList.Name = "ComplementaryTreeList";
        ComplementaryTreeList.Size = new Size(303, 130);
        ComplementaryTreeList.TabIndex = 13;
        // 
        // IdComplementaryTreeListColumn
        // 
        IdComplementaryTreeListColumn.Caption = "Id";
        IdComplementaryTreeListColumn.FieldName = "cve_bloq";
        IdComplementaryTreeListColumn.Name = "IdComplementaryTreeListColumn";
        IdComplementaryTreeListColumn.OptionsColumn.AllowEdit = false;
        IdComplementaryTreeListColumn.OptionsColumn.ReadOnly = true;
        IdComplementaryTreeListColumn.Visible = true;
        IdComplementaryTreeListColumn.VisibleIndex = 0;
        // 
        // BookCaomplementaryTreeListColumn
        // 
        BookCaomplementaryTreeListColumn.Caption = "Book";
        BookCaomplementaryTreeListColumn.FieldName = "des_bloq";
        BookCaomplementaryTreeListColumn.Name = "BookCaomplementaryTreeListColumn";
        BookCaomplementaryTreeListColumn.OptionsColumn.AllowEdit = false;
        BookCaomplementaryTreeListColumn.OptionsColumn.ReadOnly = true;
        BookCaomplementaryTreeListColumn.Visible = true;
        BookCaomplementaryTreeListColumn.VisibleIndex = 1;
        // 
        // MasterBookTreeList
        // 
        MasterBookTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { IdTreeListColumn, BookTreeListColumn });
        MasterBookTreeList.Location = new Point(471, 28);
        MasterBookTreeList.Name = "MasterBookTreeList";
        MasterBookTreeList.Size = new Size(303, 87);
        MasterBookTreeList.TabIndex = 12;
        // 
        // IdTreeListColumn
        // 
        IdTreeListColumn.Caption = "Id";
        IdTreeListColumn.FieldName = "cve_bloq";
        IdTreeListColumn.Name = "IdTreeListColumn";
        IdTreeListColumn.OptionsColumn.AllowEdit = false;
        IdTreeListColumn.OptionsColumn.ReadOnly = true;
        IdTreeListColumn.Visible = true;
        IdTreeListColumn.VisibleIndex = 0;
        // 
        // BookTreeListColumn
        // 
        BookTreeListColumn.Caption = "Book";
        BookTreeListColumn.FieldName = "des_bloq";
        BookTreeListColumn.Name = "BookTreeListColumn";
        BookTreeListColumn.OptionsColumn.AllowEdit = false;
        BookTreeListColumn.OptionsColumn.ReadOnly = true;
        BookTreeListColumn.Visible = true;
        BookTreeListColumn.VisibleIndex = 1;
        // 
        // DeleteBookSimpleButton
        // 
        DeleteBookSimpleButton.Location = new Point(388, 177);
        DeleteBookSimpleButton.Name = "DeleteBookSimpleButton";
        DeleteBookSimpleButton.Size = new Size(43, 22);
        DeleteBookSimpleButton.StyleController = layoutControl5;
        DeleteBookSimpleButton.TabIndex = 9;
        DeleteBookSimpleButton.Text = "<-";
        DeleteBookSimpleButton.Click += DeleteBookSimpleButton_Click;
        // 
        // AddBookSimpleButton
        // 
        AddBookSimpleButton.Location = new Point(388, 133);
        AddBookSimpleButton.Name = "AddBookSimpleButton";
        AddBookSimpleButton.Size = new Size(43, 22);
        AddBookSimpleButton.StyleController = layoutControl5;
        AddBookSimpleButton.TabIndex = 8;
        AddBookSimpleButton.Text = "->";
        AddBookSimpleButton.Click += AddBookSimpleButton_Click;
        // 
        // MasterBookSimpleButton
        // 
        MasterBookSimpleButton.BackgroundImageLayout = ImageLayout.Stretch;
        MasterBookSimpleButton.Location = new Point(388, 51);
        MasterBookSimpleButton.Name = "MasterBookSimpleButton";
        MasterBookSimpleButton.Size = new Size(43, 22);
        MasterBookSimpleButton.StyleController = layoutControl5;
        MasterBookSimpleButton.TabIndex = 7;
        MasterBookSimpleButton.Text = "<->";
        MasterBookSimpleButton.Click += MasterBookSimpleButton_Click;
        // 
        // SelectBookXtraUserControl1
        // 
        SelectBookXtraUserControl1.Cursor = Cursors.Default;
        SelectBookXtraUserControl1.Location = new Point(12, 12);
        SelectBookXtraUserControl1.Name = "SelectBookXtraUserControl1";
        SelectBookXtraUserControl1.OriginalDatatable = null;
        SelectBookXtraUserControl1.Size = new Size(332, 253);
        SelectBookXtraUserControl1.TabIndex = 14;
        SelectBookXtraUserControl1.SelectBookDoubleClick += SelectBookXtraUserControl1_SelectBookDoubleClick;
        // 
        // layoutControlGroup4
        // 
        layoutControlGroup4.CustomizationFormText = "LayoutControlGroup1";
        layoutControlGroup4.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup4.GroupBordersVisible = false;
        layoutControlGroup4.Items.AddRange(new BaseLayoutItem[] { emptySpaceItem3, layoutControlItem9, emptySpaceItem4, emptySpaceItem5, emptySpaceItem6, layoutControlItem10, layoutControlItem11, emptySpaceItem7, emptySpaceItem8, layoutControlItem12, layoutControlItem13, layoutControlItem14 });
        layoutControlGroup4.Name = "Root";
        layoutControlGroup4.Size = new Size(786, 277);
        layoutControlGroup4.TextVisible = false;
        // 
        // emptySpaceItem3
        // 
        emptySpaceItem3.AllowHotTrack = false;
        emptySpaceItem3.CustomizationFormText = "EmptySpaceItem1";
        emptySpaceItem3.Location = new Point(376, 65);
        emptySpaceItem3.Name = "EmptySpaceItem1";
        emptySpaceItem3.Size = new Size(47, 56);
        emptySpaceItem3.TextSize = new Size(0, 0);
        // 
        // layoutControlItem9
        // 
        layoutControlItem9.Control = MasterBookSimpleButton;
        layoutControlItem9.CustomizationFormText = "LayoutControlItem4";
        layoutControlItem9.Location = new Point(376, 39);
        layoutControlItem9.Name = "LayoutControlItem4";
        layoutControlItem9.Size = new Size(47, 26);
        layoutControlItem9.TextSize = new Size(0, 0);
        layoutControlItem9.TextVisible = false;
        // 
        // emptySpaceItem4
        // 
        emptySpaceItem4.AllowHotTrack = false;
        emptySpaceItem4.CustomizationFormText = "EmptySpaceItem2";
        emptySpaceItem4.Location = new Point(336, 0);
        emptySpaceItem4.Name = "EmptySpaceItem2";
        emptySpaceItem4.Size = new Size(40, 257);
        emptySpaceItem4.TextSize = new Size(0, 0);
        // 
        // emptySpaceItem5
        // 
        emptySpaceItem5.AllowHotTrack = false;
        emptySpaceItem5.CustomizationFormText = "EmptySpaceItem3";
        emptySpaceItem5.Location = new Point(423, 0);
        emptySpaceItem5.Name = "EmptySpaceItem3";
        emptySpaceItem5.Size = new Size(36, 257);
        emptySpaceItem5.TextSize = new Size(0, 0);
        // 
        // emptySpaceItem6
        // 
        emptySpaceItem6.AllowHotTrack = false;
        emptySpaceItem6.CustomizationFormText = "EmptySpaceItem4";
        emptySpaceItem6.Location = new Point(376, 0);
        emptySpaceItem6.Name = "EmptySpaceItem4";
        emptySpaceItem6.Size = new Size(47, 39);
        emptySpaceItem6.TextSize = new Size(0, 0);
        // 
        // layoutControlItem10
        // 
        layoutControlItem10.Control = AddBookSimpleButton;
        layoutControlItem10.CustomizationFormText = "LayoutControlItem5";
        layoutControlItem10.Location = new Point(376, 121);
        layoutControlItem10.Name = "LayoutControlItem5";
        layoutControlItem10.Size = new Size(47, 26);
        layoutControlItem10.TextSize = new Size(0, 0);
        layoutControlItem10.TextVisible = false;
        // 
        // layoutControlItem11
        // 
        layoutControlItem11.Control = DeleteBookSimpleButton;
        layoutControlItem11.CustomizationFormText = "LayoutControlItem6";
        layoutControlItem11.Location = new Point(376, 165);
        layoutControlItem11.Name = "LayoutControlItem6";
        layoutControlItem11.Size = new Size(47, 26);
        layoutControlItem11.TextSize = new Size(0, 0);
        layoutControlItem11.TextVisible = false;
        // 
        // emptySpaceItem7
        // 
        emptySpaceItem7.AllowHotTrack = false;
        emptySpaceItem7.CustomizationFormText = "EmptySpaceItem6";
        emptySpaceItem7.Location = new Point(376, 147);
        emptySpaceItem7.Name = "EmptySpaceItem6";
        emptySpaceItem7.Size = new Size(47, 18);
        emptySpaceItem7.TextSize = new Size(0, 0);
        // 
        // emptySpaceItem8
        // 
        emptySpaceItem8.AllowHotTrack = false;
        emptySpaceItem8.CustomizationFormText = "EmptySpaceItem5";
        emptySpaceItem8.Location = new Point(376, 191);
        emptySpaceItem8.Name = "EmptySpaceItem5";
        emptySpaceItem8.Size = new Size(47, 66);
        emptySpaceItem8.TextSize = new Size(0, 0);
        // 
        // layoutControlItem12
        // 
        layoutControlItem12.Control = MasterBookTreeList;
        layoutControlItem12.CustomizationFormText = "LayoutControlItem7";
        layoutControlItem12.Location = new Point(459, 0);
        layoutControlItem12.Name = "LayoutControlItem7";
        layoutControlItem12.Size = new Size(307, 107);
        layoutControlItem12.Text = "Book Maestro";
        layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItem12.TextSize = new Size(77, 13);
        // 
        // layoutControlItem13
        // 
        layoutControlItem13.Control = ComplementaryTreeList;
        layoutControlItem13.CustomizationFormText = "Complementario";
        layoutControlItem13.Location = new Point(459, 107);
        layoutControlItem13.Name = "LayoutControlItem2";
        layoutControlItem13.Size = new Size(307, 150);
        layoutControlItem13.Text = "Complementario";
        layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
        layoutControlItem13.TextSize = new Size(77, 13);
        // 
        // layoutControlItem14
        // 
        layoutControlItem14.Control = SelectBookXtraUserControl1;
        layoutControlItem14.CustomizationFormText = "LayoutControlItem1";
        layoutControlItem14.Location = new Point(0, 0);
        layoutControlItem14.Name = "LayoutControlItem1";
        layoutControlItem14.Size = new Size(336, 257);
        layoutControlItem14.TextSize = new Size(0, 0);
        layoutControlItem14.TextVisible = false;
        // 
        // layoutControlGroup3
        // 
        layoutControlGroup3.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup3.GroupBordersVisible = false;
        layoutControlGroup3.Items.AddRange(new BaseLayoutItem[] { layoutControlItem15, layoutControlItem16 });
        layoutControlGroup3.Name = "layoutControlGroup3";
        layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup3.Size = new Size(794, 326);
        layoutControlGroup3.TextVisible = false;
        // 
        // layoutControlItem15
        // 
        layoutControlItem15.Control = GroupControl1;
        layoutControlItem15.Location = new Point(0, 20);
        layoutControlItem15.Name = "layoutControlItem15";
        layoutControlItem15.Size = new Size(794, 306);
        layoutControlItem15.TextSize = new Size(0, 0);
        layoutControlItem15.TextVisible = false;
        // 
        // layoutControlItem16
        // 
        layoutControlItem16.Control = labelControl3;
        layoutControlItem16.Location = new Point(0, 0);
        layoutControlItem16.Name = "layoutControlItem16";
        layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
        layoutControlItem16.Size = new Size(794, 20);
        layoutControlItem16.TextSize = new Size(0, 0);
        layoutControlItem16.TextVisible = false;
        // 
        // sqlQueryBookRelationsWizardPage
        // 
        sqlQueryBookRelationsWizardPage.Controls.Add(layoutControl6);
        sqlQueryBookRelationsWizardPage.Name = "sqlQueryBookRelationsWizardPage";
        sqlQueryBookRelationsWizardPage.Size = new Size(794, 326);
        sqlQueryBookRelationsWizardPage.Text = "Relaciones";
        sqlQueryBookRelationsWizardPage.PageValidating += sqlQueryBookRelationsWizardPage_PageValidating;
        sqlQueryBookRelationsWizardPage.PageCommit += sqlQueryBookRelationsWizardPage_PageCommit;
        // 
        // layoutControl6
        // 
        layoutControl6.Controls.Add(FilterGroupControl);
        layoutControl6.Controls.Add(labelControl4);
        layoutControl6.Dock = DockStyle.Fill;
        layoutControl6.Location = new Point(0, 0);
        layoutControl6.Name = "layoutControl6";
        layoutControl6.Root = layoutControlGroup5;
        layoutControl6.Size = new Size(794, 326);
        layoutControl6.TabIndex = 0;
        layoutControl6.Text = "layoutControl6";
        // 
        // FilterGroupControl
        // 
        FilterGroupControl.Controls.Add(BookRelationsXtraUserControl1);
        FilterGroupControl.Location = new Point(2, 22);
        FilterGroupControl.Name = "FilterGroupControl";
        FilterGroupControl.Size = new Size(790, 302);
        FilterGroupControl.TabIndex = 5;
        FilterGroupControl.Text = "Relaciones entre BOOKS";
        // 
        // BookRelationsXtraUserControl1
        // 
        BookRelationsXtraUserControl1.Dock = DockStyle.Fill;
        BookRelationsXtraUserControl1.Location = new Point(2, 23);
        BookRelationsXtraUserControl1.Name = "BookRelationsXtraUserControl1";
        BookRelationsXtraUserControl1.Size = new Size(786, 277);
        BookRelationsXtraUserControl1.TabIndex = 0;
        // 
        // labelControl4
        //
        labelControl4.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl4.Appearance.Options.UseFont = true;
        labelControl4.Location = new Point(2, 2);
        labelControl4.Name = "labelControl4";
        labelControl4.Size = new Size(360, 13);
        labelControl4.StyleController = layoutControl6;
        labelControl4.TabIndex = 4;
        labelControl4.Text = "Agregue las relaciones entre el book principal y los secundarios.";
        // 
        // layoutControlGroup5
        // 
        layoutControlGroup5.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup5.GroupBordersVisible = false;
        layoutControlGroup5.Items.AddRange(new BaseLayoutItem[] { layoutControlItem17, layoutControlItem18 });
        layoutControlGroup5.Name = "layoutControlGroup5";
        layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup5.Size = new Size(794, 326);
        layoutControlGroup5.TextVisible = false;
        // 
        // layoutControlItem17
        // 
        layoutControlItem17.Control = labelControl4;
        layoutControlItem17.Location = new Point(0, 0);
        layoutControlItem17.Name = "layoutControlItem17";
        layoutControlItem17.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
        layoutControlItem17.Size = new Size(794, 20);
        layoutControlItem17.TextSize = new Size(0, 0);
        layoutControlItem17.TextVisible = false;
        // 
        // layoutControlItem18
        // 
        layoutControlItem18.Control = FilterGroupControl;
        layoutControlItem18.Location = new Point(0, 20);
        layoutControlItem18.Name = "layoutControlItem18";
        layoutControlItem18.Size = new Size(794, 306);
        layoutControlItem18.TextSize = new Size(0, 0);
        layoutControlItem18.TextVisible = false;
        // 
        // sqlQueryFieldRelationsWizardPage
        // 
        sqlQueryFieldRelationsWizardPage.Controls.Add(dataLayoutControl1);
        sqlQueryFieldRelationsWizardPage.Name = "sqlQueryFieldRelationsWizardPage";
        sqlQueryFieldRelationsWizardPage.Size = new Size(794, 326);
        sqlQueryFieldRelationsWizardPage.Text = "Filtros";
        sqlQueryFieldRelationsWizardPage.PageCommit += sqlQueryFieldRelationsWizardPage_PageCommit;
        // 
        // dataLayoutControl1
        // 
        dataLayoutControl1.Controls.Add(GroupControl2);
        dataLayoutControl1.Controls.Add(labelControl5);
        dataLayoutControl1.Dock = DockStyle.Fill;
        dataLayoutControl1.Location = new Point(0, 0);
        dataLayoutControl1.Name = "dataLayoutControl1";
        dataLayoutControl1.Root = layoutControlGroup6;
        dataLayoutControl1.Size = new Size(794, 326);
        dataLayoutControl1.TabIndex = 0;
        dataLayoutControl1.Text = "dataLayoutControl1";
        // 
        // GroupControl2
        // 
        GroupControl2.Controls.Add(FilterSplitContainerControl);
        GroupControl2.Location = new Point(2, 22);
        GroupControl2.Name = "GroupControl2";
        GroupControl2.Size = new Size(790, 302);
        GroupControl2.TabIndex = 5;
        GroupControl2.Text = "Filtrado";
        // 
        // FilterSplitContainerControl
        // 
        FilterSplitContainerControl.Dock = DockStyle.Fill;
        FilterSplitContainerControl.Location = new Point(2, 23);
        FilterSplitContainerControl.Name = "FilterSplitContainerControl";
        // 
        // FilterSplitContainerControl.Panel1
        // 
        FilterSplitContainerControl.Panel1.AutoScroll = true;
        FilterSplitContainerControl.Panel1.Text = "Panel1";
        // 
        // FilterSplitContainerControl.Panel2
        // 
        FilterSplitContainerControl.Panel2.Controls.Add(BuildFiltersXtraUserControl1);
        FilterSplitContainerControl.Panel2.Text = "Panel2";
        FilterSplitContainerControl.Size = new Size(786, 277);
        FilterSplitContainerControl.SplitterPosition = 209;
        FilterSplitContainerControl.TabIndex = 0;
        FilterSplitContainerControl.Text = "SplitContainerControl1";
        // 
        // BuildFiltersXtraUserControl1
        // 
        BuildFiltersXtraUserControl1.Dock = DockStyle.Fill;
        BuildFiltersXtraUserControl1.Location = new Point(0, 0);
        BuildFiltersXtraUserControl1.Name = "BuildFiltersXtraUserControl1";
        BuildFiltersXtraUserControl1.Size = new Size(567, 277);
        BuildFiltersXtraUserControl1.TabIndex = 0;
        // 
        // labelControl5
        // 
        labelControl5.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl5.Appearance.Options.UseFont = true;
        labelControl5.AppearanceDisabled.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl5.AppearanceDisabled.Options.UseFont = true;
        labelControl5.Location = new Point(2, 2);
        labelControl5.Name = "labelControl5";
        labelControl5.Size = new Size(278, 13);
        labelControl5.StyleController = dataLayoutControl1;
        labelControl5.TabIndex = 4;
        labelControl5.Text = "Seleccione los campos del BOOK que desea filtrar.";
        // 
        // layoutControlGroup6
        // 
        layoutControlGroup6.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup6.GroupBordersVisible = false;
        layoutControlGroup6.Items.AddRange(new BaseLayoutItem[] { layoutControlItem19, layoutControlItem20 });
        layoutControlGroup6.Name = "layoutControlGroup6";
        layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup6.Size = new Size(794, 326);
        layoutControlGroup6.TextVisible = false;
        // 
        // layoutControlItem19
        // 
        layoutControlItem19.Control = labelControl5;
        layoutControlItem19.Location = new Point(0, 0);
        layoutControlItem19.Name = "layoutControlItem19";
        layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
        layoutControlItem19.Size = new Size(794, 20);
        layoutControlItem19.TextSize = new Size(0, 0);
        layoutControlItem19.TextVisible = false;
        // 
        // layoutControlItem20
        // 
        layoutControlItem20.Control = GroupControl2;
        layoutControlItem20.Location = new Point(0, 20);
        layoutControlItem20.Name = "layoutControlItem20";
        layoutControlItem20.Size = new Size(794, 306);
        layoutControlItem20.TextSize = new Size(0, 0);
        layoutControlItem20.TextVisible = false;
        // 
        // sqlQueryFieldsToReturnSelectionWizardPage
        // 
        sqlQueryFieldsToReturnSelectionWizardPage.Controls.Add(layoutControl7);
        sqlQueryFieldsToReturnSelectionWizardPage.DescriptionText = "Seleccion de Campos";
        sqlQueryFieldsToReturnSelectionWizardPage.Name = "sqlQueryFieldsToReturnSelectionWizardPage";
        sqlQueryFieldsToReturnSelectionWizardPage.Size = new Size(794, 326);
        sqlQueryFieldsToReturnSelectionWizardPage.Text = "Seleccion de Campos";
        sqlQueryFieldsToReturnSelectionWizardPage.PageValidating += sqlQueryFieldsToReturnSelectionWizardPage_PageValidating;
        sqlQueryFieldsToReturnSelectionWizardPage.PageCommit += sqlQueryFieldsToReturnSelectionWizardPage_PageCommit;
        // 
        // layoutControl7
        // 
        layoutControl7.Controls.Add(GroupControl3);
        layoutControl7.Controls.Add(labelControl6);
        layoutControl7.Dock = DockStyle.Fill;
        layoutControl7.Location = new Point(0, 0);
        layoutControl7.Name = "layoutControl7";
        layoutControl7.Root = layoutControlGroup7;
        layoutControl7.Size = new Size(794, 326);
        layoutControl7.TabIndex = 0;
        layoutControl7.Text = "layoutControl7";
        // 
        // GroupControl3
        // 
        GroupControl3.Controls.Add(FieldSelectionSplitContainerControl);
        GroupControl3.Location = new Point(2, 22);
        GroupControl3.Name = "GroupControl3";
        GroupControl3.Size = new Size(790, 302);
        GroupControl3.TabIndex = 5;
        GroupControl3.Text = "Campos";
        // 
        // FieldSelectionSplitContainerControl
        // 
        FieldSelectionSplitContainerControl.Dock = DockStyle.Fill;
        FieldSelectionSplitContainerControl.Location = new Point(2, 23);
        FieldSelectionSplitContainerControl.Name = "FieldSelectionSplitContainerControl";
        // 
        // FieldSelectionSplitContainerControl.Panel1
        // 
        FieldSelectionSplitContainerControl.Panel1.AutoScroll = true;
        FieldSelectionSplitContainerControl.Panel1.Text = "Panel1";
        // 
        // FieldSelectionSplitContainerControl.Panel2
        // 
        FieldSelectionSplitContainerControl.Panel2.Controls.Add(FieldsGridControl);
        FieldSelectionSplitContainerControl.Panel2.Controls.Add(PanelControl1);
        FieldSelectionSplitContainerControl.Panel2.Text = "Panel2";
        FieldSelectionSplitContainerControl.Size = new Size(786, 277);
        FieldSelectionSplitContainerControl.SplitterPosition = 189;
        FieldSelectionSplitContainerControl.TabIndex = 1;
        FieldSelectionSplitContainerControl.Text = "SplitContainerControl1";
        // 
        // FieldsGridControl
        // 
        FieldsGridControl.Dock = DockStyle.Fill;
        FieldsGridControl.Location = new Point(0, 0);
        FieldsGridControl.MainView = FieldsGridView;
        FieldsGridControl.Name = "FieldsGridControl";
        FieldsGridControl.Size = new Size(534, 277);
        FieldsGridControl.TabIndex = 1;
        FieldsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { FieldsGridView });
        // 
        // FieldsGridView
        // 
        FieldsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { FilterBloquGridColumn, FilterCampoGridColumn, FilterAliasGridColumn, FilterOrdenGridColumn });
        FieldsGridView.GridControl = FieldsGridControl;
        FieldsGridView.Name = "FieldsGridView";
        FieldsGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
        FieldsGridView.OptionsBehavior.Editable = false;
        FieldsGridView.OptionsCustomization.AllowSort = false;
        FieldsGridView.OptionsView.ShowGroupPanel = false;
        FieldsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(FilterOrdenGridColumn, DevExpress.Data.ColumnSortOrder.Ascending) });
        // 
        // FilterBloquGridColumn
        // 
        FilterBloquGridColumn.Caption = "Book";
        FilterBloquGridColumn.FieldName = "NOMBLOQUE";
        FilterBloquGridColumn.Name = "FilterBloquGridColumn";
        FilterBloquGridColumn.OptionsColumn.AllowEdit = false;
        FilterBloquGridColumn.OptionsColumn.ReadOnly = true;
        FilterBloquGridColumn.OptionsFilter.AllowAutoFilter = false;
        FilterBloquGridColumn.Visible = true;
        FilterBloquGridColumn.VisibleIndex = 0;
        // 
        // FilterCampoGridColumn
        // 
        FilterCampoGridColumn.Caption = "Campo";
        FilterCampoGridColumn.FieldName = "CAMPO";
        FilterCampoGridColumn.Name = "FilterCampoGridColumn";
        FilterCampoGridColumn.OptionsColumn.AllowEdit = false;
        FilterCampoGridColumn.OptionsColumn.ReadOnly = true;
        FilterCampoGridColumn.Visible = true;
        FilterCampoGridColumn.VisibleIndex = 1;
        // 
        // FilterAliasGridColumn
        // 
        FilterAliasGridColumn.Caption = "Alias";
        FilterAliasGridColumn.FieldName = "ALIAS";
        FilterAliasGridColumn.Name = "FilterAliasGridColumn";
        FilterAliasGridColumn.OptionsFilter.AllowAutoFilter = false;
        FilterAliasGridColumn.OptionsFilter.AllowFilter = false;
        FilterAliasGridColumn.Visible = true;
        FilterAliasGridColumn.VisibleIndex = 2;
        // 
        // FilterOrdenGridColumn
        // 
        FilterOrdenGridColumn.Caption = "Orden";
        FilterOrdenGridColumn.FieldName = "ORDEN";
        FilterOrdenGridColumn.Name = "FilterOrdenGridColumn";
        FilterOrdenGridColumn.OptionsColumn.AllowEdit = false;
        FilterOrdenGridColumn.OptionsColumn.ReadOnly = true;
        FilterOrdenGridColumn.Visible = true;
        FilterOrdenGridColumn.VisibleIndex = 3;
        // 
        // PanelControl1
        // 
        PanelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        PanelControl1.Controls.Add(DeleteFormulationSimpleButton);
        PanelControl1.Controls.Add(DownSimpleButton);
        PanelControl1.Controls.Add(UpSimpleButton);
        PanelControl1.Dock = DockStyle.Right;
        PanelControl1.Location = new Point(534, 0);
        PanelControl1.Name = "PanelControl1";
        PanelControl1.Size = new Size(53, 277);
        PanelControl1.TabIndex = 0;
        // 
        // DeleteFormulationSimpleButton
        // 
        DeleteFormulationSimpleButton.Appearance.Font = new Font("Century Schoolbook", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
        DeleteFormulationSimpleButton.Appearance.ForeColor = Color.DodgerBlue;
        DeleteFormulationSimpleButton.Appearance.Options.UseFont = true;
        DeleteFormulationSimpleButton.Appearance.Options.UseForeColor = true;
        DeleteFormulationSimpleButton.Dock = DockStyle.Top;
        DeleteFormulationSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        DeleteFormulationSimpleButton.Location = new Point(0, 96);
        DeleteFormulationSimpleButton.Name = "DeleteFormulationSimpleButton";
        DeleteFormulationSimpleButton.Size = new Size(53, 48);
        DeleteFormulationSimpleButton.TabIndex = 3;
        // 
        // DownSimpleButton
        //
        DownSimpleButton.Dock = DockStyle.Top;
        DownSimpleButton.ImageOptions.Image = (Image)resources.GetObject("DownSimpleButton.ImageOptions.Image");
        DownSimpleButton.Location = new Point(0, 48);
        DownSimpleButton.Name = "DownSimpleButton";
        DownSimpleButton.Size = new Size(53, 48);
        DownSimpleButton.TabIndex = 1;
        DownSimpleButton.Click += DownSimpleButton_Click;
        // 
        // UpSimpleButton
        // 
        UpSimpleButton.Dock = DockStyle.Top;
        UpSimpleButton.ImageOptions.Image = (Image)resources.GetObject("UpSimpleButton.ImageOptions.Image");
        UpSimpleButton.Location = new Point(0, 0);
        UpSimpleButton.Name = "UpSimpleButton";
        UpSimpleButton.Size = new Size(53, 48);
        UpSimpleButton.TabIndex = 0;
        UpSimpleButton.Click += UpSimpleButton_Click;
        // 
        // labelControl6
        // 
        labelControl6.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl6.Appearance.Options.UseFont = true;
        labelControl6.Location = new Point(2, 2);
        labelControl6.Name = "labelControl6";
        labelControl6.Size = new Size(438, 13);
        labelControl6.StyleController = layoutControl7;
        labelControl6.TabIndex = 4;
        labelControl6.Text = "Selecione los campos que seran retornados en cada actualización de variable.";
        // 
        // layoutControlGroup7
        // 
        layoutControlGroup7.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup7.GroupBordersVisible = false;
        layoutControlGroup7.Items.AddRange(new BaseLayoutItem[] { layoutControlItem21, layoutControlItem22 });
        layoutControlGroup7.Name = "layoutControlGroup7";
        layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup7.Size = new Size(794, 326);
        layoutControlGroup7.TextVisible = false;
        // 
        // layoutControlItem21
        // 
        layoutControlItem21.Control = labelControl6;
        layoutControlItem21.Location = new Point(0, 0);
        layoutControlItem21.Name = "layoutControlItem21";
        layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
        layoutControlItem21.Size = new Size(794, 20);
        layoutControlItem21.TextSize = new Size(0, 0);
        layoutControlItem21.TextVisible = false;
        // 
        // layoutControlItem22
        // 
        layoutControlItem22.Control = GroupControl3;
        layoutControlItem22.Location = new Point(0, 20);
        layoutControlItem22.Name = "layoutControlItem22";
        layoutControlItem22.Size = new Size(794, 306);
        layoutControlItem22.TextSize = new Size(0, 0);
        layoutControlItem22.TextVisible = false;
        // 
        // sqlQueryGeneratedWizardPage
        // 
        sqlQueryGeneratedWizardPage.Controls.Add(layoutControl8);
        sqlQueryGeneratedWizardPage.Name = "sqlQueryGeneratedWizardPage";
        sqlQueryGeneratedWizardPage.Size = new Size(794, 326);
        sqlQueryGeneratedWizardPage.Text = "Vista previa de la consulta";
        sqlQueryGeneratedWizardPage.PageCommit += sqlQueryGeneratedWizardPage_PageCommit;
        // 
        // layoutControl8
        // 
        layoutControl8.Controls.Add(layoutControl9);
        layoutControl8.Controls.Add(labelControl7);
        layoutControl8.Dock = DockStyle.Fill;
        layoutControl8.Location = new Point(0, 0);
        layoutControl8.Name = "layoutControl8";
        layoutControl8.Root = layoutControlGroup8;
        layoutControl8.Size = new Size(794, 326);
        layoutControl8.TabIndex = 0;
        layoutControl8.Text = "layoutControl8";
        // 
        // layoutControl9
        // 
        layoutControl9.Controls.Add(GraficoXtraScrollableControl);
        layoutControl9.Controls.Add(sqlQueryMemoEdit);
        layoutControl9.Location = new Point(14, 55);
        layoutControl9.Name = "layoutControl9";
        layoutControl9.Root = layoutControlGroup11;
        layoutControl9.Size = new Size(766, 257);
        layoutControl9.TabIndex = 5;
        layoutControl9.Text = "layoutControl9";
        // 
        // GraficoXtraScrollableControl
        // 
        GraficoXtraScrollableControl.Location = new Point(2, 2);
        GraficoXtraScrollableControl.Name = "GraficoXtraScrollableControl";
        GraficoXtraScrollableControl.Size = new Size(762, 124);
        GraficoXtraScrollableControl.TabIndex = 5;
        // 
        // sqlQueryMemoEdit
        // 
        sqlQueryMemoEdit.Location = new Point(2, 130);
        sqlQueryMemoEdit.MenuManager = RibbonControl;
        sqlQueryMemoEdit.Name = "sqlQueryMemoEdit";
        sqlQueryMemoEdit.Size = new Size(762, 125);
        sqlQueryMemoEdit.StyleController = layoutControl9;
        sqlQueryMemoEdit.TabIndex = 4;
        // 
        // layoutControlGroup11
        // 
        layoutControlGroup11.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup11.GroupBordersVisible = false;
        layoutControlGroup11.Items.AddRange(new BaseLayoutItem[] { layoutControlItem26, layoutControlItem27 });
        layoutControlGroup11.Name = "layoutControlGroup11";
        layoutControlGroup11.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup11.Size = new Size(766, 257);
        layoutControlGroup11.TextVisible = false;
        // 
        // layoutControlItem26
        // 
        layoutControlItem26.Control = sqlQueryMemoEdit;
        layoutControlItem26.Location = new Point(0, 128);
        layoutControlItem26.Name = "layoutControlItem26";
        layoutControlItem26.Size = new Size(766, 129);
        layoutControlItem26.TextSize = new Size(0, 0);
        layoutControlItem26.TextVisible = false;
        // 
        // layoutControlItem27
        // 
        layoutControlItem27.Control = GraficoXtraScrollableControl;
        layoutControlItem27.Location = new Point(0, 0);
        layoutControlItem27.Name = "layoutControlItem27";
        layoutControlItem27.Size = new Size(766, 128);
        layoutControlItem27.TextSize = new Size(0, 0);
        layoutControlItem27.TextVisible = false;
        // 
        // labelControl7
        // 
        labelControl7.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl7.Appearance.Options.UseFont = true;
        labelControl7.Location = new Point(2, 2);
        labelControl7.Name = "labelControl7";
        labelControl7.Size = new Size(585, 13);
        labelControl7.StyleController = layoutControl8;
        labelControl7.TabIndex = 4;
        labelControl7.Text = "Aquí se muestra la consulta a la base de datos que se generó, de ser necesario usted puede modificarla.";
        // 
        // layoutControlGroup8
        // 
        layoutControlGroup8.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup8.GroupBordersVisible = false;
        layoutControlGroup8.Items.AddRange(new BaseLayoutItem[] { layoutControlItem23, layoutControlGroup10 });
        layoutControlGroup8.Name = "layoutControlGroup8";
        layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup8.Size = new Size(794, 326);
        layoutControlGroup8.TextVisible = false;
        // 
        // layoutControlItem23
        // 
        layoutControlItem23.Control = labelControl7;
        layoutControlItem23.Location = new Point(0, 0);
        layoutControlItem23.Name = "layoutControlItem23";
        layoutControlItem23.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
        layoutControlItem23.Size = new Size(794, 20);
        layoutControlItem23.TextSize = new Size(0, 0);
        layoutControlItem23.TextVisible = false;
        // 
        // layoutControlGroup10
        // 
        layoutControlGroup10.Items.AddRange(new BaseLayoutItem[] { layoutControlItem25 });
        layoutControlGroup10.Location = new Point(0, 20);
        layoutControlGroup10.Name = "layoutControlGroup10";
        layoutControlGroup10.Size = new Size(794, 306);
        layoutControlGroup10.Text = "Consulta generada";
        // 
        // layoutControlItem25
        // 
        layoutControlItem25.Control = layoutControl9;
        layoutControlItem25.Location = new Point(0, 0);
        layoutControlItem25.Name = "layoutControlItem25";
        layoutControlItem25.Size = new Size(770, 261);
        layoutControlItem25.TextSize = new Size(0, 0);
        layoutControlItem25.TextVisible = false;
        // 
        // sqlQueryPreviewWizardPage
        // 
        sqlQueryPreviewWizardPage.Controls.Add(layoutControl10);
        sqlQueryPreviewWizardPage.Name = "sqlQueryPreviewWizardPage";
        sqlQueryPreviewWizardPage.Size = new Size(794, 326);
        sqlQueryPreviewWizardPage.Text = "Vista previa de los resultados";
        sqlQueryPreviewWizardPage.PageCommit += sqlQueryPreviewWizardPage_PageCommit;
        // 
        // layoutControl10
        // 
        layoutControl10.Controls.Add(labelControl8);
        layoutControl10.Controls.Add(GroupControl5);
        layoutControl10.Dock = DockStyle.Fill;
        layoutControl10.Location = new Point(0, 0);
        layoutControl10.Name = "layoutControl10";
        layoutControl10.Root = layoutControlGroup12;
        layoutControl10.Size = new Size(794, 326);
        layoutControl10.TabIndex = 0;
        layoutControl10.Text = "layoutControl10";
        // 
        // labelControl8
        // 
        labelControl8.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl8.Appearance.Options.UseFont = true;
        labelControl8.Location = new Point(2, 2);
        labelControl8.Name = "labelControl8";
        labelControl8.Size = new Size(554, 13);
        labelControl8.StyleController = layoutControl10;
        labelControl8.TabIndex = 5;
        labelControl8.Text = "Se muestra la vista previa de la consulta generada, si desea modificarla, de click en el botón atrás.";
        // 
        // GroupControl5
        // 
        GroupControl5.Controls.Add(PreviewGridControl);
        GroupControl5.Location = new Point(2, 22);
        GroupControl5.Name = "GroupControl5";
        GroupControl5.Size = new Size(790, 302);
        GroupControl5.TabIndex = 4;
        GroupControl5.Text = "Vista Previa";
        // 
        // PreviewGridControl
        // 
        PreviewGridControl.Dock = DockStyle.Fill;
        PreviewGridControl.Location = new Point(2, 23);
        PreviewGridControl.MainView = PreviewGridView;
        PreviewGridControl.Name = "PreviewGridControl";
        PreviewGridControl.Size = new Size(786, 277);
        PreviewGridControl.TabIndex = 0;
        PreviewGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { PreviewGridView });
        // 
        // PreviewGridView
        // 
        PreviewGridView.GridControl = PreviewGridControl;
        PreviewGridView.GroupPanelText = "Arrastre una columna aqui para agrupar en base a esa columna";
        PreviewGridView.Name = "PreviewGridView";
        PreviewGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
        PreviewGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
        PreviewGridView.OptionsBehavior.Editable = false;
        PreviewGridView.OptionsBehavior.ReadOnly = true;
        PreviewGridView.OptionsView.ColumnAutoWidth = false;
        // 
        // layoutControlGroup12
        // 
        layoutControlGroup12.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup12.GroupBordersVisible = false;
        layoutControlGroup12.Items.AddRange(new BaseLayoutItem[] { layoutControlItem28, layoutControlItem29 });
        layoutControlGroup12.Name = "layoutControlGroup12";
        layoutControlGroup12.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
        layoutControlGroup12.Size = new Size(794, 326);
        layoutControlGroup12.TextVisible = false;
        // 
        // layoutControlItem28
        // 
        layoutControlItem28.Control = GroupControl5;
        layoutControlItem28.Location = new Point(0, 20);
        layoutControlItem28.Name = "layoutControlItem28";
        layoutControlItem28.Size = new Size(794, 306);
        layoutControlItem28.TextSize = new Size(0, 0);
        layoutControlItem28.TextVisible = false;
        // 
        // layoutControlItem29
        // 
        layoutControlItem29.Control = labelControl8;
        layoutControlItem29.Location = new Point(0, 0);
        layoutControlItem29.Name = "layoutControlItem29";
        layoutControlItem29.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
        layoutControlItem29.Size = new Size(794, 20);
        layoutControlItem29.TextSize = new Size(0, 0);
        layoutControlItem29.TextVisible = false;
        // 
        // frequencySettingsWizardPage
        // 
        frequencySettingsWizardPage.Controls.Add(layoutControl12);
        frequencySettingsWizardPage.Name = "frequencySettingsWizardPage";
        frequencySettingsWizardPage.Size = new Size(794, 326);
        frequencySettingsWizardPage.Text = "Configuración de frecuencia inmediata";
        // 
        // layoutControl12
        // 
        layoutControl12.Controls.Add(labelControl10);
        layoutControl12.Controls.Add(systemComboBoxEdit);
        layoutControl12.Controls.Add(relatedTableButtonEdit);
        layoutControl12.Controls.Add(fireEventComboBoxEdit);
        layoutControl12.Dock = DockStyle.Fill;
        layoutControl12.Location = new Point(0, 0);
        layoutControl12.Name = "layoutControl12";
        layoutControl12.Root = layoutControlGroup14;
        layoutControl12.Size = new Size(794, 326);
        layoutControl12.TabIndex = 0;
        layoutControl12.Text = "layoutControl12";
        // 
        // labelControl10
        // 
        labelControl10.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl10.Appearance.Options.UseFont = true;
        labelControl10.Location = new Point(12, 12);
        labelControl10.Name = "labelControl10";
        labelControl10.Size = new Size(418, 13);
        labelControl10.StyleController = layoutControl12;
        labelControl10.TabIndex = 4;
        labelControl10.Text = "Seleccione el book y evento que ejecutaran la actualizacion de la variable.";
        // 
        // systemComboBoxEdit
        // 
        systemComboBoxEdit.Location = new Point(240, 32);
        systemComboBoxEdit.MenuManager = RibbonControl;
        systemComboBoxEdit.Name = "systemComboBoxEdit";
        systemComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        systemComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        systemComboBoxEdit.Size = new Size(542, 20);
        systemComboBoxEdit.StyleController = layoutControl12;
        systemComboBoxEdit.TabIndex = 5;
        // 
        // relatedTableButtonEdit
        // 
        relatedTableButtonEdit.Location = new Point(240, 56);
        relatedTableButtonEdit.MenuManager = RibbonControl;
        relatedTableButtonEdit.Name = "relatedTableButtonEdit";
        relatedTableButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        relatedTableButtonEdit.Size = new Size(542, 20);
        relatedTableButtonEdit.StyleController = layoutControl12;
        relatedTableButtonEdit.TabIndex = 6;
        relatedTableButtonEdit.ButtonClick += relatedTableButtonEdit_ButtonClick;
        relatedTableButtonEdit.EditValueChanged += relatedTableButtonEdit_EditValueChanged;
        relatedTableButtonEdit.DoubleClick += relatedTableButtonEdit_DoubleClick;
        relatedTableButtonEdit.KeyDown += relatedTableButtonEdit_KeyDown;
        relatedTableButtonEdit.Leave += relatedTableButtonEdit_Leave;
        // 
        // fireEventComboBoxEdit
        // 
        fireEventComboBoxEdit.Location = new Point(240, 80);
        fireEventComboBoxEdit.MenuManager = RibbonControl;
        fireEventComboBoxEdit.Name = "fireEventComboBoxEdit";
        fireEventComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        fireEventComboBoxEdit.Properties.Items.AddRange(new object[] { "Insertar un registro", "Actualizar un registro", "Eliminar un registro" });
        fireEventComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        fireEventComboBoxEdit.Size = new Size(542, 20);
        fireEventComboBoxEdit.StyleController = layoutControl12;
        fireEventComboBoxEdit.TabIndex = 7;
        // 
        // layoutControlGroup14
        // 
        layoutControlGroup14.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup14.GroupBordersVisible = false;
        layoutControlGroup14.Items.AddRange(new BaseLayoutItem[] { layoutControlItem7, emptySpaceItem10, layoutControlItem8, layoutControlItem31, layoutControlItem33 });
        layoutControlGroup14.Name = "layoutControlGroup14";
        layoutControlGroup14.Size = new Size(794, 326);
        layoutControlGroup14.TextVisible = false;
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = labelControl10;
        layoutControlItem7.Location = new Point(0, 0);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
        layoutControlItem7.Size = new Size(774, 20);
        layoutControlItem7.TextSize = new Size(0, 0);
        layoutControlItem7.TextVisible = false;
        // 
        // emptySpaceItem10
        // 
        emptySpaceItem10.AllowHotTrack = false;
        emptySpaceItem10.Location = new Point(0, 92);
        emptySpaceItem10.Name = "emptySpaceItem10";
        emptySpaceItem10.Size = new Size(774, 214);
        emptySpaceItem10.TextSize = new Size(0, 0);
        // 
        // layoutControlItem8
        // 
        layoutControlItem8.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        layoutControlItem8.AppearanceItemCaption.ForeColor = Color.Red;
        layoutControlItem8.AppearanceItemCaption.Options.UseFont = true;
        layoutControlItem8.AppearanceItemCaption.Options.UseForeColor = true;
        layoutControlItem8.Control = systemComboBoxEdit;
        layoutControlItem8.Location = new Point(0, 20);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Size = new Size(774, 24);
        layoutControlItem8.Text = "Sistema:";
        layoutControlItem8.TextSize = new Size(225, 13);
        // 
        // layoutControlItem31
        // 
        layoutControlItem31.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        layoutControlItem31.AppearanceItemCaption.ForeColor = Color.Red;
        layoutControlItem31.AppearanceItemCaption.Options.UseFont = true;
        layoutControlItem31.AppearanceItemCaption.Options.UseForeColor = true;
        layoutControlItem31.Control = relatedTableButtonEdit;
        layoutControlItem31.Location = new Point(0, 44);
        layoutControlItem31.Name = "layoutControlItem31";
        layoutControlItem31.Size = new Size(774, 24);
        layoutControlItem31.Text = "Tabla relacionada:";
        layoutControlItem31.TextSize = new Size(225, 13);
        // 
        // layoutControlItem33
        // 
        layoutControlItem33.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        layoutControlItem33.AppearanceItemCaption.ForeColor = Color.Red;
        layoutControlItem33.AppearanceItemCaption.Options.UseFont = true;
        layoutControlItem33.AppearanceItemCaption.Options.UseForeColor = true;
        layoutControlItem33.Control = fireEventComboBoxEdit;
        layoutControlItem33.Location = new Point(0, 68);
        layoutControlItem33.Name = "layoutControlItem33";
        layoutControlItem33.Size = new Size(774, 24);
        layoutControlItem33.Text = "Eventos que lanzarán el procedimiento: ";
        layoutControlItem33.TextSize = new Size(225, 13);
        // 
        // gridFieldsWizardPage
        // 
        gridFieldsWizardPage.Controls.Add(layoutControl13);
        gridFieldsWizardPage.Name = "gridFieldsWizardPage";
        gridFieldsWizardPage.Size = new Size(794, 326);
        gridFieldsWizardPage.Text = "Configuración de frecuencia por Solicitud";
        gridFieldsWizardPage.PageCommit += gridFieldsWizardPage_PageCommit;
        // 
        // layoutControl13
        // 
        layoutControl13.Controls.Add(labelControl11);
        layoutControl13.Controls.Add(fieldsRequestGridControl);
        layoutControl13.Dock = DockStyle.Fill;
        layoutControl13.Location = new Point(0, 0);
        layoutControl13.Name = "layoutControl13";
        layoutControl13.Root = layoutControlGroup15;
        layoutControl13.Size = new Size(794, 326);
        layoutControl13.TabIndex = 0;
        layoutControl13.Text = "layoutControl13";
        // 
        // labelControl11
        // 
        labelControl11.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl11.Appearance.Options.UseFont = true;
        labelControl11.AutoSizeMode = LabelAutoSizeMode.Vertical;
        labelControl11.Location = new Point(12, 12);
        labelControl11.Name = "labelControl11";
        labelControl11.Size = new Size(770, 26);
        labelControl11.StyleController = layoutControl13;
        labelControl11.TabIndex = 36;
        labelControl11.Text = "Las variables por solicitud reciben la informacion por un datatable que puede contener hasta 10 campos. En esta sección puede personalizar el nombre de cada columna que se retornará.";
        // 
        // fieldsRequestGridControl
        // 
        fieldsRequestGridControl.Location = new Point(12, 42);
        fieldsRequestGridControl.MainView = gridView1;
        fieldsRequestGridControl.Name = "fieldsRequestGridControl";
        fieldsRequestGridControl.Size = new Size(770, 262);
        fieldsRequestGridControl.TabIndex = 35;
        fieldsRequestGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
        // 
        // gridView1
        // 
        gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { NogridColumn, AliasgridColumn, NotificaciongridColumn });
        gridView1.GridControl = fieldsRequestGridControl;
        gridView1.Name = "gridView1";
        gridView1.OptionsView.ShowDetailButtons = false;
        gridView1.OptionsView.ShowGroupPanel = false;
        // 
        // NogridColumn
        // 
        NogridColumn.Caption = "No";
        NogridColumn.FieldName = "Posicion";
        NogridColumn.Name = "NogridColumn";
        NogridColumn.OptionsColumn.AllowEdit = false;
        NogridColumn.OptionsColumn.ReadOnly = true;
        NogridColumn.Visible = true;
        NogridColumn.VisibleIndex = 0;
        // 
        // AliasgridColumn
        //
        AliasgridColumn.Caption = "Alias";
        AliasgridColumn.FieldName = "Nombre";
        AliasgridColumn.Name = "AliasgridColumn";
        AliasgridColumn.Visible = true;
        AliasgridColumn.VisibleIndex = 1;
        // 
        // NotificaciongridColumn
        // 
        NotificaciongridColumn.Caption = "Enviar en la Notificacion";
        NotificaciongridColumn.ColumnEdit = repositoryItemCheckEdit1;
        NotificaciongridColumn.FieldName = "InfoAdicional";
        NotificaciongridColumn.Name = "NotificaciongridColumn";
        NotificaciongridColumn.Visible = true;
        NotificaciongridColumn.VisibleIndex = 2;
        // 
        // layoutControlGroup15
        // 
        layoutControlGroup15.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup15.GroupBordersVisible = false;
        layoutControlGroup15.Items.AddRange(new BaseLayoutItem[] { layoutControlItem36, layoutControlItem34, emptySpaceItem11 });
        layoutControlGroup15.Name = "layoutControlGroup15";
        layoutControlGroup15.Size = new Size(794, 326);
        layoutControlGroup15.TextVisible = false;
        // 
        // layoutControlItem36
        // 
        layoutControlItem36.Control = fieldsRequestGridControl;
        layoutControlItem36.Location = new Point(0, 30);
        layoutControlItem36.Name = "layoutControlItem36";
        layoutControlItem36.Size = new Size(774, 266);
        layoutControlItem36.TextSize = new Size(0, 0);
        layoutControlItem36.TextVisible = false;
        // 
        // layoutControlItem34
        // 
        layoutControlItem34.Control = labelControl11;
        layoutControlItem34.Location = new Point(0, 0);
        layoutControlItem34.Name = "layoutControlItem34";
        layoutControlItem34.Size = new Size(774, 30);
        layoutControlItem34.TextSize = new Size(0, 0);
        layoutControlItem34.TextVisible = false;
        // 
        // emptySpaceItem11
        // 
        emptySpaceItem11.AllowHotTrack = false;
        emptySpaceItem11.Location = new Point(0, 296);
        emptySpaceItem11.Name = "emptySpaceItem11";
        emptySpaceItem11.Size = new Size(774, 10);
        emptySpaceItem11.TextSize = new Size(0, 0);
        // 
        // identifierFieldSelectionWizardPage
        // 
        identifierFieldSelectionWizardPage.Controls.Add(layoutControl14);
        identifierFieldSelectionWizardPage.Name = "identifierFieldSelectionWizardPage";
        identifierFieldSelectionWizardPage.Size = new Size(794, 326);
        identifierFieldSelectionWizardPage.Text = "Campo identificador";
        // 
        // layoutControl14
        // 
        layoutControl14.Controls.Add(labelControl12);
        layoutControl14.Controls.Add(cbxCampoIdentificador);
        layoutControl14.Dock = DockStyle.Fill;
        layoutControl14.Location = new Point(0, 0);
        layoutControl14.Name = "layoutControl14";
        layoutControl14.Root = layoutControlGroup16;
        layoutControl14.Size = new Size(794, 326);
        layoutControl14.TabIndex = 0;
        layoutControl14.Text = "layoutControl14";
        // 
        // labelControl12
        // 
        labelControl12.Appearance.Font = new Font("Tahoma", 8.6F, FontStyle.Bold);
        labelControl12.Appearance.Options.UseFont = true;
        labelControl12.Location = new Point(12, 12);
        labelControl12.Name = "labelControl12";
        labelControl12.Size = new Size(685, 26);
        labelControl12.StyleController = layoutControl14;
        labelControl12.TabIndex = 5;
        labelControl12.Text = resources.GetString("labelControl12.Text");
        // 
        // cbxCampoIdentificador
        // 
        cbxCampoIdentificador.Location = new Point(131, 42);
        cbxCampoIdentificador.MenuManager = RibbonControl;
        cbxCampoIdentificador.Name = "cbxCampoIdentificador";
        cbxCampoIdentificador.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cbxCampoIdentificador.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        cbxCampoIdentificador.Size = new Size(651, 20);
        cbxCampoIdentificador.StyleController = layoutControl14;
        cbxCampoIdentificador.TabIndex = 4;
        // 
        // layoutControlGroup16
        // 
        layoutControlGroup16.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup16.GroupBordersVisible = false;
        layoutControlGroup16.Items.AddRange(new BaseLayoutItem[] { layoutControlItem35, layoutControlItem37 });
        layoutControlGroup16.Name = "layoutControlGroup16";
        layoutControlGroup16.Size = new Size(794, 326);
        layoutControlGroup16.TextVisible = false;
        // 
        // layoutControlItem35
        //
        layoutControlItem35.AppearanceItemCaption.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        layoutControlItem35.AppearanceItemCaption.ForeColor = Color.Red;
        layoutControlItem35.AppearanceItemCaption.Options.UseFont = true;
        layoutControlItem35.AppearanceItemCaption.Options.UseForeColor = true;
        layoutControlItem35.Control = cbxCampoIdentificador;
        layoutControlItem35.Location = new Point(0, 30);
        layoutControlItem35.Name = "layoutControlItem35";
        layoutControlItem35.Size = new Size(774, 276);
        layoutControlItem35.Text = "Campo identificador:";
        layoutControlItem35.TextSize = new Size(116, 13);
        // 
        // layoutControlItem37
        // 
        layoutControlItem37.Control = labelControl12;
        layoutControlItem37.Location = new Point(0, 0);
        layoutControlItem37.Name = "layoutControlItem37";
        layoutControlItem37.Size = new Size(774, 30);
        layoutControlItem37.TextSize = new Size(0, 0);
        layoutControlItem37.TextVisible = false;
        // 
        // ProyectwizardPage
        // 
        ProyectwizardPage.Controls.Add(layoutControl15);
        ProyectwizardPage.Name = "ProyectwizardPage";
        ProyectwizardPage.Size = new Size(794, 326);
        ProyectwizardPage.Text = "Conexión a proyectos";
        // 
        // layoutControl15
        // 
        layoutControl15.Controls.Add(labelControl13);
        layoutControl15.Controls.Add(SearchsimpleButton);
        layoutControl15.Controls.Add(LicensetextEdit);
        layoutControl15.Controls.Add(ProyectbuttonEdit);
        layoutControl15.Dock = DockStyle.Fill;
        layoutControl15.Location = new Point(0, 0);
        layoutControl15.Name = "layoutControl15";
        layoutControl15.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(385, 151, 650, 390);
        layoutControl15.Root = layoutControlGroup17;
        layoutControl15.Size = new Size(794, 326);
        layoutControl15.TabIndex = 1;
        layoutControl15.Text = "layoutControl15";
        // 
        // labelControl13
        // 
        labelControl13.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
        labelControl13.Appearance.Options.UseFont = true;
        labelControl13.Location = new Point(12, 12);
        labelControl13.Name = "labelControl13";
        labelControl13.Size = new Size(649, 26);
        labelControl13.StyleController = layoutControl15;
        labelControl13.TabIndex = 7;
        labelControl13.Text = "Se le permite generar consultas en proyectos de su misma licencia seleccione un proyecto de la lista o deje el valor\r\npor defecto para realizar la consulta en el proyecto actual.";
        // 
        // SearchsimpleButton
        // 
        SearchsimpleButton.Location = new Point(586, 42);
        SearchsimpleButton.Name = "SearchsimpleButton";
        SearchsimpleButton.Size = new Size(196, 22);
        SearchsimpleButton.StyleController = layoutControl15;
        SearchsimpleButton.TabIndex = 6;
        SearchsimpleButton.Text = "Buscar";
        SearchsimpleButton.Click += SearchsimpleButton_Click;
        // 
        // LicensetextEdit
        //
        LicensetextEdit.Location = new Point(58, 42);
        LicensetextEdit.MenuManager = RibbonControl;
        LicensetextEdit.Name = "LicensetextEdit";
        LicensetextEdit.Properties.Mask.EditMask = "[a-zA-Z0-9]{4}-[a-zA-Z0-9]{4}-[a-zA-Z0-9]{4}-[a-zA-Z0-9]{4}";
        LicensetextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        LicensetextEdit.Size = new Size(524, 20);
        LicensetextEdit.StyleController = layoutControl15;
        LicensetextEdit.TabIndex = 5;
        LicensetextEdit.Visible = false;
        // 
        // ProyectbuttonEdit
        // 
        ProyectbuttonEdit.Location = new Point(58, 68);
        ProyectbuttonEdit.MenuManager = RibbonControl;
        ProyectbuttonEdit.Name = "ProyectbuttonEdit";
        ProyectbuttonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        ProyectbuttonEdit.Size = new Size(724, 20);
        ProyectbuttonEdit.StyleController = layoutControl15;
        ProyectbuttonEdit.TabIndex = 4;
        ProyectbuttonEdit.ButtonClick += ProyectbuttonEdit_ButtonClick;
        // 
        // layoutControlGroup17
        // 
        layoutControlGroup17.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup17.GroupBordersVisible = false;
        layoutControlGroup17.Items.AddRange(new BaseLayoutItem[] { emptySpaceItem12, LicenselayoutControlItem, SearchlayoutControlItem, layoutControlItem38, layoutControlItem39 });
        layoutControlGroup17.Name = "Root";
        layoutControlGroup17.Size = new Size(794, 326);
        layoutControlGroup17.TextVisible = false;
        // 
        // emptySpaceItem12
        // 
        emptySpaceItem12.AllowHotTrack = false;
        emptySpaceItem12.Location = new Point(0, 80);
        emptySpaceItem12.Name = "emptySpaceItem12";
        emptySpaceItem12.Size = new Size(774, 226);
        emptySpaceItem12.TextSize = new Size(0, 0);
        // 
        // LicenselayoutControlItem
        // 
        LicenselayoutControlItem.Control = LicensetextEdit;
        LicenselayoutControlItem.Location = new Point(0, 30);
        LicenselayoutControlItem.Name = "LicenselayoutControlItem";
        LicenselayoutControlItem.Size = new Size(574, 26);
        LicenselayoutControlItem.Text = "Licencia";
        LicenselayoutControlItem.TextSize = new Size(43, 13);
        // 
        // SearchlayoutControlItem
        // 
        SearchlayoutControlItem.Control = SearchsimpleButton;
        SearchlayoutControlItem.Location = new Point(574, 30);
        SearchlayoutControlItem.Name = "SearchlayoutControlItem";
        SearchlayoutControlItem.Size = new Size(200, 26);
        SearchlayoutControlItem.TextSize = new Size(0, 0);
        SearchlayoutControlItem.TextVisible = false;
        // 
        // layoutControlItem38
        // 
        layoutControlItem38.Control = ProyectbuttonEdit;
        layoutControlItem38.Location = new Point(0, 56);
        layoutControlItem38.Name = "layoutControlItem38";
        layoutControlItem38.Size = new Size(774, 24);
        layoutControlItem38.Text = "Proyecto";
        layoutControlItem38.TextSize = new Size(43, 13);
        // 
        // layoutControlItem39
        // 
        layoutControlItem39.Control = labelControl13;
        layoutControlItem39.Location = new Point(0, 0);
        layoutControlItem39.Name = "layoutControlItem39";
        layoutControlItem39.Size = new Size(774, 30);
        layoutControlItem39.TextSize = new Size(0, 0);
        layoutControlItem39.TextVisible = false;
        // 
        // Root
        // 
        Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
        Root.GroupBordersVisible = false;
        Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
        Root.Name = "Root";
        Root.Size = new Size(878, 517);
        Root.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = variableWizardControl;
        layoutControlItem1.Location = new Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new Size(858, 497);
        layoutControlItem1.TextSize = new Size(0, 0);
        layoutControlItem1.TextVisible = false;
        // 
        // memoEdit1
        // 
        memoEdit1.Location = new Point(113, 22);
        memoEdit1.MenuManager = RibbonControl;
        memoEdit1.Name = "memoEdit1";
        memoEdit1.Size = new Size(599, 189);
        memoEdit1.TabIndex = 5;
        // 
        // layoutControlGroup9
        // 
        layoutControlGroup9.Location = new Point(0, 20);
        layoutControlGroup9.Name = "layoutControlGroup9";
        layoutControlGroup9.Size = new Size(714, 306);
        // 
        // layoutControlItem24
        // 
        layoutControlItem24.Control = memoEdit1;
        layoutControlItem24.Location = new Point(0, 20);
        layoutControlItem24.Name = "layoutControlItem24";
        layoutControlItem24.Size = new Size(714, 193);
        layoutControlItem24.TextSize = new Size(0, 13);
        // 
        // ReportDataSet1
        // 
        ReportDataSet1.DataSetName = "ReportDataSet";
        ReportDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // checkEdit1
        // 
        checkEdit1.Location = new Point(12, 80);
        checkEdit1.MenuManager = RibbonControl;
        checkEdit1.Name = "checkEdit1";
        checkEdit1.Properties.Caption = "checkEdit1";
        checkEdit1.Size = new Size(690, 20);
        checkEdit1.TabIndex = 7;
        // 
        // layoutControlItem32
        // 
        layoutControlItem32.Control = checkEdit1;
        layoutControlItem32.Location = new Point(0, 68);
        layoutControlItem32.Name = "layoutControlItem32";
        layoutControlItem32.Size = new Size(694, 24);
        layoutControlItem32.TextSize = new Size(0, 0);
        layoutControlItem32.TextVisible = false;
        // 
        // splitterItem1
        // 
        splitterItem1.AllowHotTrack = true;
        splitterItem1.Location = new Point(0, 92);
        splitterItem1.Name = "splitterItem1";
        splitterItem1.Size = new Size(694, 10);
        // 
        // splitterItem2
        // 
        splitterItem2.AllowHotTrack = true;
        splitterItem2.Location = new Point(0, 68);
        splitterItem2.Name = "splitterItem2";
        splitterItem2.Size = new Size(694, 10);
        // 
        // xTMP250010
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(878, 599);
        IconOptions.Icon = (Icon)resources.GetObject("xTMP250010.IconOptions.Icon");
        Name = "xTMP250010";
        Text = "Asistente de configuración de variables";
        Activated += xTMP250010_Activated;
        Load += xTMP250010_Load;
        ((ISupportInitialize)RibbonControl).EndInit();
        ((ISupportInitialize)ClientPanel).EndInit();
        ClientPanel.ResumeLayout(false);
        ((ISupportInitialize)GeneralSmallImageCollection).EndInit();
        ((ISupportInitialize)RepositoryItemProgressBar1).EndInit();
        ((ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)variableWizardControl).EndInit();
        variableWizardControl.ResumeLayout(false);
        welcomeWizardPage1.ResumeLayout(false);
        ((ISupportInitialize)layoutControl2).EndInit();
        layoutControl2.ResumeLayout(false);
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)emptySpaceItem1).EndInit();
        generalDataVariablePage.ResumeLayout(false);
        ((ISupportInitialize)layoutControl3).EndInit();
        layoutControl3.ResumeLayout(false);
        ((ISupportInitialize)horaTimeEdit.Properties).EndInit();
        ((ISupportInitialize)nombreTextEdit.Properties).EndInit();
        ((ISupportInitialize)descripcionTextEdit.Properties).EndInit();
        ((ISupportInitialize)frecuenciaComboBoxEdit.Properties).EndInit();
        ((ISupportInitialize)diaComboBoxEdit.Properties).EndInit();
        ((ISupportInitialize)chkUseScript.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup2).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ((ISupportInitialize)emptySpaceItem2).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ((ISupportInitialize)layoutControlItem5).EndInit();
        ((ISupportInitialize)layoutControlItem6).EndInit();
        ((ISupportInitialize)diaLayoutControlItem).EndInit();
        ((ISupportInitialize)horaLayoutControlItem).EndInit();
        ((ISupportInitialize)chkLayout).EndInit();
        completionWizardPage1.ResumeLayout(false);
        ((ISupportInitialize)layoutControl11).EndInit();
        layoutControl11.ResumeLayout(false);
        ((ISupportInitialize)layoutControlGroup13).EndInit();
        ((ISupportInitialize)layoutControlItem30).EndInit();
        ((ISupportInitialize)emptySpaceItem9).EndInit();
        sqlQueryBookSelectionWizardPage.ResumeLayout(false);
        ((ISupportInitialize)layoutControl4).EndInit();
        layoutControl4.ResumeLayout(false);
        ((ISupportInitialize)GroupControl1).EndInit();
        GroupControl1.ResumeLayout(false);
        ((ISupportInitialize)layoutControl5).EndInit();
        layoutControl5.ResumeLayout(false);
        ((ISupportInitialize)ComplementaryTreeList).EndInit();
        ((ISupportInitialize)MasterBookTreeList).EndInit();
        ((ISupportInitialize)layoutControlGroup4).EndInit();
        ((ISupportInitialize)emptySpaceItem3).EndInit();
        ((ISupportInitialize)layoutControlItem9).EndInit();
        ((ISupportInitialize)emptySpaceItem4).EndInit();
        ((ISupportInitialize)emptySpaceItem5).EndInit();
        ((ISupportInitialize)emptySpaceItem6).EndInit();
        ((ISupportInitialize)layoutControlItem10).EndInit();
        ((ISupportInitialize)layoutControlItem11).EndInit();
        ((ISupportInitialize)emptySpaceItem7).EndInit();
        ((ISupportInitialize)emptySpaceItem8).EndInit();
        ((ISupportInitialize)layoutControlItem12).EndInit();
        ((ISupportInitialize)layoutControlItem13).EndInit();
        ((ISupportInitialize)layoutControlItem14).EndInit();
        ((ISupportInitialize)layoutControlGroup3).EndInit();
        ((ISupportInitialize)layoutControlItem15).EndInit();
        ((ISupportInitialize)layoutControlItem16).EndInit();
        sqlQueryBookRelationsWizardPage.ResumeLayout(false);
        ((ISupportInitialize)layoutControl6).EndInit();
        layoutControl6.ResumeLayout(false);
        ((ISupportInitialize)FilterGroupControl).EndInit();
        FilterGroupControl.ResumeLayout(false);
        ((ISupportInitialize)layoutControlGroup5).EndInit();
        ((ISupportInitialize)layoutControlItem17).EndInit();
        ((ISupportInitialize)layoutControlItem18).EndInit();
        sqlQueryFieldRelationsWizardPage.ResumeLayout(false);
        ((ISupportInitialize)dataLayoutControl1).EndInit();
        dataLayoutControl1.ResumeLayout(false);
        ((ISupportInitialize)GroupControl2).EndInit();
        GroupControl2.ResumeLayout(false);
        ((ISupportInitialize)FilterSplitContainerControl).EndInit();
        FilterSplitContainerControl.ResumeLayout(false);
        ((ISupportInitialize)layoutControlGroup6).EndInit();
        ((ISupportInitialize)layoutControlItem19).EndInit();
        ((ISupportInitialize)layoutControlItem20).EndInit();
        sqlQueryFieldsToReturnSelectionWizardPage.ResumeLayout(false);
        ((ISupportInitialize)layoutControl7).EndInit();
        layoutControl7.ResumeLayout(false);
        ((ISupportInitialize)GroupControl3).EndInit();
        GroupControl3.ResumeLayout(false);
        ((ISupportInitialize)FieldSelectionSplitContainerControl).EndInit();
        FieldSelectionSplitContainerControl.ResumeLayout(false);
        ((ISupportInitialize)FieldsGridControl).EndInit();
        ((ISupportInitialize)FieldsGridView).EndInit();
        ((ISupportInitialize)PanelControl1).EndInit();
        PanelControl1.ResumeLayout(false);
        ((ISupportInitialize)layoutControlGroup7).EndInit();
        ((ISupportInitialize)layoutControlItem21).EndInit();
        ((ISupportInitialize)layoutControlItem22).EndInit();
        sqlQueryGeneratedWizardPage.ResumeLayout(false);
        ((ISupportInitialize)layoutControl8).EndInit();
        layoutControl8.ResumeLayout(false);
        ((ISupportInitialize)layoutControl9).EndInit();
        layoutControl9.ResumeLayout(false);
        ((ISupportInitialize)sqlQueryMemoEdit.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup11).EndInit();
        ((ISupportInitialize)layoutControlItem26).EndInit();
        ((ISupportInitialize)layoutControlItem27).EndInit();
        ((ISupportInitialize)layoutControlGroup8).EndInit();
        ((ISupportInitialize)layoutControlItem23).EndInit();
        ((ISupportInitialize)layoutControlGroup10).EndInit();
        ((ISupportInitialize)layoutControlItem25).EndInit();
        sqlQueryPreviewWizardPage.ResumeLayout(false);
        ((ISupportInitialize)layoutControl10).EndInit();
        layoutControl10.ResumeLayout(false);
        ((ISupportInitialize)GroupControl5).EndInit();
        GroupControl5.ResumeLayout(false);
        ((ISupportInitialize)PreviewGridControl).EndInit();
        ((ISupportInitialize)PreviewGridView).EndInit();
        ((ISupportInitialize)layoutControlGroup12).EndInit();
        ((ISupportInitialize)layoutControlItem28).EndInit();
        ((ISupportInitialize)layoutControlItem29).EndInit();
        frequencySettingsWizardPage.ResumeLayout(false);
        ((ISupportInitialize)layoutControl12).EndInit();
        layoutControl12.ResumeLayout(false);
        ((ISupportInitialize)systemComboBoxEdit.Properties).EndInit();
        ((ISupportInitialize)relatedTableButtonEdit.Properties).EndInit();
        ((ISupportInitialize)fireEventComboBoxEdit.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup14).EndInit();
        ((ISupportInitialize)layoutControlItem7).EndInit();
        ((ISupportInitialize)emptySpaceItem10).EndInit();
        ((ISupportInitialize)layoutControlItem8).EndInit();
        ((ISupportInitialize)layoutControlItem31).EndInit();
        ((ISupportInitialize)layoutControlItem33).EndInit();
        gridFieldsWizardPage.ResumeLayout(false);
        ((ISupportInitialize)layoutControl13).EndInit();
        layoutControl13.ResumeLayout(false);
        ((ISupportInitialize)fieldsRequestGridControl).EndInit();
        ((ISupportInitialize)gridView1).EndInit();
        ((ISupportInitialize)layoutControlGroup15).EndInit();
        ((ISupportInitialize)layoutControlItem36).EndInit();
        ((ISupportInitialize)layoutControlItem34).EndInit();
        ((ISupportInitialize)emptySpaceItem11).EndInit();
        identifierFieldSelectionWizardPage.ResumeLayout(false);
        ((ISupportInitialize)layoutControl14).EndInit();
        layoutControl14.ResumeLayout(false);
        ((ISupportInitialize)cbxCampoIdentificador.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup16).EndInit();
        ((ISupportInitialize)layoutControlItem35).EndInit();
        ((ISupportInitialize)layoutControlItem37).EndInit();
        ProyectwizardPage.ResumeLayout(false);
        ((ISupportInitialize)layoutControl15).EndInit();
        layoutControl15.ResumeLayout(false);
        ((ISupportInitialize)LicensetextEdit.Properties).EndInit();
        ((ISupportInitialize)ProyectbuttonEdit.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup17).EndInit();
        ((ISupportInitialize)emptySpaceItem12).EndInit();
        ((ISupportInitialize)LicenselayoutControlItem).EndInit();
        ((ISupportInitialize)SearchlayoutControlItem).EndInit();
        ((ISupportInitialize)layoutControlItem38).EndInit();
        ((ISupportInitialize)layoutControlItem39).EndInit();
        ((ISupportInitialize)Root).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)memoEdit1.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup9).EndInit();
        ((ISupportInitialize)layoutControlItem24).EndInit();
        ((ISupportInitialize)ReportDataSet1).EndInit();
        ((ISupportInitialize)checkEdit1.Properties).EndInit();
        ((ISupportInitialize)layoutControlItem32).EndInit();
        ((ISupportInitialize)splitterItem1).EndInit();
        ((ISupportInitialize)splitterItem2).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
