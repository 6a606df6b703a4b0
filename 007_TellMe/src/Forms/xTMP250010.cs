using System;
using System.ComponentModel;
using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.eBook.Controls;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// Asistente de configuración de variables (procedimiento almacenado o consulta). Its designer code is
    /// xTMP250010.Designer.cs; the form's own code was missing. This part holds what the designer code needs
    /// to build (its controls and the handlers it wires) and what xTMP130010 gives it (IsNew, VariableInfo).
    /// The wizard's steps (books, relations, filters, fields, query, frequency) are not written yet: each
    /// handler below is empty until the stored-procedure variable screen is written.
    /// </summary>
    public partial class xTMP250010 : eBookGeneralRibbonForm
    {
        #region Propiedades

        public bool IsNew { get; set; } = true;
        public CLS_VariableInfo VariableInfo { get; set; }

        #endregion

        #region Controles

        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraWizard.WizardControl variableWizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraWizard.WizardPage generalDataVariablePage;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.TimeEdit horaTimeEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit nombreTextEdit;
        private DevExpress.XtraEditors.TextEdit descripcionTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit frecuenciaComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit diaComboBoxEdit;
        private DevExpress.XtraEditors.CheckEdit chkUseScript;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem diaLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem horaLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem chkLayout;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl11;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraWizard.WizardPage sqlQueryBookSelectionWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl GroupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraTreeList.TreeList ComplementaryTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn IdComplementaryTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn BookCaomplementaryTreeListColumn;
        private DevExpress.XtraTreeList.TreeList MasterBookTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn IdTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn BookTreeListColumn;
        private DevExpress.XtraEditors.SimpleButton DeleteBookSimpleButton;
        private DevExpress.XtraEditors.SimpleButton AddBookSimpleButton;
        private DevExpress.XtraEditors.SimpleButton MasterBookSimpleButton;
        private SelectBookXtraUserControl SelectBookXtraUserControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraWizard.WizardPage sqlQueryBookRelationsWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.GroupControl FilterGroupControl;
        private BookRelationsXtraUserControl BookRelationsXtraUserControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraWizard.WizardPage sqlQueryFieldRelationsWizardPage;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraEditors.GroupControl GroupControl2;
        private DevExpress.XtraEditors.SplitContainerControl FilterSplitContainerControl;
        private BuildFiltersXtraUserControl BuildFiltersXtraUserControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraWizard.WizardPage sqlQueryFieldsToReturnSelectionWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraEditors.GroupControl GroupControl3;
        private DevExpress.XtraEditors.SplitContainerControl FieldSelectionSplitContainerControl;
        private DevExpress.XtraGrid.GridControl FieldsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView FieldsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn FilterBloquGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FilterCampoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FilterAliasGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FilterOrdenGridColumn;
        private DevExpress.XtraEditors.PanelControl PanelControl1;
        private DevExpress.XtraEditors.SimpleButton DeleteFormulationSimpleButton;
        private DevExpress.XtraEditors.SimpleButton DownSimpleButton;
        private DevExpress.XtraEditors.SimpleButton UpSimpleButton;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraWizard.WizardPage sqlQueryGeneratedWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl8;
        private DevExpress.XtraLayout.LayoutControl layoutControl9;
        private DevExpress.XtraEditors.XtraScrollableControl GraficoXtraScrollableControl;
        private DevExpress.XtraEditors.MemoEdit sqlQueryMemoEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraWizard.WizardPage sqlQueryPreviewWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl10;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.GroupControl GroupControl5;
        private DevExpress.XtraGrid.GridControl PreviewGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView PreviewGridView;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraWizard.WizardPage frequencySettingsWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl12;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit systemComboBoxEdit;
        private DevExpress.XtraEditors.ButtonEdit relatedTableButtonEdit;
        private DevExpress.XtraEditors.ComboBoxEdit fireEventComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraWizard.WizardPage gridFieldsWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl13;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraGrid.GridControl fieldsRequestGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn NogridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn AliasgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NotificaciongridColumn;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraWizard.WizardPage identifierFieldSelectionWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl14;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ComboBoxEdit cbxCampoIdentificador;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraWizard.WizardPage ProyectwizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl15;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SimpleButton SearchsimpleButton;
        private DevExpress.XtraEditors.TextEdit LicensetextEdit;
        private DevExpress.XtraEditors.ButtonEdit ProyectbuttonEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraLayout.LayoutControlItem LicenselayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem SearchlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private ReportsDataSet ReportDataSet1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;

        #endregion

        public xTMP250010()
        {
            InitializeComponent();
        }

        #region Eventos

        private void variableWizardControl_CancelClick(object sender, CancelEventArgs e)
        {
        }

        private void variableWizardControl_FinishClick(object sender, CancelEventArgs e)
        {
        }

        private void variableWizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
        }

        private void variableWizardControl_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
        }

        private void frecuenciaComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void chkUseScript_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void sqlQueryBookSelectionWizardPage_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
        }

        private void sqlQueryBookSelectionWizardPage_PageCommit(object sender, EventArgs e)
        {
        }

        private void sqlQueryBookSelectionWizardPage_Enter(object sender, EventArgs e)
        {
        }

        private void DeleteBookSimpleButton_Click(object sender, EventArgs e)
        {
        }

        private void AddBookSimpleButton_Click(object sender, EventArgs e)
        {
        }

        private void MasterBookSimpleButton_Click(object sender, EventArgs e)
        {
        }

        private void SelectBookXtraUserControl1_SelectBookDoubleClick(object sender, EventArgs e)
        {
        }

        private void sqlQueryBookRelationsWizardPage_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
        }

        private void sqlQueryBookRelationsWizardPage_PageCommit(object sender, EventArgs e)
        {
        }

        private void sqlQueryFieldRelationsWizardPage_PageCommit(object sender, EventArgs e)
        {
        }

        private void sqlQueryFieldsToReturnSelectionWizardPage_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
        }

        private void sqlQueryFieldsToReturnSelectionWizardPage_PageCommit(object sender, EventArgs e)
        {
        }

        private void DownSimpleButton_Click(object sender, EventArgs e)
        {
        }

        private void UpSimpleButton_Click(object sender, EventArgs e)
        {
        }

        private void sqlQueryGeneratedWizardPage_PageCommit(object sender, EventArgs e)
        {
        }

        private void sqlQueryPreviewWizardPage_PageCommit(object sender, EventArgs e)
        {
        }

        private void relatedTableButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void relatedTableButtonEdit_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void relatedTableButtonEdit_DoubleClick(object sender, EventArgs e)
        {
        }

        private void relatedTableButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void relatedTableButtonEdit_Leave(object sender, EventArgs e)
        {
        }

        private void gridFieldsWizardPage_PageCommit(object sender, EventArgs e)
        {
        }

        private void SearchsimpleButton_Click(object sender, EventArgs e)
        {
        }

        private void ProyectbuttonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void xTMP250010_Activated(object sender, EventArgs e)
        {
        }

        private void xTMP250010_Load(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
