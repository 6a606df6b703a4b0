/*
 * Shows alert rules in a read-only grid and lets the user add, edit or delete them through the
 * xTMP240010 dialog, or open the xTMP190010 dialog. On load the form reads a permission flag,
 * fetches the group and position tables, and starts LoadData on a background thread through
 * CLS_BackgroundCallBack. LoadData reports its progress as named steps, and CallBack_GralCallBack
 * turns those steps into splash, grid and message updates. The AdminUser flag decides whether all
 * rules or only the current login's rules are loaded, and whether the group and position columns
 * are shown. After a successful change the form reruns LoadData to rebind the grid, and the base
 * form's bEnableEvents flag stops handlers from starting again while one is running.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.ABCP.EntityObjects;
using LORVAVEX.MINETRA.WinForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA;
using static LORVAVEX.EVRERA.GLOBAL;
using LORVAVEX.EVRERA.Controls;

namespace TellMe.Forms
{
    public class xTMP110010 : eBookGeneralRibbonForm
    {

        /// <summary>
        /// Group table loaded once in the Load handler. It is bound to the group lookup and also
        /// handed to each new or edit dialog.
        /// </summary>
        public DataTable dtGroup;
        /// <summary>
        /// Position table loaded once in the Load handler. The position lookup and the dialogs
        /// share it in the same way as dtGroup.
        /// </summary>
        public DataTable dtPuesto;
        /// <summary>
        /// Stays false until CheckTellMePermission finds the system record and reads the permission
        /// flag.
        /// </summary>
        bool AdminUser = false;
        CLS_USUARIO CLS_USUARIO;
        CLS_Alerta_BAL AlertasBAL;
        /// <summary>
        /// Holds the rule list from the latest LoadData run. It is written on the background thread
        /// and then sent to the grid through the SHOWFORM step.
        /// </summary>
        List<CLS_AlertaInfo> Reglas;
        CLS_Variable_BAL VariableBAL;
        /// <summary>
        /// Created in the Load handler. Any use before Load has run would hit a null reference.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash LoadingSplash;

        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private BarButtonItem nuevoBarButtonItem;
        private BarButtonItem editarBarButtonItem;
        private BarButtonItem eliminarBarButtonItem;
        private DevExpress.XtraGrid.GridControl AlertasgridControl;
        private GridView AlertasGridView;
        private DevExpress.XtraGrid.Columns.GridColumn IdgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdVariablegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn OperadorgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ActivegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn LimitegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StatusgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DescriptiongridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NivelgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NamegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn UsergridColumn;
        private BarButtonItem rulesForUseBarButtonItem;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private DevExpress.XtraGrid.Columns.GridColumn IdTemplate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEditVariable;
        private DevExpress.XtraGrid.Columns.GridColumn GroupGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn PuestoGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEditGrupo;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepositoryItemLookUpEditPuesto;
        private System.ComponentModel.IContainer components = null;

        public xTMP110010()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the background thread started by CallBack.RunMethod, so it reports back only
        /// through CallBack events and never touches controls directly. Admins get every rule;
        /// other users get only the rules for their login. FINISHED is always sent, even after
        /// ERROR, so the handler always hides the splash and resets bEnableEvents.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // AdminUser has to be set before this runs, which is why the Load handler calls
                // CheckTellMePermission before starting the thread.
                if (AdminUser)
                {
                    Reglas = AlertasBAL.GetEntityObjects();
                }
                else
                {
                    Reglas = AlertasBAL.GetEntityObjectsByUserName(GLOBAL.gUsuario.Login);
                }
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOWSPLASH",
                    MssgGral = "Cargando Datos"
                });
                // The list itself travels in Obj. The SHOWFORM case assigns it as the grid's
                // DataSource.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOWFORM",
                    Obj = Reglas
                });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgGral = string.Format("LoadData: {0}", ex.Message)
                });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "FINISHED"
                });
            }
        }

        /// <summary>
        /// Lets the grid show names instead of raw ids. Variables come from the business layer and
        /// use the Id/Name properties; positions and groups come from the DataTables and use their
        /// ID column with DESPUESS or GROUP_NAME as the display text. Any failure is rethrown with
        /// the method name as a prefix and shown by the Load handler's message box.
        /// </summary>
        private void ConfigureLookUpEdit()
        {
            try
            {
                RepositoryItemLookUpEditVariable.ValueMember = "Id";
                RepositoryItemLookUpEditVariable.DisplayMember = "Name";
                RepositoryItemLookUpEditVariable.DataSource = VariableBAL.GetEntityObjects();

                RepositoryItemLookUpEditPuesto.ValueMember = "ID";
                RepositoryItemLookUpEditPuesto.DisplayMember = "DESPUESS";
                // If dtPuesto is still null at this point, the lookup has no rows to show, so the
                // Load handler must fill it before calling this method.
                RepositoryItemLookUpEditPuesto.DataSource = dtPuesto;

                RepositoryItemLookUpEditGrupo.ValueMember = "ID";
                RepositoryItemLookUpEditGrupo.DisplayMember = "GROUP_NAME";
                RepositoryItemLookUpEditGrupo.DataSource = dtGroup;
            }
            catch (Exception e)
            {

                throw new Exception(string.Format("ConfigureLookUpEdit: {0}", e.Message));
            }
        }

        /// <summary>
        /// Looks up the system record by its key. If the record is missing or its Id is not
        /// positive, nothing changes: AdminUser keeps its earlier value and the group and position
        /// columns keep their current visibility.
        /// </summary>
        public void CheckTellMePermission()
        {
            try
            {
                CLS_System SYSTEMBAL = new CLS_System();
                CLS_SystemInfo SYSTEMINFO = SYSTEMBAL.GetEntityObject("ETELLME");

                if (SYSTEMINFO != null && SYSTEMINFO.Id > 0)
                {
                    CLS_PERMISOS CLS_PERMISOS = CLS_PERMISOS.GetAllPerms_
                        (SYSTEMINFO.Id, GLOBAL.gUsuario.ID, GLOBAL.gUsuario.Puesto, GLOBAL.gUsuario.GroupId);

                    // The flag at index 3 of the user's permission set becomes AdminUser.
                    AdminUser = CLS_PERMISOS[3];

                    // The group and position columns are hidden for non-admins. The designer never
                    // sets them visible, so they stay hidden for admins as well unless something
                    // else turns them on.
                    if (!AdminUser)
                    {
                        GroupGridColumn.Visible = false;
                        PuestoGridColumn.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("CheckTellMePermission: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Steps run in order: permissions, then lookup tables, then business objects and the
        /// callback wiring. The background load starts next, and the lookups are configured last.
        /// The finally block resets the cursor and bEnableEvents as soon as this handler returns,
        /// whether or not LoadData is still running.
        /// </summary>
        private void xTMA100010_Load(object sender, EventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    FormNameBarStaticItem.Caption = this.Name;

                    CheckTellMePermission();
                    dtGroup = CLS_GROUP.GetAllGroups_();
                    dtPuesto = CLS_PUESTO.GetAllPuestos_();
                    AlertasBAL = new CLS_Alerta_BAL();
                    VariableBAL = new CLS_Variable_BAL();
                    CallBack = new CLS_BackgroundCallBack();
                    // The lambda passes every callback event on to CallBack_GralCallBack, where
                    // the step names sent by LoadData are handled.
                    CallBack.GralCallBack += (object o, CLS_BackgroundResponse response) => CallBack_GralCallBack(o, response);
                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.TypeType1, DevExpress.Utils.HorzAlignment.Default);
                    // RunMethod returns before the data arrives, so ConfigureLookUpEdit runs while
                    // the rules may still be loading.
                    CallBack.RunMethod(new System.Threading.Thread(delegate () { LoadData(); }));
                    ConfigureLookUpEdit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMV100010_Load: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the rule dialog in create mode and passes it the admin flag and both lookup
        /// tables. LoadData reruns only when the dialog returns OK; a cancel leaves the grid as it
        /// is.
        /// </summary>
        private void nuevoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("Agregando nueva Regla");
                    // Processes pending messages so the wait cursor and the status text appear
                    // before the modal dialog blocks.
                    Application.DoEvents();
                    using (xTMP240010 formAlerta = new xTMP240010())
                    {
                        formAlerta.IsNew = true;
                        formAlerta.AdminUser = AdminUser;
                        formAlerta.dtGroup = dtGroup;
                        formAlerta.dtPuesto = dtPuesto;
                        if (formAlerta.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            CallBack.RunMethod(new System.Threading.Thread(delegate () { LoadData(); }));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("nuevoBarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    SetProgramMessage("");
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Deletes the focused rule after a Yes/No prompt. If no row is focused, nothing happens
        /// apart from the status text. DeleteLogic must return exactly 1 to count as success; any
        /// other value shows the failure message and the grid is not reloaded.
        /// </summary>
        private void eliminarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("Eliminando Regla");
                    Application.DoEvents();
                    if (AlertasGridView.GetFocusedRow() != null)
                    {
                        CLS_AlertaInfo Alertainfo = AlertasGridView.GetFocusedRow() as CLS_AlertaInfo;
                        DialogResult result = MessageBox.Show(string.Format("¿Desea eliminar la regla {0}?", Alertainfo.Id), "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            if (AlertasBAL.DeleteLogic(Alertainfo.Id) == 1)
                            {
                                // The reload starts on its own thread before the confirmation box,
                                // so the grid may refresh while the box is still open.
                                CallBack.RunMethod(new System.Threading.Thread(delegate () { LoadData(); }));
                                MessageBox.Show("Regla eliminada correctamente", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("No se pudo eliminar la regla correctamente", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("eliminarBarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    SetProgramMessage("");
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Opens the same dialog as the create handler but in edit mode, with the focused rule
        /// passed as AlertaInfo. With no focused row it does nothing.
        /// </summary>
        private void editarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("Editando Regla");
                    Application.DoEvents();
                    if (AlertasGridView.GetFocusedRow() != null)
                    {
                        CLS_AlertaInfo Alertainfo = AlertasGridView.GetFocusedRow() as CLS_AlertaInfo;
                        using (xTMP240010 formAlerta = new xTMP240010())
                        {
                            formAlerta.IsNew = false;
                            formAlerta.AlertaInfo = Alertainfo;
                            formAlerta.AdminUser = AdminUser;
                            formAlerta.dtGroup = dtGroup;
                            formAlerta.dtPuesto = dtPuesto;
                            if (formAlerta.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                CallBack.RunMethod(new System.Threading.Thread(delegate () { LoadData(); }));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("editarBarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    SetProgramMessage("");
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Opens the xTMP190010 dialog and then reruns LoadData whatever the dialog returned. The
        /// bEnableEvents check sits inside the try, so the finally block runs and resets the flag
        /// even when the check fails.
        /// </summary>
        private void rulesForUseBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;

                    using (xTMP190010 formReglaEscalableData = new xTMP190010())
                    {
                        formReglaEscalableData.ShowDialog();
                    }
                    CallBack.RunMethod(new System.Threading.Thread(delegate () { LoadData(); }));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("rulesForUseBarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Stops the background load through CallBack.Abort so that LoadData does not keep posting
        /// steps to a form that is closing.
        /// </summary>
        private void xTMP110010_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                CallBack.Abort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP110010_FormClosing: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region Metodos CallBack
        /// <summary>
        /// Converts each step name from the background work into a UI action; any step name not
        /// listed is ignored. ERROR and FINISHED both reset bEnableEvents and hide the splash, and
        /// because LoadData sends FINISHED after ERROR, an error ends with two hides.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {
                    case "SHOWSPLASH":
                        LoadingSplash.Show();
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;
                    case "SHOWFORM":
                        AlertasgridControl.DataSource = e.Response.Obj;
                        AlertasgridControl.Refresh();
                        break;
                    case "SETMESSAGE":
                        // IntValue is used as a grid row handle to move focus, and StrValue
                        // becomes the status bar text.
                        AlertasGridView.FocusedRowHandle = e.Response.IntValue;
                        SetProgramMessage(e.Response.StrValue);
                        break;
                    case "SHOWMESSAGEBOX":
                        MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "ERROR":
                        this.bEnableEvents = true;
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "FINISHED":
                        this.bEnableEvents = true;
                        this.Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        /// <summary>
        /// Opens the rule dialog in create mode like the Nuevo button. It does not pass AdminUser,
        /// dtGroup or dtPuesto, so the dialog gets its own default values for those.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("Agregando nueva Regla");
                    Application.DoEvents();
                    using (xTMP240010 formAlerta = new xTMP240010())
                    {
                        formAlerta.IsNew = true;
                        if (formAlerta.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            CallBack.RunMethod(new System.Threading.Thread(delegate () { LoadData(); }));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("nuevoBarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    SetProgramMessage("");
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container before calling the base form's Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon buttons and their tooltips, the read-only grid with its lookup
        /// editors, and the form's event wiring. The Group and Position columns use the lookups
        /// filled by ConfigureLookUpEdit. The Status column is shown with the "MMMM dd - hh:mm"
        /// date format, and the Operator and Limite columns are created but not given a visible
        /// index.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP110010));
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
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.nuevoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.editarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.eliminarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.rulesForUseBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.AlertasgridControl = new DevExpress.XtraGrid.GridControl();
            this.AlertasGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdVariablegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEditVariable = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.IdTemplate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.OperadorgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ActivegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LimitegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DescriptiongridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NivelgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NamegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UsergridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GroupGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEditGrupo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.PuestoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryItemLookUpEditPuesto = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertasgridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertasGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEditVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEditGrupo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEditPuesto)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.nuevoBarButtonItem,
            this.editarBarButtonItem,
            this.eliminarBarButtonItem,
            this.rulesForUseBarButtonItem,
            this.barButtonItem1,
            this.barButtonItem2});
            this.RibbonControl.MaxItemId = 15;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(782, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.AlertasgridControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(782, 434);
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
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.nuevoBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.editarBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.eliminarBarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.rulesForUseBarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Procesos";
            // 
            // nuevoBarButtonItem
            // 
            this.nuevoBarButtonItem.Caption = "Nuevo";
            this.nuevoBarButtonItem.Id = 9;
            this.nuevoBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("nuevoBarButtonItem.ImageOptions.Image")));
            this.nuevoBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("nuevoBarButtonItem.ImageOptions.LargeImage")));
            this.nuevoBarButtonItem.Name = "nuevoBarButtonItem";
            toolTipTitleItem1.Text = "Nuevo";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Opción para agregar una nueva Regla";
            toolTipTitleItem2.LeftIndent = 6;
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
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Opción para editar la Regla selecionada";
            toolTipTitleItem4.LeftIndent = 6;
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
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Elimina la Regla selecionada";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "RalleNia";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem3);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.eliminarBarButtonItem.SuperTip = superToolTip3;
            this.eliminarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.eliminarBarButtonItem_ItemClick);
            // 
            // rulesForUseBarButtonItem
            // 
            this.rulesForUseBarButtonItem.Caption = "Reglas compartidas";
            this.rulesForUseBarButtonItem.Id = 12;
            this.rulesForUseBarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rulesForUseBarButtonItem.ImageOptions.Image")));
            this.rulesForUseBarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("rulesForUseBarButtonItem.ImageOptions.LargeImage")));
            this.rulesForUseBarButtonItem.Name = "rulesForUseBarButtonItem";
            toolTipTitleItem7.Text = "Reglas compartidas";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Muestra un listado de todas las reglas compartidas por otros usuarios que se pueden copiar y usar para ser notificado.";
            toolTipTitleItem8.LeftIndent = 6;
            toolTipTitleItem8.Text = "Rallenia";
            superToolTip4.Items.Add(toolTipTitleItem7);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem4);
            superToolTip4.Items.Add(toolTipTitleItem8);
            this.rulesForUseBarButtonItem.SuperTip = superToolTip4;
            this.rulesForUseBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rulesForUseBarButtonItem_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 14;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Nuevo Regla Escalable";
            this.barButtonItem1.Id = 13;
            this.barButtonItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.barButtonItem1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.LargeImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // AlertasgridControl
            // 
            this.AlertasgridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AlertasgridControl.Location = new System.Drawing.Point(0, 0);
            this.AlertasgridControl.MainView = this.AlertasGridView;
            this.AlertasgridControl.Name = "AlertasgridControl";
            this.AlertasgridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryItemLookUpEditVariable,
            this.RepositoryItemLookUpEditPuesto,
            this.RepositoryItemLookUpEditGrupo});
            this.AlertasgridControl.Size = new System.Drawing.Size(782, 434);
            this.AlertasgridControl.TabIndex = 2;
            this.AlertasgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.AlertasGridView});
            // 
            // AlertasGridView
            // 
            this.AlertasGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdgridColumn,
            this.IdVariablegridColumn,
            this.IdTemplate,
            this.OperadorgridColumn,
            this.ActivegridColumn,
            this.LimitegridColumn,
            this.StatusgridColumn,
            this.DescriptiongridColumn,
            this.NivelgridColumn,
            this.NamegridColumn,
            this.UsergridColumn,
            this.GroupGridColumn,
            this.PuestoGridColumn});
            this.AlertasGridView.GridControl = this.AlertasgridControl;
            this.AlertasGridView.Name = "AlertasGridView";
            this.AlertasGridView.OptionsBehavior.ReadOnly = true;
            this.AlertasGridView.OptionsView.ColumnAutoWidth = false;
            // 
            // IdgridColumn
            // 
            this.IdgridColumn.Caption = "ID";
            this.IdgridColumn.FieldName = "Id";
            this.IdgridColumn.Name = "IdgridColumn";
            this.IdgridColumn.OptionsColumn.AllowEdit = false;
            this.IdgridColumn.OptionsColumn.ReadOnly = true;
            this.IdgridColumn.Visible = true;
            this.IdgridColumn.VisibleIndex = 0;
            this.IdgridColumn.Width = 45;
            // 
            // IdVariablegridColumn
            // 
            this.IdVariablegridColumn.Caption = "Variable";
            this.IdVariablegridColumn.ColumnEdit = this.RepositoryItemLookUpEditVariable;
            this.IdVariablegridColumn.FieldName = "IdVariable";
            this.IdVariablegridColumn.Name = "IdVariablegridColumn";
            this.IdVariablegridColumn.OptionsColumn.AllowEdit = false;
            this.IdVariablegridColumn.OptionsColumn.ReadOnly = true;
            this.IdVariablegridColumn.Visible = true;
            this.IdVariablegridColumn.VisibleIndex = 4;
            this.IdVariablegridColumn.Width = 107;
            // 
            // RepositoryItemLookUpEditVariable
            // 
            this.RepositoryItemLookUpEditVariable.AutoHeight = false;
            this.RepositoryItemLookUpEditVariable.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEditVariable.Name = "RepositoryItemLookUpEditVariable";
            // 
            // IdTemplate
            // 
            this.IdTemplate.Caption = "ID Plantilla Notificacion";
            this.IdTemplate.FieldName = "IdTemplate";
            this.IdTemplate.Name = "IdTemplate";
            this.IdTemplate.OptionsColumn.AllowEdit = false;
            this.IdTemplate.OptionsColumn.ReadOnly = true;
            this.IdTemplate.Visible = true;
            this.IdTemplate.VisibleIndex = 8;
            // 
            // OperadorgridColumn
            // 
            this.OperadorgridColumn.Caption = "Operador";
            this.OperadorgridColumn.FieldName = "Operator";
            this.OperadorgridColumn.Name = "OperadorgridColumn";
            this.OperadorgridColumn.OptionsColumn.AllowEdit = false;
            this.OperadorgridColumn.OptionsColumn.ReadOnly = true;
            this.OperadorgridColumn.Width = 105;
            // 
            // ActivegridColumn
            // 
            this.ActivegridColumn.Caption = "Activo";
            this.ActivegridColumn.FieldName = "Active";
            this.ActivegridColumn.Name = "ActivegridColumn";
            this.ActivegridColumn.OptionsColumn.AllowEdit = false;
            this.ActivegridColumn.OptionsColumn.ReadOnly = true;
            this.ActivegridColumn.Visible = true;
            this.ActivegridColumn.VisibleIndex = 7;
            this.ActivegridColumn.Width = 46;
            // 
            // LimitegridColumn
            // 
            this.LimitegridColumn.Caption = "Limite";
            this.LimitegridColumn.FieldName = "Limite";
            this.LimitegridColumn.Name = "LimitegridColumn";
            this.LimitegridColumn.OptionsColumn.AllowEdit = false;
            this.LimitegridColumn.OptionsColumn.ReadOnly = true;
            this.LimitegridColumn.Width = 111;
            // 
            // StatusgridColumn
            // 
            this.StatusgridColumn.Caption = "Estado";
            this.StatusgridColumn.DisplayFormat.FormatString = "MMMM dd - hh:mm";
            this.StatusgridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StatusgridColumn.FieldName = "Status";
            this.StatusgridColumn.Name = "StatusgridColumn";
            this.StatusgridColumn.OptionsColumn.AllowEdit = false;
            this.StatusgridColumn.OptionsColumn.ReadOnly = true;
            this.StatusgridColumn.Visible = true;
            this.StatusgridColumn.VisibleIndex = 5;
            this.StatusgridColumn.Width = 125;
            // 
            // DescriptiongridColumn
            // 
            this.DescriptiongridColumn.Caption = "Descripción";
            this.DescriptiongridColumn.FieldName = "Description";
            this.DescriptiongridColumn.Name = "DescriptiongridColumn";
            this.DescriptiongridColumn.OptionsColumn.AllowEdit = false;
            this.DescriptiongridColumn.OptionsColumn.ReadOnly = true;
            this.DescriptiongridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.DescriptiongridColumn.Visible = true;
            this.DescriptiongridColumn.VisibleIndex = 2;
            this.DescriptiongridColumn.Width = 122;
            // 
            // NivelgridColumn
            // 
            this.NivelgridColumn.Caption = "Nivel";
            this.NivelgridColumn.FieldName = "Nivel";
            this.NivelgridColumn.Name = "NivelgridColumn";
            this.NivelgridColumn.OptionsColumn.AllowEdit = false;
            this.NivelgridColumn.OptionsColumn.ReadOnly = true;
            this.NivelgridColumn.Visible = true;
            this.NivelgridColumn.VisibleIndex = 6;
            this.NivelgridColumn.Width = 53;
            // 
            // NamegridColumn
            // 
            this.NamegridColumn.Caption = "Nombre";
            this.NamegridColumn.FieldName = "Name";
            this.NamegridColumn.Name = "NamegridColumn";
            this.NamegridColumn.OptionsColumn.AllowEdit = false;
            this.NamegridColumn.OptionsColumn.ReadOnly = true;
            this.NamegridColumn.Visible = true;
            this.NamegridColumn.VisibleIndex = 1;
            this.NamegridColumn.Width = 107;
            // 
            // UsergridColumn
            // 
            this.UsergridColumn.Caption = "Usuario";
            this.UsergridColumn.FieldName = "User";
            this.UsergridColumn.Name = "UsergridColumn";
            this.UsergridColumn.OptionsColumn.AllowEdit = false;
            this.UsergridColumn.OptionsColumn.ReadOnly = true;
            this.UsergridColumn.Visible = true;
            this.UsergridColumn.VisibleIndex = 3;
            // 
            // GroupGridColumn
            // 
            this.GroupGridColumn.Caption = "Grupo";
            this.GroupGridColumn.ColumnEdit = this.RepositoryItemLookUpEditGrupo;
            this.GroupGridColumn.FieldName = "IdGroup";
            this.GroupGridColumn.Name = "GroupGridColumn";
            this.GroupGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // RepositoryItemLookUpEditGrupo
            // 
            this.RepositoryItemLookUpEditGrupo.AutoHeight = false;
            this.RepositoryItemLookUpEditGrupo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEditGrupo.Name = "RepositoryItemLookUpEditGrupo";
            // 
            // PuestoGridColumn
            // 
            this.PuestoGridColumn.Caption = "Puesto";
            this.PuestoGridColumn.ColumnEdit = this.RepositoryItemLookUpEditPuesto;
            this.PuestoGridColumn.FieldName = "IdPuesto";
            this.PuestoGridColumn.Name = "PuestoGridColumn";
            this.PuestoGridColumn.OptionsColumn.AllowEdit = false;
            // 
            // RepositoryItemLookUpEditPuesto
            // 
            this.RepositoryItemLookUpEditPuesto.AutoHeight = false;
            this.RepositoryItemLookUpEditPuesto.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.RepositoryItemLookUpEditPuesto.Name = "RepositoryItemLookUpEditPuesto";
            // 
            // xTMP110010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 599);
            this.FechaCreacionFormulario = new System.DateTime(2020, 2, 19, 0, 0, 0, 0);
            this.FechaModificacionFormulario = new System.DateTime(2020, 2, 20, 0, 0, 0, 0);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMP110010.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Name = "xTMP110010";
            this.ProgramadorAutor = "pedro ramos";
            this.Text = "Configuración de Reglas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xTMP110010_FormClosing);
            this.Load += new System.EventHandler(this.xTMA100010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertasgridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AlertasGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEditVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEditGrupo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemLookUpEditPuesto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The values are set explicitly, so Nuevo stays 2 and Editar stays 1 even if the members
        /// are reordered.
        /// </summary>
        public enum Accion
        {
            Nuevo = 2,
            Editar = 1
        }

    }
}
