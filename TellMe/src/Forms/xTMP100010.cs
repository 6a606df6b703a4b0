/*
 * Shows a grid of monitored variables and keeps it current without blocking the UI. Load wires a
 * one-second timer and the background callback, starts the first load thread and then looks up the
 * service. Each tick refreshes the service and connection status images, and on ten-second marks
 * it starts another load thread. The loader reports named steps that CallBack_GralCallBack applies
 * to the grid, splash and timer, merging later results into the list bound on the first load. The
 * ribbon handlers and the callback share bEnableEvents to keep user actions from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.Controls;
using static LORVAVEX.EVRERA.GLOBAL;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// Monitoring form. It lists the variables with their status and refreshes them periodically. A
    /// background thread loads the data, and every UI change comes back through
    /// CallBack_GralCallBack as a StepCustom step.
    /// </summary>
    public class xTMP100010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Null when neither service name is installed. The tick checks both localService and this
        /// field before using it.
        /// </summary>
        private ServiceController TellMeService;
        /// <summary>
        /// Created in Load and used by LoadData only to fetch the rows. The variable button builds
        /// its own instance instead.
        /// </summary>
        private CLS_Variable_BAL VariablesBAL;
        /// <summary>
        /// Its GralCallBack event is the only path by which load threads reach the form.
        /// FormClosing calls Abort on it after the timer has stopped.
        /// </summary>
        private CLS_BackgroundCallBack CallBack;
        /// <summary>
        /// Shown by the SHOWSPLASH step and hidden by both FINISHED and ERROR, so a failed load
        /// never leaves it up.
        /// </summary>
        private CTRL_LoadingSplash LoadingSplash;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        /// <summary>
        /// After the first load, DataSource is the List&lt;CLS_MonitorInfo&gt; set by SHOWFORM.
        /// UPDATEFORM edits that same list in place instead of rebinding it.
        /// </summary>
        private DevExpress.XtraGrid.GridControl RulesgridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView VariablesgridView;
        internal NotifyIcon DisplayNotifyIcon;
        private DevExpress.XtraGrid.Columns.GridColumn IdgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn titlegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FrecuencygridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn siguientevalidaciongridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DaygridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn HourgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn MsggridColumn;
        private BarButtonItem NotificacionesbarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem StatusbarButtonItem;
        private BarButtonItem VariablebarButtonItem;
        private BarButtonItem ServicebarButtonItem;
        /// <summary>
        /// Multiplies the timer interval. It also decides which ticks can land on a ten-second
        /// mark: with 2 and ticks at :01, :03, :05, no tick ever reaches a multiple of ten.
        /// </summary>
        private int SecondsToWait = 1;
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread and may touch controls and the service
        /// button directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer VerifyTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Set to true in Load once either service name is found. It is never reset afterwards.
        /// </summary>
        private bool localService = false;
        private System.ComponentModel.IContainer components = null;

        public xTMP100010()
        {
            InitializeComponent();
        }

        public bool IsAuto { get; set; }

        /// <summary>
        /// Runs on a background thread and never touches controls directly. The order is splash
        /// (first load only), fetch, SHOWFORM or UPDATEFORM, STARTTIMER, then FINISHED. FINISHED is
        /// always sent from finally. If the fetch or an event throws, STARTTIMER is skipped and the
        /// timer stays stopped.
        /// </summary>
        private void LoadData(bool FirstTime)
        {
            try
            {
                // Only the first load shows the splash. Later refreshes run without it so the grid
                // is not covered every ten seconds.
                if (FirstTime)
                {
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                    {
                        StepCustom = "SHOWSPLASH",
                        MssgGral = "Cargando Datos"
                    });
                }

                List<CLS_MonitorInfo> Data = VariablesBAL.GetVariableWithStatus();
          

                // The first load binds the list as the grid source. Later loads are merged into
                // that bound list so the existing row objects are kept.
                if (FirstTime)
                {
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                    {
                        StepCustom = "SHOWFORM",
                        Obj = Data
                    });
                }
                else
                {
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                    {
                        StepCustom = "UPDATEFORM",
                        Obj = Data
                    });
                }

                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "STARTTIMER" });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ERROR",
                    MssgGral = string.Format("LoadData: {0}", ex.Message)
                });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "FINISHED"
                });
            }
        }

        /// <summary>
        /// Order matters here: CallBack and its handler must exist before the first RunMethod, or
        /// the first load's steps would have no receiver.
        /// </summary>
        private void xTMP100010_Load(object sender, EventArgs e)
        {
            try
            {
                this.FormNameBarStaticItem.Caption = this.Name;
                // The handler is attached here, but nothing starts the timer in Load. The first
                // Start comes from the STARTTIMER step of the first load.
                this.VerifyTimer.Tick += VerifyTimer_Tick;
                // SecondsToWait is in seconds: 1 gives an interval of 1000 ms.
                VerifyTimer.Interval = (1000 * SecondsToWait);
                // Created before the load thread starts, because LoadData reads this field on that
                // thread.
                VariablesBAL = new CLS_Variable_BAL();
                CallBack = new CLS_BackgroundCallBack();
                CallBack.GralCallBack += CallBack_GralCallBack;
                LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.ProgressBar, DevExpress.Utils.HorzAlignment.Default);
                // The load thread starts before the service lookup. Its first events may therefore
                // reach the form before TellMeService is set.
                CallBack.RunMethod(new Thread(() => LoadData(true)));
                // The service is looked for first as "TellMe", then as "TellMe$" followed by the
                // project code. If neither is installed, localService stays false and the status
                // buttons are never updated.
                localService = CLS_Utils.IsServiceInstalled("TellMe");
                if (localService)
                {
                    TellMeService = new ServiceController("TellMe");
                }
                else
                {
                    //Verificar si el servicio fue instalado con codigo de proyecto
                    string serviceName = string.Format("TellMe${0}", CONFIG.ProjectCode);
                    localService = CLS_Utils.IsServiceInstalled(serviceName);
                    if (localService)
                    {
                        TellMeService = new ServiceController(serviceName);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops the rest of the setup at the failing line. If the service lookup
                // throws, the load thread is already running and the form still fills.
                MessageBox.Show("xTMP100010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void VerifyTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Cleared on every tick, so text set by SETMESSAGE stays visible for about one
                // second at most.
                SetProgramMessage(string.Empty);
                // The timer is stopped on every tick. It is restarted either below or by the
                // STARTTIMER step, never by both in the same tick.
                VerifyTimer.Stop();
                if (localService && TellMeService != null)
                {
                    //Si el servicio existe, refrescarlo y cambiar la imagen del botón de estado
                    TellMeService.Refresh();
                    // Image indices refer to GeneralSmallImageCollection: 5 is used when the
                    // service is Running, 6 for any other status.
                    this.ServicebarButtonItem.ImageIndex = (TellMeService.Status == ServiceControllerStatus.Running) ? 5 : 6;

                    //Cambiar Imagen del botón de estado del Server Zero
                    ClientZero_OnStatusChange(CLS_ServerZeroConnection.ReadStatus());

                }

                // Only a tick on a wall-clock second divisible by 10 reloads the data. With a
                // one-second interval this is about every ten seconds: a tick at 12:00:30 reloads,
                // and one at 12:00:31 only restarts the timer. When a reload runs, the timer stays
                // stopped until the loader sends STARTTIMER, so ticks never overlap a load in
                // progress.
                if ((DateTime.Now.Second % 10) == 0)
                {
                    // A new thread is created for each reload. The timer remains stopped until
                    // that thread's STARTTIMER step arrives.
                    CallBack.RunMethod(new Thread(() => LoadData(false)));
                }
                else
                {
                    VerifyTimer.Start();
                }


            }
            catch (Exception ex)
            {
                // If the exception comes after Stop and before a restart, nothing in this handler
                // starts the timer again, so refreshing pauses until STARTTIMER arrives.
                MessageBox.Show("VerifyTimer_Tick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void NotificacionesbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // bEnableEvents blocks re-entry while a dialog or recalculation is running.
                // finally always resets it, even after an exception.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    // The using block disposes the dialog once ShowDialog returns, so each click
                    // builds a fresh notifications form.
                    using (xTMR100010 frmNotifications = new xTMR100010())
                    {
                        frmNotifications.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("NotificacionesbarButtonItem_ItemClick: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void xTMP100010_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The timer is stopped before the callback is aborted so a tick cannot start a new
                // load thread during close.
                VerifyTimer.Stop();
                // Abort is called even when no load is running.
                CallBack.Abort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP100010_FormClosing: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Recalculates the focused variable synchronously on the UI thread. The form does not
        /// repaint until ProcessVariable returns.
        /// </summary>
        private void VariablebarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    // With no focused row nothing happens and no message is shown. Only the
                    // finally block runs.
                    if (VariablesgridView.GetFocusedRow() != null)
                    {
                        // The cast assumes the Id cell holds an int. Ids of zero or less are
                        // ignored.
                        int Id = (int)VariablesgridView.GetFocusedRowCellValue(IdgridColumn);
                        if (Id > 0)
                        {
                            CLS_Variable_BAL variableBAL = new CLS_Variable_BAL();
                            // A null result skips the event check and still goes on to
                            // ProcessVariable with the same Id.
                            CLS_VariableInfo variable = variableBAL.GetEntityObject(Id);
                            // Event-driven variables cannot be recalculated by hand. The exception
                            // is shown to the user as an information message.
                            if(variable != null && variable.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata)
                            {
                                throw new Exception("Esta variable no se puede actualizar en este momento, al ser configurado por evento.");
                            }
                            CLS_MonitorProcess_BAL process = new CLS_MonitorProcess_BAL(false, false);                       
                            // The grid is not updated here. The new Siguiente and Mensaje values
                            // appear only after the next ten-second reload merges them.
                            process.ProcessVariable(Id, true);
                            MessageBox.Show("Variable Actualizada", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("VariablebarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            finally
            {
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Dispatches on StepCustom and ignores unknown steps through the default case. Every case
        /// touches controls directly, so it relies on CallBack raising GralCallBack where control
        /// access is allowed.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {
                    case "BEGIN":
                        bEnableEvents = false;
                        break;
                    case "SHOWSPLASH":
                        LoadingSplash.Show();
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;
                    case "SHOWFORM":
                        // The list object itself is bound. UPDATEFORM later casts DataSource back
                        // to List<CLS_MonitorInfo>, so binding any other collection type would
                        // make that cast throw and stop the timer in the catch.
                        RulesgridControl.DataSource = e.Response.Obj;
                        RulesgridControl.Refresh();
                        break;
                    case "SETMESSAGE":
                        // IntValue is used as a grid row handle and StrValue as the status text.
                        this.VariablesgridView.FocusedRowHandle = e.Response.IntValue;
                        SetProgramMessage(e.Response.StrValue);
                        break;
                    case "UPDATEFORM":
                      
                        // Merge by Id into the bound list. Existing rows get only Siguiente and
                        // Mensaje updated. Rows with a new Id are appended, and rows whose Id is
                        // no longer returned are removed. A null or empty result therefore removes
                        // every row.
                        List<CLS_MonitorInfo> Source = (List<CLS_MonitorInfo>)e.Response.Obj;
                        // This is the same list object bound by SHOWFORM, so edits to it change
                        // what the grid shows.
                        List<CLS_MonitorInfo> SourceTotal = (List<CLS_MonitorInfo>)RulesgridControl.DataSource;
                        //Actualizacion de Registro y Agregacion de Registros Nuevos
                        RulesgridControl.BeginUpdate();
                        if (Source != null && Source.Count > 0)
                        {
                            foreach (CLS_MonitorInfo record in Source)
                            {
                                // Find scans the whole bound list for each incoming row. With 200
                                // incoming and 200 bound rows, that is up to 40,000 Id comparisons
                                // per refresh.
                                CLS_MonitorInfo recordOld = SourceTotal?.Find(x => x.Id == record.Id);
                                if (recordOld != null)
                                {
                                    // Only these two fields are copied. Changes to the other
                                    // columns (Nombre, Frecuencia, Dia, Hora) of an existing Id
                                    // appear only if that row leaves and comes back.
                                    recordOld.Siguiente = record.Siguiente;
                                    recordOld.Mensaje = record.Mensaje;
                                }
                                else
                                {
                                    SourceTotal = SourceTotal ?? new List<CLS_MonitorInfo>();
                                    SourceTotal.Add(record);
                                }
                            }
                        }

                        //eliminacion de registros eliminados
                        List<CLS_MonitorInfo> RecordsToDelete = new List<CLS_MonitorInfo>();
                        if (SourceTotal != null && SourceTotal.Count > 0)
                        {
                            foreach (CLS_MonitorInfo record in SourceTotal)
                            {
                                // Source == null is checked first, so a null result marks every
                                // bound row without calling Any.
                                if (Source == null || !Source.Any(x => x.Id == record.Id))
                                {
                                    RecordsToDelete.Add(record);
                                }
                            }

                            // Rows are removed in a second loop because removing from SourceTotal
                            // while the loop above enumerates it would throw.
                            foreach (CLS_MonitorInfo record in RecordsToDelete)
                            {
                                SourceTotal.Remove(record);
                            }
                        }
                        RulesgridControl.EndUpdate();
                        break;
                    case "UPDATECOLUM":
                        VariablesgridView.FocusedRowHandle = e.Response.IntValue;
                        // StrValue names the column field and Obj is the new cell value. The row
                        // is focused first so it is visible.
                        VariablesgridView.SetRowCellValue(e.Response.IntValue, e.Response.StrValue, e.Response.Obj);
                        break;
                    case "STARTTIMER":
                        // This is the only place where a load restarts the timer, after the fetch
                        // and grid step have succeeded.
                        VerifyTimer.Start();
                        break;
                    case "SHOWMESSAGEBOX":
                        MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "ERROR":                       
                        // On error the splash is hidden and events are re-enabled here, since the
                        // user must be able to act after the message box.
                        bEnableEvents = true;
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "FINISHED":
                        // FINISHED follows ERROR as well, so the splash is hidden twice on
                        // failure, and the cursor is reset only here.
                        bEnableEvents = true;
                        this.Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Stopping the timer keeps a failing step from repeating its error every refresh.
                VerifyTimer.Stop();
                // After this, only a later STARTTIMER or a tick's own restart can start the timer
                // again.
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Maps the server connection status to an image index in GeneralSmallImageCollection. An
        /// unlisted status leaves the current image.
        /// </summary>
        private void ClientZero_OnStatusChange(CLS_ServerZeroClient.eStatus Status)
        {
            try
            {
                // Connected and Error share images 5 and 6 with the service button, which means
                // running and not running there. Ready uses 7, the image both status buttons start
                // with.
                switch (Status)
                {
                    case CLS_ServerZeroClient.eStatus.Ready:
                        this.StatusbarButtonItem.ImageIndex = 7;
                        break;
                    case CLS_ServerZeroClient.eStatus.Connected:
                        this.StatusbarButtonItem.ImageIndex = 5;
                        break;
                    case CLS_ServerZeroClient.eStatus.Error:
                        this.StatusbarButtonItem.ImageIndex = 6;
                        break;
                    case CLS_ServerZeroClient.eStatus.Monitoring:
                        this.StatusbarButtonItem.ImageIndex = 8;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console so a status glitch never raises a dialog
                // on every tick.
                Console.WriteLine(string.Format("ClientZero_OnStatusChange: {0}", ex.Message));
            }
        }

        /// <summary>
        /// components holds the NotifyIcon, which was created with this container, so disposing it
        /// also removes the tray icon.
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
        /// Builds the ribbon, grid and tooltips. Columns bind by FieldName to the Id, Nombre,
        /// Frecuencia, Dia, Hora, Siguiente and Mensaje properties of each row, and Siguiente is
        /// formatted as "MMMM dd - HH:mm". Both status buttons start on image 7 until the first
        /// tick replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP100010));
            DevExpress.Utils.SuperToolTip variableSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem variableTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem variableToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem variableSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem variableFooterItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip notificationsSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem notificationsTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem notificationsToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem notificationsSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem notificationsFooterItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip statusSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem statusTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem statusToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem statusSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem statusFooterItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip serviceSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem serviceTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem serviceToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem serviceSeparatorItem = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem serviceFooterItem = new DevExpress.Utils.ToolTipTitleItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.VariablebarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.NotificacionesbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.RulesgridControl = new DevExpress.XtraGrid.GridControl();
            this.VariablesgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.titlegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.FrecuencygridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DaygridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.HourgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.siguientevalidaciongridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MsggridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DisplayNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.StatusbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ServicebarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesgridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VariablesgridView)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.NotificacionesbarButtonItem,
            this.StatusbarButtonItem,
            this.VariablebarButtonItem,
            this.ServicebarButtonItem});
            this.RibbonControl.MaxItemId = 7;
            this.RibbonControl.PageHeaderItemLinks.Add(this.StatusbarButtonItem);
            this.RibbonControl.PageHeaderItemLinks.Add(this.ServicebarButtonItem);
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.Size = new System.Drawing.Size(778, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.RulesgridControl);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(778, 421);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(5, "Connected.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(6, "ConnectionError.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(7, "Disconnected.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(8, "Monitoring.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.VariablebarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Procesos";
            // 
            // VariablebarButtonItem
            // 
            this.VariablebarButtonItem.Caption = "Calcular Variable";
            this.VariablebarButtonItem.Id = 4;
            this.VariablebarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("VariablebarButtonItem.ImageOptions.Image")));
            this.VariablebarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("VariablebarButtonItem.ImageOptions.LargeImage")));
            this.VariablebarButtonItem.Name = "VariablebarButtonItem";
            variableTitleItem.Text = "Calcular variable";
            variableToolTipItem.LeftIndent = 6;
            variableToolTipItem.Text = "Actualiza el valor de la variable seleccionada y notifica a los usuarios en caso de ser necesario.";
            variableFooterItem.LeftIndent = 6;
            variableFooterItem.Text = "RalleNia";
            variableSuperToolTip.Items.Add(variableTitleItem);
            variableSuperToolTip.Items.Add(variableToolTipItem);
            variableSuperToolTip.Items.Add(variableSeparatorItem);
            variableSuperToolTip.Items.Add(variableFooterItem);
            this.VariablebarButtonItem.SuperTip = variableSuperToolTip;
            this.VariablebarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VariablebarButtonItem_ItemClick);
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.NotificacionesbarButtonItem);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Notificaciones";
            // 
            // NotificacionesbarButtonItem
            // 
            this.NotificacionesbarButtonItem.Caption = "Notificaciones";
            this.NotificacionesbarButtonItem.Id = 1;
            this.NotificacionesbarButtonItem.ImageOptions.Image = global::TellMe.Properties.Resources.reminder_16x16;
            this.NotificacionesbarButtonItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.reminder_32x32;
            this.NotificacionesbarButtonItem.Name = "NotificacionesbarButtonItem";
            notificationsTitleItem.Text = "Notificaciones";
            notificationsToolTipItem.LeftIndent = 6;
            notificationsToolTipItem.Text = "Opción para visualizar el  historial de los \r\n envios  por notificaciones.";
            notificationsFooterItem.LeftIndent = 6;
            notificationsFooterItem.Text = "Rallenia";
            notificationsSuperToolTip.Items.Add(notificationsTitleItem);
            notificationsSuperToolTip.Items.Add(notificationsToolTipItem);
            notificationsSuperToolTip.Items.Add(notificationsSeparatorItem);
            notificationsSuperToolTip.Items.Add(notificationsFooterItem);
            this.NotificacionesbarButtonItem.SuperTip = notificationsSuperToolTip;
            this.NotificacionesbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NotificacionesbarButtonItem_ItemClick);
            // 
            // RulesgridControl
            // 
            this.RulesgridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RulesgridControl.Location = new System.Drawing.Point(0, 0);
            this.RulesgridControl.MainView = this.VariablesgridView;
            this.RulesgridControl.MenuManager = this.RibbonControl;
            this.RulesgridControl.Name = "RulesgridControl";
            this.RulesgridControl.Size = new System.Drawing.Size(778, 421);
            this.RulesgridControl.TabIndex = 0;
            this.RulesgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.VariablesgridView});
            // 
            // VariablesgridView
            // 
            this.VariablesgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdgridColumn,
            this.titlegridColumn,
            this.FrecuencygridColumn,
            this.DaygridColumn,
            this.HourgridColumn,
            this.siguientevalidaciongridColumn,
            this.MsggridColumn});
            this.VariablesgridView.GridControl = this.RulesgridControl;
            this.VariablesgridView.Name = "VariablesgridView";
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
            this.IdgridColumn.Width = 53;
            // 
            // titlegridColumn
            // 
            this.titlegridColumn.Caption = "Titulo";
            this.titlegridColumn.FieldName = "Nombre";
            this.titlegridColumn.Name = "titlegridColumn";
            this.titlegridColumn.OptionsColumn.AllowEdit = false;
            this.titlegridColumn.OptionsColumn.ReadOnly = true;
            this.titlegridColumn.Visible = true;
            this.titlegridColumn.VisibleIndex = 1;
            this.titlegridColumn.Width = 168;
            // 
            // FrecuencygridColumn
            // 
            this.FrecuencygridColumn.Caption = "Frecuencia";
            this.FrecuencygridColumn.FieldName = "Frecuencia";
            this.FrecuencygridColumn.Name = "FrecuencygridColumn";
            this.FrecuencygridColumn.OptionsColumn.AllowEdit = false;
            this.FrecuencygridColumn.OptionsColumn.ReadOnly = true;
            this.FrecuencygridColumn.Visible = true;
            this.FrecuencygridColumn.VisibleIndex = 2;
            this.FrecuencygridColumn.Width = 168;
            // 
            // DaygridColumn
            // 
            this.DaygridColumn.Caption = "Dia";
            this.DaygridColumn.FieldName = "Dia";
            this.DaygridColumn.Name = "DaygridColumn";
            this.DaygridColumn.OptionsColumn.AllowEdit = false;
            this.DaygridColumn.OptionsColumn.ReadOnly = true;
            this.DaygridColumn.Visible = true;
            this.DaygridColumn.VisibleIndex = 3;
            this.DaygridColumn.Width = 114;
            // 
            // HourgridColumn
            // 
            this.HourgridColumn.Caption = "Hora";
            this.HourgridColumn.FieldName = "Hora";
            this.HourgridColumn.Name = "HourgridColumn";
            this.HourgridColumn.OptionsColumn.AllowEdit = false;
            this.HourgridColumn.OptionsColumn.ReadOnly = true;
            this.HourgridColumn.Visible = true;
            this.HourgridColumn.VisibleIndex = 4;
            this.HourgridColumn.Width = 94;
            // 
            // siguientevalidaciongridColumn
            // 
            this.siguientevalidaciongridColumn.Caption = "Siguiente Validacion";
            this.siguientevalidaciongridColumn.DisplayFormat.FormatString = "MMMM dd - HH:mm";
            this.siguientevalidaciongridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.siguientevalidaciongridColumn.FieldName = "Siguiente";
            this.siguientevalidaciongridColumn.Name = "siguientevalidaciongridColumn";
            this.siguientevalidaciongridColumn.OptionsColumn.AllowEdit = false;
            this.siguientevalidaciongridColumn.OptionsColumn.ReadOnly = true;
            this.siguientevalidaciongridColumn.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.siguientevalidaciongridColumn.Visible = true;
            this.siguientevalidaciongridColumn.VisibleIndex = 5;
            this.siguientevalidaciongridColumn.Width = 159;
            // 
            // MsggridColumn
            // 
            this.MsggridColumn.Caption = "Message";
            this.MsggridColumn.FieldName = "Mensaje";
            this.MsggridColumn.Name = "MsggridColumn";
            this.MsggridColumn.OptionsColumn.AllowEdit = false;
            this.MsggridColumn.OptionsColumn.ReadOnly = true;
            this.MsggridColumn.Visible = true;
            this.MsggridColumn.VisibleIndex = 6;
            this.MsggridColumn.Width = 312;
            // 
            // DisplayNotifyIcon
            // 
            this.DisplayNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("DisplayNotifyIcon.Icon")));
            this.DisplayNotifyIcon.Text = "Monitor de Notificaciones";
            // 
            // StatusbarButtonItem
            // 
            this.StatusbarButtonItem.Id = 2;
            this.StatusbarButtonItem.ImageOptions.ImageIndex = 7;
            this.StatusbarButtonItem.ImageOptions.LargeImageIndex = 0;
            this.StatusbarButtonItem.Name = "StatusbarButtonItem";
            this.StatusbarButtonItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            statusTitleItem.Text = "Conexión con Server Zero";
            statusToolTipItem.LeftIndent = 6;
            statusToolTipItem.Text = "Verde: Conectado\r\nAzul: Monitoreando\r\nNaranja: Error de Conexión\r\nGris: Desconectado";
            statusFooterItem.LeftIndent = 6;
            statusFooterItem.Text = "RalleNia";
            statusSuperToolTip.Items.Add(statusTitleItem);
            statusSuperToolTip.Items.Add(statusToolTipItem);
            statusSuperToolTip.Items.Add(statusSeparatorItem);
            statusSuperToolTip.Items.Add(statusFooterItem);
            this.StatusbarButtonItem.SuperTip = statusSuperToolTip;
            // 
            // ServicebarButtonItem
            // 
            this.ServicebarButtonItem.Caption = "Servicio Tell Me";
            this.ServicebarButtonItem.Id = 6;
            this.ServicebarButtonItem.ImageOptions.ImageIndex = 7;
            this.ServicebarButtonItem.Name = "ServicebarButtonItem";
            serviceTitleItem.Text = "Servicio Tell Me";
            serviceToolTipItem.LeftIndent = 6;
            serviceToolTipItem.Text = "Verde: Corriendo\r\nNaranja: Detenido\r\nGris: No Instalado";
            serviceFooterItem.LeftIndent = 6;
            serviceFooterItem.Text = "Rallenia";
            serviceSuperToolTip.Items.Add(serviceTitleItem);
            serviceSuperToolTip.Items.Add(serviceToolTipItem);
            serviceSuperToolTip.Items.Add(serviceSeparatorItem);
            serviceSuperToolTip.Items.Add(serviceFooterItem);
            this.ServicebarButtonItem.SuperTip = serviceSuperToolTip;
            // 
            // xTMP100010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 582);
            this.FechaCreacionFormulario = new System.DateTime(2020, 3, 9, 0, 0, 0, 0);
            this.FechaModificacionFormulario = new System.DateTime(2020, 3, 10, 0, 0, 0, 0);
            this.KeyPreview = true;
            this.Name = "xTMP100010";
            this.ProgramadorAutor = "Autor Ejemplo";
            this.Text = "Monitor de Notificaciones";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xTMP100010_FormClosing);
            this.Load += new System.EventHandler(this.xTMP100010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RulesgridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VariablesgridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
