/*
 * Handles one escalation record, which links a chosen rule to an ordered list of users and,
 * optionally, to a "resolution" query that stops escalating. Load creates the business objects,
 * and when editing, AttachData rebuilds the controls from EscalacionInfo, including parsing its
 * SQLEstatus text back into table and field choices. The ribbon and picker handlers change
 * IdRegla, BookName and EscalacionInfo.Escalaciones. Saving then runs FormIsValid, DataBinding and
 * EscalationBAL.Save in that order. Most handlers share the inherited bEnableEvents flag, so a
 * second click while one is running does nothing.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.EVRERA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    public partial class xTMP120011 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Business objects are created in the Load handler, not in the constructor, so any handler
        /// that uses them relies on Load having run first.
        /// </summary>
        CLS_Alerta_BAL AlertaBAL;
        CLS_RuleEscalation_BAL EscalationBAL;
        CLS_Variable_BAL VariableBAL;
        /// <summary>
        /// Rule lookup table, fetched once on the first rule search and reused for later searches
        /// on this form.
        /// </summary>
        DataTable dtReglas;
        /// <summary>
        /// Id of the rule currently chosen. The rule picker, the new-rule wizard and AttachData set
        /// it, and DataBinding copies it into EscalacionInfo.IdRegla.
        /// </summary>
        int IdRegla;

        public xTMP120011()
        {
            InitializeComponent();
        }

        #region Get/Set
        /// <summary>
        /// Set by the caller before showing the form. When false, Load calls AttachData to fill the
        /// controls from EscalacionInfo.
        /// </summary>
        public bool IsNew { get; set; }
        /// <summary>
        /// The record being edited or built. It stays null for a new escalation until a user is
        /// added or DataBinding runs.
        /// </summary>
        public CLS_RuleEscalation EscalacionInfo { get; set; }
        #endregion

        #region Validations
        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first failure, showing one message
        /// and returning false. Any exception is rethrown with the method name prefixed, and the
        /// caller's catch shows it.
        /// </summary>
        bool FormIsValid()
        {
            try
            {
                // Only the displayed rule name is checked here, not IdRegla.
                if (string.IsNullOrEmpty(ReglaButtonEdit.Text))
                {
                    MessageBox.Show("Debe seleccionar una regla. Favor de Verificar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // The five finishing-criteria fields are required only when tracking is checked,
                // because DataBinding builds the status query from them only in that case.
                if (TrackFinishcheckEdit.Checked)
                {
                    if (string.IsNullOrWhiteSpace(TablaBookbuttonEdit.Text))
                    {
                        MessageBox.Show("El campo de Tabla/Book es requerido, favor de llenarlo antes de intentar guardar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(IndicadorcomboBoxEdit.Text))
                    {
                        MessageBox.Show("El campo de indicador es requerido, favor de llenarlo antes de intentar guardar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(UserResolvecomboBoxEdit.Text))
                    {
                        MessageBox.Show("El campo de usuario es requerido, favor de llenarlo antes de intentar guardar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(Comparer1comboBoxEdit.Text))
                    {
                        MessageBox.Show("El campo para el primer comparador es requerido, favor de llenarlo antes de intentar guardar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(Comparer2comboBoxEdit.Text))
                    {
                        MessageBox.Show("El campo para el segundo comparador es requerido, favor de llenarlo antes de intentar guardar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                // The type pattern fails when the grid has no data source or is bound to anything
                // other than this list type, so both cases give the same "add a user" message as
                // an empty list.
                if (!(UsuariosgridView.DataSource is List<CLS_RuleEscalationDETInfo> usuarios) || usuarios.Count == 0)
                {
                    MessageBox.Show("Se debe agregar al menos un usuario al listado. Favor de Verificar", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("FormIsValid: {0}", ex.Message));
            }
            return true;
        }

        /// <summary>
        /// Fills the field combos for the chosen table in two passes. The list fetched with true
        /// goes only to the indicator combo. The list fetched with false fills both the book-field
        /// comparer and the resolving-user combo.
        /// </summary>
        void LoadFields(string TableName)
        {
            try
            {
                IndicadorcomboBoxEdit.Properties.Items.Clear();
                UserResolvecomboBoxEdit.Properties.Items.Clear();

                var items = VariableBAL.GetFieldsByTableName(TableName, true);

                // On this early return, the indicator and resolving-user combos stay cleared, but
                // Comparer1 keeps whatever items it had before.
                if (items == null || items.Count < 1)
                {
                    string msg = "La tabla o Book no tiene un campo de tipo Si/No (bit), se requiere seleccionar un campo de este tipo para indicar la resolución de la notificación.\n";
                           msg+= "Favor de crearla y reintar la configuración.";
                    MessageBox.Show(msg, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                IndicadorcomboBoxEdit.Properties.Items.AddRange(items);

                Comparer1comboBoxEdit.Properties.Items.Clear();

                items = VariableBAL.GetFieldsByTableName(TableName, false);

                Comparer1comboBoxEdit.Properties.Items.AddRange(items);

                UserResolvecomboBoxEdit.Properties.Items.AddRange(items);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("LoadFields: {0}", ex.Message));
            }
        }
        #endregion

        #region Databinding
        /// <summary>
        /// Copies the control state into EscalacionInfo just before saving. It relies on
        /// FormIsValid having run, because the Escalaciones cast yields null when the grid is
        /// unbound.
        /// </summary>
        void DataBinding()
        {
            try
            {
                EscalacionInfo = EscalacionInfo ?? new CLS_RuleEscalation();

                EscalacionInfo.IdRegla = IdRegla;
                EscalacionInfo.Escalaciones = UsuariosGridControl.DataSource as List<CLS_RuleEscalationDETInfo>;

                // The status query is set only when tracking is on. Unchecking the box clears any
                // SQLEstatus that is already on the object: with an empty text, since Save keeps
                // the stored query when SQLEstatus is null.
                if (TrackFinishcheckEdit.Checked)
                {
                    var items = IndicadorcomboBoxEdit.Text + "," + UserResolvecomboBoxEdit.Text;
                    // With indicator Resuelto, user Cierre, BookName TB_X, book field Folio and
                    // variable field IdFolio, this gives "SELECT Resuelto,Cierre FROM TB_X WHERE
                    // Folio = @IdFolio". AttachData parses this exact shape back.
                    EscalacionInfo.SQLEstatus = $"SELECT {items} FROM {BookName} WHERE {Comparer1comboBoxEdit.Text} = @{Comparer2comboBoxEdit.Text}";
                }
                else
                {
                    EscalacionInfo.SQLEstatus = "";
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DataBinding: {0}", ex.Message));
            }
        }
        #endregion

        private void xTMP120011_Load(object sender, EventArgs e)
        {
            try
            {
                // FormNameBarStaticItem and SetProgramMessage belong to the base ribbon form.
                FormNameBarStaticItem.Caption = Name;

                AlertaBAL = new CLS_Alerta_BAL();
                EscalationBAL = new CLS_RuleEscalation_BAL();
                VariableBAL = new CLS_Variable_BAL();
                Text = IsNew ? "Nueva Escalación" : "Edición Escalación";

                // AttachData runs after the business objects exist, because it calls AlertaBAL and
                // VariableBAL.
                if (!IsNew)
                    AttachData();
            }
            catch (Exception ex)
            {
                // Load errors are only shown, so the form still opens with whatever was filled in
                // before the failure.
                MessageBox.Show(string.Format("xTMP120011_Load: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Rebuilds the controls from EscalacionInfo. When SQLEstatus holds a query, each field is
        /// cut out by position between keywords. IndexOf always takes the first match, so this
        /// parse depends on the exact layout DataBinding writes.
        /// </summary>
        void AttachData()
        {
            try
            {
                if (EscalacionInfo != null)
                {
                    IdRegla = EscalacionInfo.IdRegla;
                    // The stored rule is loaded to show its name and to read its IdVariable for
                    // the variable-field list.
                    var RegladeRespaldo = AlertaBAL.GetEntityObject(EscalacionInfo.IdRegla);
                    ReglaButtonEdit.Text = RegladeRespaldo.Name;

                    var data = EscalacionInfo.SQLEstatus;
                    if (!string.IsNullOrEmpty(data))
                    {
                        // For "SELECT Resuelto,Cierre FROM TB_X WHERE Folio = @IdFolio", the text
                        // runs from just after "FROM" up to "WHERE" and trims to "TB_X". That
                        // table name also becomes BookName, which a later save reuses.
                        BookName = data.Substring(data.IndexOf("FROM") + 4, data.IndexOf("WHERE") - (data.IndexOf("FROM") + 4)).Trim();

                        // The combo item lists are loaded before the Text values below are
                        // assigned, so the restored values match existing items.
                        LoadFields(BookName);

                        if (Tablas == null)
                        {
                            Tablas = VariableBAL.GetBooksHelpTable();
                        }

                        // Tablas maps the internal table name (TAB_ENC) to the display name
                        // (DES_BLOQ) shown in the editor. When no row matches, the editor is left
                        // blank while BookName still holds the parsed name.
                        var bookrow = Tablas?.Select("TAB_ENC='" + BookName + "'");
                        TablaBookbuttonEdit.Text = bookrow != null && bookrow.Length > 0 ? bookrow[0]["DES_BLOQ"]?.ToString() ?? "" : "";

                        // In the example, the text between "SELECT" and the first comma gives
                        // "Resuelto".
                        IndicadorcomboBoxEdit.Text = data.Substring(data.IndexOf("SELECT") + 6, data.IndexOf(",") - (data.IndexOf("SELECT") + 6))?.Trim();

                        // The text between the comma and "FROM" gives "Cierre".
                        UserResolvecomboBoxEdit.Text = data.Substring(data.IndexOf(",") + 1, data.IndexOf("FROM") - (data.IndexOf(",") + 1))?.Trim();

                        // The text between "WHERE" and "=" gives "Folio", and the text after "@"
                        // below gives "IdFolio".
                        Comparer1comboBoxEdit.Text = data.Substring(data.IndexOf("WHERE") + 5, data.IndexOf("=") - (data.IndexOf("WHERE") + 5))?.Trim();

                        Comparer2comboBoxEdit.Text= data.Substring(data.IndexOf("@") + 1)?.Trim();

                        // Setting Checked raises CheckedChanged, which makes the
                        // finishing-criteria group visible.
                        TrackFinishcheckEdit.Checked = true;

                        // The variable-field list is reloaded only for a positive rule and
                        // variable id. Otherwise Comparer2 holds only the restored text, with no
                        // items.
                        if (IdRegla > 0 && RegladeRespaldo.IdVariable > 0)
                        {
                            Comparer2comboBoxEdit.Properties.Items.Clear();
                            var variable = VariableBAL.GetEntityObject(RegladeRespaldo.IdVariable);

                            var listacampos = variable.Campos.AsEnumerable().Select(x => x.Nombre).ToList();

                            Comparer2comboBoxEdit.Properties.Items.AddRange(listacampos);
                        }
                    }

                    // The grid is bound to the same list instance held by EscalacionInfo, so the
                    // add, edit and delete handlers change the data shown.
                    UsuariosGridControl.DataSource = EscalacionInfo.Escalaciones;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("AttachData: {0}", ex.Message));
            }
        }

        /// <summary>
        /// The order matters: validate, then DataBinding copies the controls into EscalacionInfo,
        /// then Save.
        /// </summary>
        private void GuardarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // While the flag is false, a second click (for example one processed by
                // Application.DoEvents below) skips the body. The finally block always restores
                // the flag and the cursor.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    if (FormIsValid())
                    {
                        SetProgramMessage("Guardando Escalación");
                        // Lets the status message repaint before the save call.
                        Application.DoEvents();

                        DataBinding();

                        int newId = EscalationBAL.Save(EscalacionInfo);

                        // A returned id of 0 leaves the form open with no message. Any other value
                        // is stored on the record, and the form closes with OK.
                        if (newId != 0)
                        {
                            EscalacionInfo.Id = newId;

                            MessageBox.Show("Escalación almacenada correctamente", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("guardarBarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds the user returned by the user dialog. HasCriterio tells that dialog whether
        /// finishing tracking is on. Unlike the other handlers, this one does not check
        /// bEnableEvents.
        /// </summary>
        private void AddUserbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using (var xTMP220010 = new xTMP220010())
                {
                    xTMP220010.HasCriterio = TrackFinishcheckEdit.Checked;
                    if (xTMP220010.ShowDialog() == DialogResult.OK)
                    {
                        var UsuarioSeleccionado = xTMP220010.Usuario;

                        // EscalacionInfo and its list are created on first use, so a new
                        // escalation can receive users before anything is saved.
                        EscalacionInfo = EscalacionInfo ?? new CLS_RuleEscalation();
                        EscalacionInfo.Escalaciones = EscalacionInfo.Escalaciones ?? new List<CLS_RuleEscalationDETInfo>();
                        EscalacionInfo.Escalaciones.Add(UsuarioSeleccionado);

                        UsuariosGridControl.DataSource = EscalacionInfo.Escalaciones;
                        UsuariosgridView.RefreshData();
                        // The grid view is grouped (GroupCount is 1, first sort column Criterio),
                        // so groups are expanded again after each refresh to keep every row
                        // visible.
                        UsuariosgridView.ExpandAllGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("AddUserbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Edits only the first selected row. The dialog starts with that user.
        /// </summary>
        private void EditUserbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;


                    if (UsuariosgridView.SelectedRowsCount > 0)
                    {
                        int[] selectedHandle = UsuariosgridView.GetSelectedRows();
                        var UsuarioAEditar = UsuariosgridView.GetRow(selectedHandle[0]) as CLS_RuleEscalationDETInfo;

                        using (var xTMP220010 = new xTMP220010())
                        {
                            xTMP220010.HasCriterio = TrackFinishcheckEdit.Checked;
                            xTMP220010.Usuario = UsuarioAEditar;

                            if (xTMP220010.ShowDialog() == DialogResult.OK)
                            {
                                var UserResult = xTMP220010.Usuario;

                                // Remove then Add replaces the entry whether the dialog returned
                                // the same instance or a new one. The grid's sort on Criterio and
                                // Retraso decides the displayed order, not list position.
                                EscalacionInfo.Escalaciones.Remove(UsuarioAEditar);
                                EscalacionInfo.Escalaciones.Add(UserResult);

                                UsuariosgridView.RefreshData();
                                UsuariosgridView.ExpandAllGroups();
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("AddUserbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes only the first selected row from the bound list and then refreshes the grouped
        /// view.
        /// </summary>
        private void DeleteUserbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    if (UsuariosgridView.SelectedRowsCount > 0)
                    {
                        int[] selectedHandle = UsuariosgridView.GetSelectedRows();
                        var UsuarioAEliminar = UsuariosgridView.GetRow(selectedHandle[0]) as CLS_RuleEscalationDETInfo;

                        EscalacionInfo.Escalaciones.Remove(UsuarioAEliminar);
                        UsuariosgridView.RefreshData();
                        UsuariosgridView.ExpandAllGroups();
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("DeleteUserbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rule picker. It searches the cached rule table, starting from the current text, and a
        /// chosen row sets the name, IdRegla and the variable-field list.
        /// </summary>
        private void IDReglatextEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    if (dtReglas == null)
                    {
                        dtReglas = AlertaBAL.GetSimpleHelpTable(GLOBAL.gUsuario.Login);
                    }

                    if (dtReglas != null && dtReglas.Rows.Count > 0)
                    {
                        var id = ReglaButtonEdit.Text;

                        var row = Funciones.ayudaF4x_(dtReglas, id, "Reglas", "NUM_DOC", "ID", "Name", "Nombre");
                        if (row != null)
                        {
                            // The previous id, and the text captured in id, are kept so that
                            // Cancel can restore them.
                            var prevIdRegla = IdRegla;
                            ReglaButtonEdit.Text = row["Name"].ToString();
                            IdRegla = short.Parse(row["NUM_DOC"].ToString());

                            var idVariable = short.Parse(row["IdVariable"].ToString());

                            // When either id is not positive, no question is asked and Comparer2
                            // keeps its items.
                            if (IdRegla > 0 && idVariable >0)
                            {
                                StringBuilder sb = new StringBuilder();
                                sb.AppendLine("Al seleccionar esta regla, ya no sera notificado al cumplirse sus condiciones a menos que se encuentre entre los usuarios de la escalación.\n");
                                sb.AppendLine("Adicionalmente se le permite crear una copia de la regla pasa usarse en la escalación y poder ser notificado por la original.\n");
                                sb.AppendLine("¿Desea crear una copia de la regla?\n");
                                sb.AppendLine("Si: Generar copia de la regla para la escalación.");
                                sb.AppendLine("No: Usar esta regla para la escalación");
                                sb.AppendLine("Cancelar: Cancelar la selección.");

                                var response = MessageBox.Show(sb.ToString(), "Información", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                                if(response== DialogResult.Yes)
                                {
                                    // Yes saves a copy of the rule: with Id set to 0, the save
                                    // returns a new id, and that copy becomes the escalation's
                                    // rule while the displayed name stays the same.
                                    var regla = AlertaBAL.GetEntityObject(IdRegla);
                                    regla.Id = 0;
                                    IdRegla = AlertaBAL.Save(regla);
                                }

                                // On Cancel, the previous name and IdRegla are restored and the
                                // variable field list is not reloaded.
                                if (response == DialogResult.Cancel)
                                {
                                    ReglaButtonEdit.Text = id;
                                    IdRegla = prevIdRegla;
                                }
                                // Yes and No both load the chosen rule's variable fields into
                                // Comparer2. The copy made on Yes is from the same rule, so it has
                                // the same variable.
                                if ((response == DialogResult.Yes || response == DialogResult.No))
                                {
                                    Comparer2comboBoxEdit.Properties.Items.Clear();


                                    var variable = VariableBAL.GetEntityObject(idVariable);

                                    var listacampos = variable.Campos.AsEnumerable().Select(x => x.Nombre).ToList();

                                    Comparer2comboBoxEdit.Properties.Items.AddRange(listacampos);
                                }
                            }


                        }

                    }
                    else
                    {
                        // An empty or missing rule table is reported through the catch below as a
                        // message.
                        throw new Exception("No se retorno correctamente la información de las reglas. ");
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("UsertextEdit_ButtonClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the finishing-criteria fields only while tracking is checked. The designer starts
        /// the group hidden.
        /// </summary>
        private void TrackFinishcheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            TrackFinishlayoutControlGroup.Visibility = TrackFinishcheckEdit.Checked ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        /// <summary>
        /// Cached table lookup shared by the table picker and AttachData. It is fetched at most
        /// once per form unless the fetch returns null.
        /// </summary>
        DataTable Tablas;
        /// <summary>
        /// Internal table name (TAB_ENC) used in the FROM clause of the status query. The editor
        /// shows the DES_BLOQ display name instead.
        /// </summary>
        string BookName;
        private void TablaBookbuttonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    if (Tablas == null)
                    {
                        Tablas = VariableBAL.GetBooksHelpTable();
                    }

                    var row = Funciones.ayudaF4x_(Tablas, TablaBookbuttonEdit.Text, "Tablas", "DES_BLOQ", "Nombre", "NOM_LARGO", "Descripción");

                    if (row != null)
                    {
                        TablaBookbuttonEdit.Text = row["DES_BLOQ"].ToString();
                        BookName = row["TAB_ENC"].ToString();
                        // Changing the table reloads the indicator, comparer and resolving-user
                        // lists, but not Comparer2, which lists the variable's fields.
                        LoadFields(BookName);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("TablaBookbuttonEdit_ButtonClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the rule wizard in new mode. A rule returned with a positive id becomes the
        /// selected rule and loads its variable fields, with no question about copying.
        /// </summary>
        private void NuevaReglaBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;

                try
                {


                    using (var xc120011 = new xTMP240010())
                    {
                        xc120011.IsNew = true;

                        xc120011.ShowDialog();

                        // DialogResult is read after ShowDialog returns. Any result other than OK
                        // leaves the current rule unchanged.
                        if (xc120011.DialogResult == DialogResult.OK)
                        {
                            if (xc120011.AlertaInfo != null && xc120011.AlertaInfo.Id > 0)
                            {
                                IdRegla = xc120011.AlertaInfo.Id;
                                ReglaButtonEdit.Text = xc120011.AlertaInfo.Name;

                                var variable = VariableBAL.GetEntityObject(xc120011.AlertaInfo.IdVariable);

                                var listacampos = variable.Campos.AsEnumerable().Select(x => x.Nombre).ToList();

                                Comparer2comboBoxEdit.Properties.Items.Clear();
                                Comparer2comboBoxEdit.Properties.Items.AddRange(listacampos);
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"NuevaReglaBarButtonItem_ItemClick:{ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }
    }
}
