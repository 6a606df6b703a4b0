/*
 * Lists, adds and removes the access permissions of the variable given by IdVariable, showing each
 * one as an id, a kind and a display name in a read-only grid. Load creates the background
 * callback and splash, then runs LoadData on a new thread. LoadData reports SHOWSPLASH, then
 * SHOWFORM or ERROR, and finally FINISHED; CallBack_GralCallBack turns these into splash, grid and
 * message updates. The add and delete buttons change the stored permissions through PermisosBAL
 * and then rerun LoadData. The bEnableEvents flag keeps a handler from running while another one
 * or a load is busy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA.Controls;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP180010: Control de acceso de la variable (IdVariable). Lista quienes pueden ver la variable (todos,
    /// un usuario, un grupo o un puesto: book TMVariablePermisos), agrega y elimina permisos.
    /// </summary>
    public partial class xTMP180010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Read by Load, by every load and by each new permission, so it must be set before the
        /// form is shown.
        /// </summary>
        public int IdVariable { get; set; }

        /// <summary>
        /// A new instance is made by each LoadData run, and the add and delete handlers use the one
        /// the last load left, so they need a load to have run first.
        /// </summary>
        CLS_VariablePermisos_BAL PermisosBAL;
        /// <summary>
        /// Created in Load. It runs each LoadData thread, delivers its steps to
        /// CallBack_GralCallBack, and is aborted when the form closes.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash LoadingSplash;
        /// <summary>
        /// Lookup caches for users, groups and positions. They supply the names shown in the grid
        /// and the rows offered by the F4 pick lists.
        /// </summary>
        DataTable dtUsers;
        DataTable dtGroups;
        DataTable dtPuestos;

        public xTMP180010()
        {
            InitializeComponent();
        }

        #region Metodos

        /// <summary>
        /// Carga los permisos de la variable; corre en el hilo de fondo y manda cada paso a CallBack_GralCallBack.
        /// </summary>
        private void LoadData()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOWSPLASH",
                    MssgGral = "Cargando Datos"
                });

                PermisosBAL = new CLS_VariablePermisos_BAL();
                // With ??, each table is queried only while its field is still null, so reloads
                // after an add or delete reuse the cached rows.
                dtUsers = dtUsers ?? CLS_USUARIO.GetAllUsuario_();
                dtGroups = dtGroups ?? CLS_GROUP.GetAllGroups_();
                dtPuestos = dtPuestos ?? CLS_PUESTO.GetAllPuestos_();

                // The column names match the FieldName of the three designer grid columns, which
                // is how the grid shows this table.
                DataTable dtPermisos = new DataTable();
                dtPermisos.Columns.Add("Id", typeof(int));
                dtPermisos.Columns.Add("Tipo", typeof(string));
                dtPermisos.Columns.Add("Nombre", typeof(string));
                foreach (CLS_VariablePermisosInfo Permiso in PermisosBAL.GetEntityObjectsByIdVariable(IdVariable))
                {
                    // Example: a permission with IsPublic false, IdUser 0 and IdGroup 7 gets Tipo
                    // "Grupo" and the GROUP_NAME of the dtGroups row whose ID is 7.
                    dtPermisos.Rows.Add(Permiso.Id, PermissionKind(Permiso), PermissionName(Permiso));
                }

                // This method runs on a worker thread, so it does not touch the grid and hands the
                // table over as Obj instead.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOWFORM",
                    Obj = dtPermisos
                });
            }
            catch (Exception ex)
            {
                // An exception raised inside PermissionName arrives already prefixed, giving a
                // message like "LoadData: PermissionName: ...".
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgGral = string.Format("LoadData: {0}", ex.Message)
                });
            }
            finally
            {
                // FINISHED is raised after success and after ERROR alike, so the splash is hidden
                // and events are re-enabled either way.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "FINISHED"
                });
            }
        }

        /// <summary>
        /// El tipo de un permiso: uno publico abre la variable a todos; si no, a quien tenga su id.
        /// </summary>
        static string PermissionKind(CLS_VariablePermisosInfo Permiso)
        {
            // The tests run in a fixed order: IsPublic first, then user, then group. Anything else
            // counts as "Puesto", even when IdRol is 0.
            return Permiso.IsPublic ? "Público" : Permiso.IdUser > 0 ? "Usuario" : Permiso.IdGroup > 0 ? "Grupo" : "Puesto";
        }

        /// <summary>
        /// Follows the same test order as PermissionKind, so Tipo and Nombre always describe the
        /// same branch.
        /// </summary>
        string PermissionName(CLS_VariablePermisosInfo Permiso)
        {
            try
            {
                if (Permiso.IsPublic)
                    return "Todos los usuarios";
                if (Permiso.IdUser > 0)
                    return NameOf(dtUsers, Permiso.IdUser, "LOGIN");
                if (Permiso.IdGroup > 0)
                    return NameOf(dtGroups, Permiso.IdGroup, "GROUP_NAME");
                return NameOf(dtPuestos, Permiso.IdRol, "DESPUESS");
            }
            catch (Exception ex) { throw new Exception(string.Format("PermissionName: {0}", ex.Message)); }
        }

        /// <summary>
        /// Returns the Column value of the first row whose ID equals Id. If the table is null or no
        /// row matches, it returns the id as text, so id 15 with no row gives "15".
        /// </summary>
        static string NameOf(DataTable Table, int Id, string Column)
        {
            DataRow Row = Table?.AsEnumerable().FirstOrDefault(x => Convert.ToInt32(x["ID"]) == Id);
            return Row == null ? Id.ToString() : Row[Column].ToString();
        }

        /// <summary>
        /// El permiso del tipo elegido: el publico no pide a quien; los demas, por su ayuda (F4).
        /// </summary>
        CLS_VariablePermisosInfo GetNewPermission()
        {
            try
            {
                // Only IdVariable is preset here; each branch below fills in the one field that
                // identifies who gets access.
                CLS_VariablePermisosInfo Permiso = new CLS_VariablePermisosInfo { IdVariable = IdVariable };
                DataRow Help;
                // The cases match the designer's combo items exactly. The text editor is disabled,
                // so the text is one of these items or empty.
                switch (tipoComboBoxEdit.Text)
                {
                    case "Público":
                        Permiso.IsPublic = true;
                        return Permiso;
                    case "Usuario":
                        Help = Funciones.ayudaF4x_(dtUsers, "", "Usuarios", "ID", "ID", "LOGIN", "Usuario", "NOMBREPW", "Nombre");
                        // A null row is treated as no choice and yields null, which the add
                        // handler skips without saving.
                        if (Help == null) return null;
                        Permiso.IdUser = Convert.ToInt32(Help["ID"]);
                        return Permiso;
                    case "Grupo":
                        Help = Funciones.ayudaF4x_(dtGroups, "", "Grupos", "ID", "ID", "GROUP_NAME", "Nombre");
                        if (Help == null) return null;
                        Permiso.IdGroup = Convert.ToInt32(Help["ID"]);
                        return Permiso;
                    case "Puesto":
                        Help = Funciones.ayudaF4x_(dtPuestos, "", "Puestos", "ID", "ID", "DESPUESS", "Nombre");
                        if (Help == null) return null;
                        Permiso.IdRol = Convert.ToInt32(Help["ID"]);
                        return Permiso;
                    // Reached only when no type is selected.
                    default:
                        MessageBox.Show("Seleccione el tipo de permiso.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return null;
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("GetNewPermission: {0}", ex.Message)); }
        }

        #endregion

        #region Eventos

        private void xTMP180010_Load(object sender, EventArgs e)
        {
            try
            {
                // Each handler clears this flag while it works and sets it back in finally. While
                // the flag is off, clicks are ignored.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    FormNameBarStaticItem.Caption = Name;
                    Text = string.Format("Control de acceso de la variable {0}", IdVariable);
                    // Index 0 preselects "Público".
                    tipoComboBoxEdit.SelectedIndex = 0;

                    CallBack = new CLS_BackgroundCallBack();
                    // The subscription is made before RunMethod so that the first step from
                    // LoadData has a handler.
                    CallBack.GralCallBack += new EventHandler<CLS_BackgroundResponse>(CallBack_GralCallBack);
                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.SplashPanelControl, DevExpress.Utils.HorzAlignment.Default);
                    // The grid is filled later by the SHOWFORM step, not here.
                    CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP180010_Load: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // This sets the flag back to true, but SHOWSPLASH from the running load can clear
                // it again until FINISHED.
                bEnableEvents = true;
            }
        }

        private void agregarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    // A null result means the pick list was closed without a choice or no type was
                    // selected.
                    CLS_VariablePermisosInfo Permiso = GetNewPermission();
                    // The duplicate test re-reads the stored permissions rather than the grid, and
                    // a match needs all four fields to be equal.
                    if (Permiso != null)
                    {
                        // The same access is not given twice.
                        if (PermisosBAL.GetEntityObjectsByIdVariable(IdVariable).Any(x => x.IsPublic == Permiso.IsPublic && x.IdUser == Permiso.IdUser && x.IdGroup == Permiso.IdGroup && x.IdRol == Permiso.IdRol))
                        {
                            MessageBox.Show("La variable ya tiene ese permiso.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // After saving, a fresh background load rebuilds the whole grid table,
                            // including the new row.
                            PermisosBAL.Save(Permiso);
                            CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("agregarBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        private void eliminarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    // Nothing happens when no row is focused.
                    if (permisosGridView.GetFocusedRow() != null)
                    {
                        int IdPermiso = Convert.ToInt32(permisosGridView.GetFocusedRowCellValue("Id"));
                        if (MessageBox.Show(string.Format("¿Desea eliminar el permiso {0}?", IdPermiso), "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The permission is removed by its id through the business layer, and
                            // then the grid is rebuilt by a new load.
                            PermisosBAL.DeleteLogic(IdPermiso);
                            CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("eliminarBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        private void xTMP180010_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The ?. handles a form that closes before Load has created the callback.
                CallBack?.Abort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP180010_FormClosing: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {
                    case "SHOWSPLASH":
                        // Clicks stay ignored while the load runs, until ERROR or FINISHED.
                        bEnableEvents = false;
                        LoadingSplash.Show();
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;
                    case "SHOWFORM":
                        // Each load replaces the data source with a new table rather than changing
                        // the old one.
                        permisosGridControl.DataSource = e.Response.Obj;
                        permisosGridControl.Refresh();
                        break;
                    case "ERROR":
                        // FINISHED still follows this step and also hides the splash.
                        bEnableEvents = true;
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "FINISHED":
                        bEnableEvents = true;
                        // Resets the wait cursor.
                        Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
