/*
 * Shows users in a read-only grid and opens an alarm-settings dialog for the focused user. On
 * load, the form wires CallBack to CallBack_GralCallBack, creates the splash, and runs LoadData on
 * a separate thread. LoadData reports its progress as string steps ("SHOWSPLASH", "SHOWFORM",
 * "ERROR", "FINISHED"), which the handler turns into splash, grid and message-box updates. The
 * inherited bEnableEvents flag is shared by the handlers and is cleared while one of them works,
 * so a nested event skips its body.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.Controls;
using LORVAVEX.MINETRA.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars.Ribbon;

namespace TellMe.Forms
{
    public partial class xTMP310010 : eBookGeneralRibbonForm
    {
        #region Variables
        #region CallBack
        /// <summary>
        /// Set in the Load handler; CallBack and LoadingSplash must both exist before the worker
        /// thread starts, since LoadData and the step handler use them.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        /// <summary>
        /// Shown on "SHOWSPLASH" and hidden on "ERROR" or "FINISHED".
        /// </summary>
        CTRL_LoadingSplash LoadingSplash;
        #endregion CallBack
        #endregion Variables
        #region Constructors
        public xTMP310010()
        {
            InitializeComponent();
        }
        #endregion Constructors
        #region Methods
        #region CallBackMethods
        /// <summary>
        /// Runs on the worker thread and never touches controls directly; every result travels as a
        /// step through CallBack. Because "FINISHED" is sent from finally, it follows both a
        /// successful "SHOWFORM" and an "ERROR", so the splash is hidden either way.
        /// </summary>
        private void LoadData()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Cargando Datos" });

                // The table's columns must include ID, INICPW, NOMBREPW, LOGIN and EMAIL, the
                // field names the grid columns bind to.
                DataTable DtGral = CLS_USUARIO.GetAllUsuario_();

                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWFORM", Obj = DtGral });
            }
            catch (Exception Ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgGral = string.Format("LoadData: {0}", Ex.Message) });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "FINISHED" });
            }
        }
        #endregion CallBackMethods
        #region Events
        private void xTMP310010_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs the body only when no other handler has cleared the flag; finally sets it
                // back whether or not the body ran.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    FormNameBarStaticItem.Caption = Name;

                    SetProgramMessage("Por favor espere...");

                    CallBack = new CLS_BackgroundCallBack();
                    // Subscribed before the thread is started, so the handler is attached when
                    // LoadData fires its first step.
                    CallBack.GralCallBack += new EventHandler<CLS_BackgroundResponse>(CallBack_GralCallBack);

                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Splash, HorzAlignment.Default);

                    // The grid is filled later, by the "SHOWFORM" step; the "FINISHED" step also
                    // resets the cursor and the flag.
                    CallBack.RunMethod(new Thread(new ThreadStart(() => LoadData())));
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("xTMP310010_Load: " + Ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }
        private void EditarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    SetProgramMessage("Editando alarmas.");

                    // With no focused row, as in an empty grid, nothing opens; finally still
                    // restores the message, flag and cursor.
                    if (UsuariosGridView.GetFocusedRow() == null) { return; }

                    // A DBNull cell gives an empty string here, which the check below turns into
                    // an early return.
                    string UserLogin = UsuariosGridView.GetFocusedRowCellValue("LOGIN").ToString();
                    string UserName = UsuariosGridView.GetFocusedRowCellValue("NOMBREPW").ToString();

                    if (String.IsNullOrEmpty(UserLogin)) { return; }

                    // The using block disposes the dialog once ShowDialog returns.
                    using (xTMP160010 frm = new xTMP160010())
                    {
                        frm.UserLogin = UserLogin;
                        frm.UserName = UserName;
                        frm.UserPermissions = true;
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show("EditarButtonItem_ItemClick: " + Ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Dispatches on StepCustom; a step name not listed here is ignored.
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
                        // The grid shows the DataTable by matching column field names, so renamed
                        // table columns would appear empty.
                        UsuariosGridControl.DataSource = e.Response.Obj;
                        UsuariosGridControl.Refresh();
                        break;
                    case "SETMESSAGE":
                        UsuariosGridView.FocusedRowHandle = e.Response.IntValue;
                        SetProgramMessage(e.Response.StrValue);
                        break;
                    case "SHOWMESSAGEBOX":
                        MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "ERROR":
                        // Re-enables events here too, although LoadData's finally still sends
                        // "FINISHED" after an error.
                        bEnableEvents = true;
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "FINISHED":
                        bEnableEvents = true;
                        Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        break;

                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", Ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Events
        #endregion Methods
    }
}
