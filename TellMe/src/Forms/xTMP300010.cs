/*
 * Lists notification templates in a read-only grid and offers add, edit and delete actions from
 * the ribbon. LoadData fetches the list and reports its progress as named steps through CallBack.
 * CallBack_GralCallBack turns each step into a splash, grid, message or guard change. On form load
 * the fetch runs on a new thread handed to CallBack.RunMethod, while the button handlers call
 * LoadData directly after their dialog or delete. The inherited bEnableEvents flag acts as a
 * re-entry guard: each entry point clears it before working, and the FINISHED step or the
 * handler's finally sets it back.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LORVAVEX.MINETRA;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.Controls;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using TellMeCore;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    public partial class xTMP300010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Holds the template handed to the edit dialog; the add and edit handlers each replace it.
        /// </summary>
        CLS_NotificacionTemplateInfo templateInfo = null;
        /// <summary>
        /// Only LoadData creates this, so the edit and delete handlers depend on a load having run;
        /// until then it is null, and their calls throw into their catch blocks.
        /// </summary>
        CLS_NotificacionTemplate_BAL TemplateBAL = null;
        /// <summary>
        /// Created in the load handler; every step LoadData reports goes through it.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        /// <summary>
        /// Created in the load handler; only the SHOWSPLASH, ERROR and FINISHED steps show or hide
        /// it.
        /// </summary>
        CTRL_LoadingSplash LoadingSplash;

        public xTMP300010()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires SHOWSPLASH, then SHOWFORM with the fetched list, or ERROR with the exception
        /// message prefixed by the method name. FINISHED is fired from finally, so it follows
        /// either path and is what gives the bEnableEvents guard back.
        /// </summary>
        private void LoadData()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWSPLASH",
                    MssgGral = "Cargando Datos"
                });
                TemplateBAL = new CLS_NotificacionTemplate_BAL();

                List<CLS_NotificacionTemplateInfo> response = TemplateBAL.GetEntityObjects();

                // The list goes to the grid as Obj, whose columns bind by field names such as Id
                // and TitlePushNotification.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWFORM",
                    Obj = response
                });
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
                    StepCustom = "FINISHED",
                });
            }
        }

        /// <summary>
        /// Starts the first load only when the guard is open; a second Load while a fetch is
        /// running does nothing.
        /// </summary>
        private void xTMP300010_Load(object sender, EventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    this.Text = "Plantillas de notificación";

                    // The guard stays false until LoadData's ERROR or FINISHED step reaches the
                    // callback handler.
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    FormNameBarStaticItem.Caption = this.Name;

                    // The callback and the splash must both exist before the thread starts,
                    // because LoadData's first step goes through CallBack and its handler uses
                    // LoadingSplash.
                    CallBack = new CLS_BackgroundCallBack();
                    CallBack.GralCallBack += CallBack_GralCallBack;

                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Round, DevExpress.Utils.HorzAlignment.Default);
                    // LoadData runs on a new thread handed to RunMethod, so the fetch happens
                    // outside this handler.
                    CallBack.RunMethod(new Thread(() => LoadData()));
                }
            }
            catch (Exception ex)
            {
                // No load was started, so no FINISHED step gives the guard back.
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
                MessageBox.Show("xTMP300010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Dispatches on the StepCustom name; any name not listed is ignored. An exception inside a
        /// step is shown in a box and not rethrown.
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
                        // Assigning DataSource rebinds the grid to the new list; the view's
                        // read-only options come from the designer.
                        templatesGridControl.DataSource = e.Response.Obj;
                        templatesGridControl.Refresh();
                        break;

                    case "SETMESSAGE":
                        // IntValue is used as a grid row handle to focus, and StrValue as the
                        // status text.
                        templatesGridView.FocusedRowHandle = e.Response.IntValue;
                        SetProgramMessage(e.Response.StrValue);

                        break;

                    case "SHOWMESSAGEBOX":
                        MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case "ERROR":
                        // Only the guard is reset here; the cursor goes back to default when
                        // LoadData's finally fires FINISHED after this step.
                        bEnableEvents = true;
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case "FINISHED":
                        bEnableEvents = true;
                        this.Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Opens the template dialog on a new empty template, then reloads the list whatever the
        /// dialog returned.
        /// </summary>
        private void nuevoBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool guardTaken = false;
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    guardTaken = true;
                    this.Cursor = Cursors.WaitCursor;

                    using (xTMP260010 form = new xTMP260010())
                    {
                        templateInfo = new CLS_NotificacionTemplateInfo();
                        form.notificacionTemplateInfo = templateInfo;
                        form.ShowDialog();

                        // This call runs LoadData on the handler's own thread rather than through
                        // RunMethod.
                        LoadData();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("nuevoBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // bEnableEvents is reset only when this click took the guard, so a running load
                // keeps it false.
                SetProgramMessage("");
                if (guardTaken)
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Fetches the focused row's template by its Id, marks the dialog as not new, and reloads
        /// the list once the dialog closes.
        /// </summary>
        private void editarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool guardTaken = false;
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    guardTaken = true;
                    this.Cursor = Cursors.WaitCursor;

                    using (xTMP260010 form = new xTMP260010())
                    {
                        // The Id column value is parsed as the key; with no focused row the value
                        // is null and the call throws, so the exception is shown with the
                        // handler name added.
                        int id = Int32.Parse(templatesGridView.GetFocusedRowCellValue("Id").ToString());

                        // A fresh object from the business layer is loaded, not the grid row
                        // itself, so the dialog works on stored data.
                        templateInfo = TemplateBAL.GetEntityObject(id);
                        form.notificacionTemplateInfo = templateInfo;
                        form.IsNew = false;

                        form.ShowDialog();

                        LoadData();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("editarBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                if (guardTaken)
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, and on OK deletes the focused row's template by its Id. A
        /// DeleteLogic result of 1 counts as success and triggers a reload; any other value shows
        /// the failure message and leaves the grid as it was.
        /// </summary>
        private void eliminarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool guardTaken = false;
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    guardTaken = true;
                    this.Cursor = Cursors.WaitCursor;

                    if (MessageBox.Show("¿Eliminar plantilla de notificación?", "Eliminar", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                    {
                        // As in the edit handler, a missing Id value throws here before
                        // DeleteLogic is reached, and the catch shows the message.
                        int id = Int32.Parse(templatesGridView.GetFocusedRowCellValue("Id").ToString());

                        if (TemplateBAL.DeleteLogic(id) == 1)
                        {
                            MessageBox.Show("Plantilla de notificación eliminada correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            LoadData();
                        }
                        else
                        {
                            MessageBox.Show("No se pudo eliminaar la plantilla de notificación.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("eliminarBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                // Only a click that took the guard gives it back, whether the user confirmed or
                // cancelled.
                if (guardTaken)
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }
    }
}
