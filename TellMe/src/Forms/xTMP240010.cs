/*
 * Drives a DevExpress wizard that creates or edits an alert rule held in AlertaInfo. The user
 * picks a variable, fills in the rule's general properties, builds filter conditions from the
 * variable's fields and picks or creates a notification template; Finish then saves everything
 * through CLS_Alerta_BAL. The caller sets IsNew, AdminUser and, when editing, AlertaInfo, dtGroup
 * and dtPuesto before the form loads, because the Load handler reads them. Helper methods rethrow
 * failures as new exceptions whose message starts with the method name, and the event handlers
 * catch these and show them in a message box. Several handlers use the inherited bEnableEvents
 * flag to skip work while another guarded handler runs. FilterId is shared by binding, field
 * double-clicks and GetNextFreeId so that each filter row gets a distinct id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.WinForms.eBook.Controls;
using TellMeCore.EntityObjects;
using TellMeCore.BusinessLayer;
using LORVAVEX.EVRERA;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer;


namespace TellMe.Forms
{
    public partial class xTMP240010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Variable help table, fetched on the first GetHelpVariable call and reused for the life
        /// of the form, so later calls do not query again.
        /// </summary>
        private DataTable dtVariables;
        /// <summary>
        /// User help table, filled in the Load handler; GetUserHelp throws when it is null or has
        /// no rows.
        /// </summary>
        private DataTable dtUsers;
        /// <summary>
        /// Created in the Load handler. Any method that runs before Load would find it null.
        /// </summary>
        private CLS_Variable_BAL VariableBAL;
        /// <summary>
        /// Selected variable. It is set only by GetHelpVariable and ReglaDataBinding, not by typing
        /// in the id editor. PageCommit reads its Campos, and NextClick reads its Name.
        /// </summary>
        private CLS_VariableInfo VariableInfo;
        private CLS_Alerta_BAL AlertaBAL;
        /// <summary>
        /// Rule being built. Load creates a fresh one for a new rule; for an edit the caller must
        /// set it first, or ReglaDataBinding throws. GetTemplateHelp and the new-template button
        /// write IdTemplate and IdVariable into it before Finish.
        /// </summary>
        public CLS_AlertaInfo AlertaInfo { get; set; }
        private CLS_NotificacionTemplate_BAL NotificacionTemplateBAL;
        /// <summary>
        /// Next candidate id for a filter row. PageInit resets it to 1, GetNextFreeId moves it past
        /// ids already in use, and it is incremented after each row is added.
        /// </summary>
        private int FilterId;

        /// <summary>
        /// Only builds the designer controls; data loading waits for the Load event, so the public
        /// properties can be set between construction and showing.
        /// </summary>
        public xTMP240010()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read once in the Load handler: true starts from an empty CLS_AlertaInfo, false binds the
        /// existing AlertaInfo and sets IsEdit.
        /// </summary>
        public bool IsNew { get; set; }

        /// <summary>
        /// Supplied by the caller with ID and GROUP_NAME columns. GetGroupHelp throws when it is
        /// null or empty, and AsignacionDataBinding scans it whenever the rule has a group.
        /// </summary>
        public DataTable dtGroup { get; set; }

        /// <summary>
        /// Supplied by the caller with ID and DESPUESS columns; it is used like dtGroup, for
        /// positions.
        /// </summary>
        public DataTable dtPuesto { get; set; }

        /// <summary>
        /// Last assignment kind chosen through the combo outside edit binding ("Usuario", "Grupo"
        /// or "Puesto"); NombreButtonEdit_ButtonClick checks it together with the combo text.
        /// </summary>
        public string Option = "";

        /// <summary>
        /// Login picked for a user assignment. SaveAlert copies it to AlertaInfo.User for admin
        /// users, and choosing a group or position clears it.
        /// </summary>
        public string NameUser = "";

        /// <summary>
        /// Selected group id; 0 means no group. Choosing a user or position resets it.
        /// </summary>
        public int IdGroup = 0;

        /// <summary>
        /// Selected position id; 0 means no position. Choosing a user or group resets it.
        /// </summary>
        public int IdPuesto = 0;

        public int idRule { get; set; }

        /// <summary>
        /// Set in Load before binding an existing rule, so the first combo text change raised by
        /// AsignacionDataBinding keeps the bound name instead of clearing it. That handler then
        /// resets it to false.
        /// </summary>
        public bool IsEdit = false;

        /// <summary>
        /// Gates the assignment fields: CheckTellMePermission shows them, ValidateReglaInfo
        /// requires them, AsignacionDataBinding fills them, and SaveAlert saves them instead of the
        /// current login.
        /// </summary>
        public bool AdminUser { get; set; }

        void GetHelpVariable()
        {
            try
            {
                // Loads the table only when no cached copy exists.
                if (dtVariables == null) { dtVariables = VariableBAL.GetSimpleHelpTable(); }

                if (dtVariables != null && dtVariables.Rows.Count > 0)
                {
                    // Passes the table, the current editor text, a title and column/caption pairs
                    // to the lookup; a non-null row is taken as the user's choice and null as no
                    // choice.
                    var Help = Funciones.ayudaF4x_(dtVariables, idVariableButtonEdit.Text.ToString(), "Variables", "NUM_DOC", "ID", "Name", "Nombre");

                    if (Help != null)
                    {
                        // NUM_DOC holds the variable id. A non-numeric value throws here and ends
                        // up in the caller's message box.
                        var VariableId = Convert.ToInt32(Help["NUM_DOC"].ToString());
                        // Reloads the full variable, including its fields, rather than using the
                        // help row.
                        VariableInfo = VariableBAL.GetEntityObject(VariableId);
                        // Writing the id into idVariableButtonEdit raises its TextChanged handler,
                        // which re-enables Next on the variable page and resets FilterId to 1.
                        VariableDataBinding();
                    }
                }
                else { MessageBox.Show("Aun no hay variables configuradas en el sistema", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            }
            catch (Exception ex) { throw new Exception(string.Format("GetHelpVariable: {0}", ex.Message)); }
        }

        void GetTemplateHelp()
        {
            try
            {
                // The template list is limited to the current variable, so an empty id editor
                // makes Convert throw and the help never opens.
                int Id_Variable = Convert.ToInt32(idVariableButtonEdit.Text);

                DataRow Help = Funciones.ayudaF4x_(NotificacionTemplateBAL.GetSimpleHelpTable(Id_Variable), AyudaPlantillaButtonEdit.Text, "Ayuda de plantilla de notificación", "NUM_DOC", "Folio", "IdVariable", "Id de variable", "TitlePushNotfication", "Título", "EmailTemplate", "Plantilla de email");

                if (Help != null)
                {
                    // Stores the chosen template on the rule right away; SaveAlert later re-reads
                    // it from the editor text.
                    AlertaInfo.IdTemplate = Convert.ToInt32(Help["NUM_DOC"]);
                    AyudaPlantillaButtonEdit.Text = AlertaInfo.IdTemplate.ToString();

                    // Records which variable the template belongs to; the template page's Next
                    // check compares this against the id editor.
                    AlertaInfo.IdVariable = Id_Variable;
                }
            }
            catch (Exception ex) { throw new Exception("GetTemplateHelp: " + ex.Message); }
        }

        void GetUserHelp()
        {
            try
            {
                if (dtUsers != null && dtUsers.Rows.Count > 0)
                {
                    var Help = Funciones.ayudaF4x_(dtUsers, NombreOpcionButtonEdit.Text, "Usuarios", "Id", "ID", "LOGIN", "Usuario", "NOMBREPW", "Nombre");

                    if (Help != null)
                    {
                        // Chained assignment: the LOGIN value goes to both NameUser and the
                        // editor. A cancelled lookup leaves both unchanged.
                        NameUser = NombreOpcionButtonEdit.Text = Help["LOGIN"].ToString();
                    }
                }
                else { throw new Exception("No se retorno correctamente la relacion de usuarios. "); }
            }
            catch (Exception ex) { throw new Exception(string.Format("GetUserHelp: {0}", ex.Message)); }
        }

        void GetGroupHelp()
        {
            try
            {
                if (dtGroup != null && dtGroup.Rows.Count > 0)
                {
                    var Help = Funciones.ayudaF4x_(dtGroup, NombreOpcionButtonEdit.Text, "GRUPOS", "Id", "ID", "GROUP_NAME", "Nombre");

                    if (Help != null)
                    {
                        // Only the id is kept in a field; the editor shows the group name, which
                        // SaveAlert does not use for groups.
                        IdGroup = Convert.ToInt32(Help["ID"].ToString());
                        NombreOpcionButtonEdit.Text = Help["GROUP_NAME"].ToString();
                    }
                }
                else { throw new Exception("No se retorno correctamente la relacion de grupos. "); }
            }
            catch (Exception ex) { throw new Exception(string.Format("GetGroupHelp: {0}", ex.Message)); }
        }

        void GetPuestosHelp()
        {
            try
            {
                if (dtPuesto != null && dtPuesto.Rows.Count > 0)
                {
                    var Help = Funciones.ayudaF4x_(dtPuesto, NombreOpcionButtonEdit.Text, "PUESTOS", "Id", "ID", "DESPUESS", "Nombre");

                    if (Help != null)
                    {
                        // Int32.Parse of the ID column; a non-numeric value throws and is wrapped
                        // like the other failures.
                        IdPuesto = Int32.Parse(Help["ID"].ToString());
                        NombreOpcionButtonEdit.Text = Help["DESPUESS"].ToString();
                    }
                }
                else { throw new Exception("No se retorno correctamente la relacion de puestos."); }
            }
            catch (Exception ex) { throw new Exception(string.Format("GetPuestoHelp: {0}", ex.Message)); }
        }

        void VariableDataBinding()
        {
            try
            {
                // With no variable loaded, the read-only fields keep their previous text.
                if (VariableInfo != null)
                {
                    idVariableButtonEdit.Text = VariableInfo.Id.ToString();
                    nombreTextEdit.Text = VariableInfo.Name;
                    descripcionTextEdit.Text = VariableInfo.Description;
                    frecuenciaTextEdit.Text = VariableInfo.Frecuency.ToString();
                    // The NoAplica day shows as "No aplica"; any other day shows its enum name.
                    diaTextEdit.Text = VariableInfo.Day == CLS_VariableInfo.Dias.NoAplica ? "No aplica" : VariableInfo.Day.ToString();
                    // Hour 0 shows "No aplica". A value whose text contains a dot has the dot
                    // replaced with a colon, and any other value gets ":00" appended, so 14
                    // becomes "14:00".
                    horaTextEdit.Text = VariableInfo.Hour == 0 ? "No aplica" : VariableInfo.Hour.ToString().Contains(".") ? VariableInfo.Hour.ToString().Replace(".", ":") : VariableInfo.Hour.ToString() + ":00";
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("VariableDataBinding: {0}", ex.Message)); }
        }

        /// <summary>
        /// Checks the fields in screen order and stops at the first one that is missing, showing a
        /// message and returning false. Text made only of whitespace counts as missing.
        /// </summary>
        bool ValidateReglaInfo()
        {

            try
            {
                // Propiedades Generales
                if (string.IsNullOrWhiteSpace(this.nombreReglaTextEdit.Text))
                {
                    MessageBox.Show("Falta completar el campo Nombre", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(this.descripcionReglaTextEdit.Text))
                {
                    MessageBox.Show("Falta completar el campo Descripción", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(this.estatusReglaComboBoxEdit.Text))
                {
                    MessageBox.Show("Falta completar el campo Estatus", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(this.nivelReglaComboBoxEdit.Text))
                {
                    MessageBox.Show("Falta completar el campo Nivel", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                #region PROPIEDADES DE ASIGNACÓN POR TELLME | USADO POR EL ADMINISTRADOR
                // Only admin users see the assignment fields, so only they must fill them.
                if (AdminUser)
                {
                    if (string.IsNullOrWhiteSpace(AsignarPorComboBoxEdit.Text))
                    {
                        MessageBox.Show("Falta completar la asignación de la regla.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(NombreOpcionButtonEdit.Text))
                    {
                        MessageBox.Show("Falta completar nombre de la asignación", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                #endregion

                return true;
            }
            catch (Exception exc)
            {
                throw new Exception(string.Format("ValidateReglaInfo(): {0}", exc.Message));
            }
        }

        /// <summary>
        /// Returns the first id &gt;= ProposedId that no BuildFilterXtraUserControl directly inside
        /// the filter container of buildFiltersXtraUserControl1 uses. For example, with ids 1 and 2 taken, a proposal of 1
        /// returns 3. On an exception it shows a message and returns the id reached so far.
        /// </summary>
        int GetNextFreeId(int ProposedId)
        {
            // Returned unchanged when no filter row uses ProposedId.
            int candidateId = ProposedId;

            try
            {
                // Scans only direct children of the filter container; a row nested deeper is not
                // seen.
                foreach (Control ctlFilter in this.buildFiltersXtraUserControl1.FilterContainerXtraScrollableControl.Controls)
                {
                    // Exact type comparison, so a control derived from BuildFilterXtraUserControl
                    // is not counted.
                    if (typeof(BuildFilterXtraUserControl).Equals(ctlFilter.GetType()))
                    {
                        if (((BuildFilterXtraUserControl)ctlFilter).FilterId == ProposedId)
                        {
                            // A collision retries with the next id over the whole container again;
                            // recursion depth equals the run of consecutive taken ids. With ids 4
                            // and 5 taken, a proposal of 4 recurses twice and returns 6.
                            candidateId = GetNextFreeId(ProposedId + 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("GetNextFreeId:{0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return candidateId;
            }

            return candidateId;
        }

        void CheckTellMePermission()
        {
            try
            {
                // The designer hides these items with LayoutVisibility.Never; only admins get them
                // shown here, and nothing hides them again.
                if (AdminUser)
                {
                    this.NombreOpcionButtonEdit.Enabled = true;
                    this.NombreOpcionButtonEdit.Visible = true;
                    this.DatoNombreLayoutItem.Enabled = true;
                    this.DatoNombreLayoutItem.ContentVisible = true;
                    this.DatoNombreLayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    this.OpcionLayoutControlItem.ContentVisible = true;
                    this.OpcionLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("CheckTellMePermission: {0}", ex.Message)); }
        }

        void AsignacionDataBinding()
        {
            try
            {
                // Non-admin users leave the assignment editors untouched.
                if (AdminUser == true)
                {
                    // Shows the stored login, or an empty string when none is stored; the group or
                    // position lookups below may overwrite this text.
                    this.NombreOpcionButtonEdit.Text = this.NameUser = !string.IsNullOrEmpty(AlertaInfo.User) ? AlertaInfo.User : "";
                    this.IdGroup = AlertaInfo.IdGroup > 0 ? AlertaInfo.IdGroup : 0;
                    this.IdPuesto = AlertaInfo.IdPuesto > 0 ? AlertaInfo.IdPuesto : 0;

                    if (IdGroup > 0)
                    {
                        // Linear scan that turns the stored group id into its display name. When
                        // the rule has a group, dtGroup must have been set by the caller.
                        for (int j = 0; j < dtGroup.Rows.Count; j++)
                        {
                            string _NameCarge = dtGroup.Rows[j]["GROUP_NAME"].ToString();
                            int _idcarge = int.Parse(dtGroup.Rows[j]["ID"].ToString());
                            if (AlertaInfo.IdGroup == _idcarge)
                            {
                                NombreOpcionButtonEdit.Text = _NameCarge;
                                this.IdGroup = _idcarge;
                            }
                        }
                    }

                    if (IdPuesto > 0)
                    {
                        // Runs after the group scan, so if a rule had both a group and a position,
                        // the position name would be the one shown.
                        for (int j = 0; j < dtPuesto.Rows.Count; j++)
                        {
                            string _NameCarge = dtPuesto.Rows[j]["DESPUESS"].ToString();
                            int _idcarge = int.Parse(dtPuesto.Rows[j]["ID"].ToString());
                            if (AlertaInfo.IdPuesto == _idcarge)
                            {
                                NombreOpcionButtonEdit.Text = _NameCarge;
                                this.IdPuesto = _idcarge;
                            }
                        }
                    }

                    // Picks the combo value by precedence: a stored user gives "Usuario",
                    // otherwise a positive group gives "Grupo", otherwise "Puesto". Setting the
                    // combo text raises its TextChanged handler, which IsEdit keeps from clearing
                    // the name.
                    DatoNombreLayoutItem.Text = string.Format("Nombre {0}", AsignarPorComboBoxEdit.Text = !string.IsNullOrEmpty(AlertaInfo.User) ? "Usuario" : AlertaInfo.IdGroup > 0 ? "Grupo" : "Puesto");
                }

            }
            catch (Exception ex) { throw new Exception(string.Format("AsignacionDataBinding: {0}", ex.Message)); }
        }

        void ReglaDataBinding()
        {
            try
            {
                if (AlertaInfo != null)
                {
                    // Binds the assignment before the variable so the combo change is handled
                    // while IsEdit is still true.
                    AsignacionDataBinding();

                    // VariableDataBinding writes the id editor, whose TextChanged handler resets
                    // FilterId to 1 before the filter rows are rebuilt below.
                    VariableInfo = VariableBAL.GetEntityObject(AlertaInfo.IdVariable);
                    VariableDataBinding();

                    nombreReglaTextEdit.Text = AlertaInfo.Name;
                    activarReglaToggleSwitch.IsOn = AlertaInfo.Active;
                    descripcionReglaTextEdit.Text = AlertaInfo.Description;
                    // The combos list enum names, so enum value n selects item n-1; SaveAlert adds
                    // 1 back.
                    nivelReglaComboBoxEdit.SelectedIndex = ((int)AlertaInfo.Nivel) - 1;
                    compartirReglaToggleSwitch.IsOn = AlertaInfo.Shared;
                    estatusReglaComboBoxEdit.SelectedIndex = ((int)AlertaInfo.Status) - 1;

                    // A rule with no template shows "0".
                    AyudaPlantillaButtonEdit.Text = AlertaInfo.IdTemplate.ToString();

                    var variablesList = VariableInfo.Campos;

                    foreach (var detailItem in AlertaInfo.Condiciones)
                    {

                        // Moves past any id already used by a row in the container.
                        FilterId = GetNextFreeId(FilterId);

                        // Matches the condition's field to a variable field ignoring case. A
                        // condition whose field is not among the variable's fields gives null
                        // here, and reading Tipo then throws, ending the binding.
                        var currentVar = variablesList.FirstOrDefault(variable => variable.Nombre.ToUpper() == detailItem.Campo.ToUpper());

                        BuildFilterXtraUserControl FilterControl = new BuildFilterXtraUserControl
                        {
                            FieldName = detailItem.Campo,
                            FieldDescription = detailItem.Campo,
                            SectionType = "E",
                            FilterId = FilterId,
                            FieldType = currentVar.Tipo,
                            FilterName = string.Format("@ftro{0}", FilterId),
                            DisplayAskCheckEdit = false,
                            ShowRemoveControlButton = true
                        };
                        // The lookup gets the symbol from getOperator as its value; SaveAlert
                        // later reads the lookup's displayed text, not this value.
                        FilterControl.OperatorLookUpEdit.EditValue = getOperator(detailItem.Operador);
                        // Date fields use the date editor. SaveAlert reads the date text first and
                        // falls back to the text editor when the date text is blank.
                        if (currentVar.Tipo == "FECHA")
                        {
                            FilterControl.FilterValueDateEdit.Text = detailItem.Valor;
                        }
                        else
                        {
                            FilterControl.FilterValueTextEdit.Text = detailItem.Valor;
                        }
                        // Stored And becomes "Y" and anything else "O"; SaveAlert maps "Y" back to
                        // And.
                        FilterControl.FilterUnionComboBoxEdit.Text = detailItem.OperadorUnion == CLS_AlertaDETInfo.Uniones.And ? "Y" : "O";

                        // Same container that GetNextFreeId scans and SaveAlert reads.
                        FilterControl.AddControl(this.buildFiltersXtraUserControl1.FilterContainerXtraScrollableControl);
                        // Keeps the next candidate above the id just used.
                        FilterId += 1;
                    }
                }
                else
                {
                    // Reached when an edit was requested without a rule; the Load handler shows
                    // this message and the form stays open, partly filled.
                    throw new Exception("No se recupero la configuracion de la regla esperada.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ReglaDataBinding: {0}", ex.Message));
            }
        }

        private void xTMP210010_Load(object sender, EventArgs e)
        {
            try
            {
                this.FormNameBarStaticItem.Caption = this.Name;

                // The combos must be filled before ReglaDataBinding sets SelectedIndex on them.
                this.estatusReglaComboBoxEdit.Properties.Items.AddRange(Enum.GetNames(typeof(CLS_AlertaInfo.Estatus)));
                this.nivelReglaComboBoxEdit.Properties.Items.AddRange(Enum.GetNames(typeof(CLS_AlertaInfo.Niveles)));

                CheckTellMePermission();

                // The business objects are created before ReglaDataBinding, which uses
                // VariableBAL.
                VariableBAL = new CLS_Variable_BAL();
                AlertaBAL = new CLS_Alerta_BAL();
                NotificacionTemplateBAL = new CLS_NotificacionTemplate_BAL();

                CLS_User User = new CLS_User();

                dtUsers = User.GetSimpleHelpTable();

                // Disabled before binding: in edit mode, ReglaDataBinding writes the id editor,
                // and its TextChanged handler turns Next back on.
                this.elegirVariableWizardPage.AllowNext = false;

                if (IsNew)
                {
                    AlertaInfo = new CLS_AlertaInfo();
                    AsignarPorComboBoxEdit.Text = "Usuario";
                    DatoNombreLayoutItem.Text = "Nombre Usuario:";
                }
                else
                {
                    IsEdit = true;
                    ReglaDataBinding();
                }

                // Hooked after binding, so only user double-clicks add filter rows this way.
                this.columnasBookFieldsXtraUserControl.lsvCampos.DoubleClick += columnasBookFieldsXtraUserControlField_DoubleClick;
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format("xTMP210010_Load: {0}", exc.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void columnasBookFieldsXtraUserControlField_DoubleClick(object sender, EventArgs e)
        {
            // Ignores the click while another guarded handler is running.
            if (bEnableEvents == false) { return; }

            try
            {
                #region
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                if (this.columnasBookFieldsXtraUserControl.lsvCampos.FocusedItem != null)
                {
                    var val = this.columnasBookFieldsXtraUserControl.lsvCampos.FocusedItem;
                    // Gets a free id before building the row, so the new row never duplicates an
                    // existing one.
                    FilterId = GetNextFreeId(FilterId);

                    // Reads the focused list item by column position: subitem 3 is the field name,
                    // the item text is the description, subitem 1 is the section type and subitem
                    // 4 is the field type.
                    BuildFilterXtraUserControl FilterControl = new BuildFilterXtraUserControl
                    {
                        FieldName = this.columnasBookFieldsXtraUserControl.lsvCampos.FocusedItem.SubItems[3].Text,
                        FieldDescription = this.columnasBookFieldsXtraUserControl.lsvCampos.FocusedItem.Text,
                        SectionType = this.columnasBookFieldsXtraUserControl.lsvCampos.FocusedItem.SubItems[1].Text,
                        FieldType = this.columnasBookFieldsXtraUserControl.lsvCampos.FocusedItem.SubItems[4].Text,
                        FilterId = FilterId,
                        FilterName = string.Format("@ftro{0}", FilterId)

                    };
                    FilterControl.ShowRemoveControlButton = true;
                    FilterControl.DisplayAskCheckEdit = false;

                    FilterControl.AddControl(this.buildFiltersXtraUserControl1.FilterContainerXtraScrollableControl);
                    FilterId += 1;
                }
                #endregion
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format("columnasBookFieldsXtraUserControlField_DoubleClick:{0}", exc.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor = Cursors.Default;
                // The finally block restores the cursor and the event flag even when building the
                // row fails.
                bEnableEvents = true;
            }
        }

        private void idVariableButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The button, F4 and double-click all open the same variable help.
                GetHelpVariable();
            }
            catch (Exception ex)
            { MessageBox.Show(string.Format("idVariableButtonEdit_ButtonClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        private void idVariableButtonEdit_Enter(object sender, EventArgs e)
        {
            try
            {
                // Shows the F4 hint through the base form's SetProgramMessage when the editor gets
                // focus.
                SetProgramMessage("(F4) Abrir ayuda");
            }
            catch (Exception ex)
            { MessageBox.Show(string.Format("idVariableButtonEdit_Enter: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        private void idVariableButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Compares the whole KeyData, so F4 with Shift, Ctrl or Alt held does not open the
                // help.
                if (e.KeyData == Keys.F4) { GetHelpVariable(); }
            }
            catch (Exception ex)
            { MessageBox.Show(string.Format("idVariableButtonEdit_KeyDown: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        private void idVariableButtonEdit_DoubleClick(object sender, EventArgs e)
        {
            try { GetHelpVariable(); }
            catch (Exception ex)
            { MessageBox.Show(string.Format("idVariableButtonEdit_DoubleClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        private void idVariableButtonEdit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-runs PageInit on every text change, so Next follows whether the id editor is
                // empty. This also resets FilterId to 1 and the fields caption.
                this.elegirVariableWizardPage_PageInit(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(" idVariableButtonEdit_TextChanged: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void UsuarioButtonEdit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.elegirVariableWizardPage_PageInit(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("UsuarioButtonEdit_TextChanged: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void NombreButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // A guarded click sets the flag and wait cursor; finally restores both.
                if (bEnableEvents == true)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    // Each branch checks both the remembered Option and the live combo text, so
                    // the help still matches after edit binding, which leaves Option empty.
                    if (Option == "Usuario" || AsignarPorComboBoxEdit.Text == "Usuario")
                    {
                        GetUserHelp();
                        // Clears the other two assignment kinds so only one is saved. This happens
                        // even when the user cancels the help.
                        IdGroup = 0;
                        IdPuesto = 0;
                    }

                    if (Option == "Grupo" || AsignarPorComboBoxEdit.Text == "Grupo")
                    {
                        GetGroupHelp();
                        // Picking a group drops any user login and position.
                        NameUser = "";
                        IdPuesto = 0;
                    }

                    if (Option == "Puesto" || AsignarPorComboBoxEdit.Text == "Puesto")
                    {
                        GetPuestosHelp();
                        // Picking a position drops any user login and group.
                        NameUser = "";
                        IdGroup = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("NombreButtonEdit_ButtonClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor = Cursors.Default;
                bEnableEvents = true;
            }
        }

        private void AsignacionPorComboBoxEdit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (bEnableEvents == true)
                {
                    bEnableEvents = false;

                    // Text that matches none of the three cases changes nothing except resetting
                    // IsEdit.
                    switch (AsignarPorComboBoxEdit.Text)
                    {
                        case "Usuario":

                            // Outside edit binding, switching the kind clears the chosen name and
                            // relabels the name editor. During binding, the name restored from the
                            // rule is kept.
                            if (!IsEdit)
                            {
                                Option = "Usuario";
                                NombreOpcionButtonEdit.Text = "";
                                DatoNombreLayoutItem.Text = "Nombre Usuario:";
                            }

                            break;
                        case "Grupo":

                            if (!IsEdit)
                            {
                                Option = "Grupo";
                                NombreOpcionButtonEdit.Text = "";
                                DatoNombreLayoutItem.Text = "Nombre Grupo:";
                            }

                            break;
                        case "Puesto":

                            if (!IsEdit)
                            {
                                Option = "Puesto";
                                NombreOpcionButtonEdit.Text = "";
                                DatoNombreLayoutItem.Text = "Nombre Puesto:";
                            }
                            break;
                    }

                    // IsEdit protects only the first change after Load; later changes clear the
                    // name as usual.
                    IsEdit = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("AsignacionPorComboBoxEdit_TextChanged: " + ex.Message);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        private void AyudaPlantillaButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (bEnableEvents == true)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    // Both the button and the double-click open the template help under the same
                    // guard.
                    GetTemplateHelp();
                }
            }
            catch (Exception ex) { MessageBox.Show("AyudaPlantillaButtonEdit_ButtonClick: " + ex.Message); }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        private void AyudaPlantillaButtonEdit_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (bEnableEvents == true)
                {
                    bEnableEvents = false;

                    GetTemplateHelp();
                }
            }
            catch (Exception ex) { MessageBox.Show("AyudaPlantillaButtonEdit_DoubleClick: " + ex.Message); }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Validates the page being left. Setting e.Handled keeps the wizard where SelectedPage was
        /// set, and returning without it lets the normal Next proceed.
        /// </summary>
        private void reglasAvanzadasWizardControl_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            try
            {
                // Se valida si se presiono el botón siguiente de la páginda de propiedades generales de la regla
                if (e.Page == this.configReglaWizardPage)
                {
                    // Validar la entrada de datos de la regla
                    Boolean isValid = this.ValidateReglaInfo();
                    if (!isValid)
                    {
                        // Stays on the general-properties page until every required field is
                        // filled.
                        this.reglasAvanzadasWizardControl.SelectedPage = this.configReglaWizardPage;
                        e.Handled = true;
                        return;
                    }

                }

                #region VALIDACION DE LA PAGINA DE CAMPOS DEL FILTRO
                else if (e.Page == this.configValoresWizardPage)
                {
                    // Validar los filtros antes de guardar la regla
                    Boolean isValid = buildFiltersXtraUserControl1.FiltersAreValid();
                    if (isValid)
                    {
                        // Valid filters that build an empty string mean no condition was added, so
                        // the page is kept.
                        String builtFilter = buildFiltersXtraUserControl1.BuildFilterString(false);
                        if (builtFilter.Trim() == "")
                        {
                            this.reglasAvanzadasWizardControl.SelectedPage = this.configValoresWizardPage;
                            e.Handled = true;
                            MessageBox.Show("Se debe agregar al menos una condición.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // Selects the template page directly and marks the click handled.
                            this.reglasAvanzadasWizardControl.SelectedPage = this.ConfiguracionPantillaNotificacionWizardPage;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        this.reglasAvanzadasWizardControl.SelectedPage = this.configValoresWizardPage;
                        e.Handled = true;
                    }
                    // String.Format fills the variable name as {0} and the rule name as {1} into
                    // whatever placeholders the completion label holds. This runs on every Next
                    // from this page, valid or not.
                    this.labelControl1.Text = String.Format(this.labelControl1.Text, this.VariableInfo.Name, this.nombreReglaTextEdit.Text);
                }
                #endregion VALIDACION DE LA PAGINA DE CAMPOS DEL FILTRO

                #region VALIDACION DE LA PAGINA DE CONFIGURACION DE TEMPLATE
                else if (e.Page == this.ConfiguracionPantillaNotificacionWizardPage)
                {
                    // Only a chosen template is checked. For example, with template 12 made for
                    // variable 7, switching the id editor to 9 blocks Next until the user picks
                    // another template or creates a new one.
                    if (AlertaInfo.IdTemplate > 0)
                    {
                        // An empty id editor makes Convert throw here; the catch below shows the
                        // message and the click is not marked handled.
                        if (!(Convert.ToInt32(idVariableButtonEdit.Text) == AlertaInfo.IdVariable))
                        {
                            MessageBox.Show("Ha seleccionado una nueva variable para esta regla, las plantillas de notificación deben tener la misma variable, edite la plantilla o eliminela.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.reglasAvanzadasWizardControl.SelectedPage = this.ConfiguracionPantillaNotificacionWizardPage;
                            e.Handled = true;
                        }
                    }
                }
                #endregion VALIDACION DE LA PAGINA DE CONFIGURACION DE TEMPLATE
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format("reglasAvanzadasWizardControl_NextClick:{0}", exc.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void elegirVariableWizardPage_PageInit(object sender, EventArgs e)
        {
            try
            {
                // Next is allowed only when some variable id is written, whether or not it was
                // chosen through the help.
                this.elegirVariableWizardPage.AllowNext = !String.IsNullOrEmpty(idVariableButtonEdit.Text);
                this.columnasBookFieldsXtraUserControl.GroupControl1.Text = "Campos";
                // Restarts filter numbering; GetNextFreeId still skips ids held by rows already in
                // the container.
                this.FilterId = 1;
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format("elegirVariableWizardPage_PageInit:{0}", exc.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void elegirVariableWizardPage_PageCommit(object sender, EventArgs e)
        {
            try
            {
                // Turns the Active switch on each time this page is committed, including after
                // ReglaDataBinding set it from the rule.
                this.activarReglaToggleSwitch.IsOn = true;
                this.columnasBookFieldsXtraUserControl.lsvCampos.Items.Clear();

                CLS_Template_Field_Collection _fields = new CLS_Template_Field_Collection();

                // Builds the field list from the current VariableInfo, using each field name as
                // its description and section type 'E', which is the one ReglaDataBinding gives
                // rebuilt rows.
                VariableInfo.Campos.ForEach(campo => _fields.Add(new CLS_Template_Fields
                {
                    FieldName = campo.Nombre,
                    Description = campo.Nombre,
                    SectionType = 'E',
                    FieldType = campo.Tipo
                }));

                // Hands the new collection to the fields control; the list was cleared just above.
                this.columnasBookFieldsXtraUserControl.Fields = _fields;

            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format("elegirVariableWizardPage_PageCommit:{0}", exc.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void reglasAvanzadasWizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            try
            {
                // Save, message and DialogResult run only if SaveAlert does not throw. Setting
                // DialogResult on a modally shown form closes it.
                SaveAlert();
                MessageBox.Show("Datos almacenados correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception exc)
            {
                // Cancelling keeps the wizard open on the last page so the user can correct the
                // data and press Finish again.
                e.Cancel = true;
                MessageBox.Show(string.Format("reglasAvanzadasWizardControl_FinishClick:{0}", exc.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        void SaveAlert()
        {
            try
            {
                AlertaInfo.User = NombreOpcionButtonEdit.Text;
                AlertaInfo.IdVariable = Convert.ToInt32(idVariableButtonEdit.Text);
                AlertaInfo.Name = nombreReglaTextEdit.Text;
                AlertaInfo.Active = activarReglaToggleSwitch.IsOn;
                AlertaInfo.Description = descripcionReglaTextEdit.Text;
                // Reverses the binding offset: combo item n-1 becomes enum value n.
                AlertaInfo.Nivel = (CLS_AlertaInfo.Niveles)(nivelReglaComboBoxEdit.SelectedIndex + 1);
                AlertaInfo.Shared = compartirReglaToggleSwitch.IsOn;
                AlertaInfo.Status = (CLS_AlertaInfo.Estatus)(estatusReglaComboBoxEdit.SelectedIndex + 1);


                // Admins save the chosen user, group or position. Anyone else saves the rule under
                // their own login, and IdGroup and IdPuesto keep what AlertaInfo already held.
                if (AdminUser)
                {
                    AlertaInfo.User = NameUser;
                    AlertaInfo.IdGroup = IdGroup;
                    AlertaInfo.IdPuesto = IdPuesto;
                }
                else
                {
                    AlertaInfo.User = GLOBAL.gUsuario.Login;
                }

                // Conditions are rebuilt from scratch on each save, so removed rows are not kept.
                AlertaInfo.Condiciones = new List<CLS_AlertaDETInfo>();
                // An empty template editor saves 0, meaning no template.
                AlertaInfo.IdTemplate = string.IsNullOrEmpty(AyudaPlantillaButtonEdit.Text) ? 0 : Convert.ToInt32(AyudaPlantillaButtonEdit.Text);

                // Orden counts down: with three rows, the first control in the collection gets 3
                // and the last gets 1.
                int orden = this.buildFiltersXtraUserControl1.FilterContainerXtraScrollableControl.Controls.Count;
                foreach (Control control in this.buildFiltersXtraUserControl1.FilterContainerXtraScrollableControl.Controls)
                {
                    // Every child of the container must be a BuildFilterXtraUserControl; any other
                    // control makes this cast throw and the save fail.
                    BuildFilterXtraUserControl _filter = (BuildFilterXtraUserControl)control;

                    CLS_AlertaDETInfo detail = new CLS_AlertaDETInfo
                    {
                        Orden = orden,
                        Campo = _filter.FieldName,
                        Valor = String.IsNullOrWhiteSpace(_filter.FilterValueDateEdit.Text) ? _filter.FilterValueTextEdit.Text : _filter.FilterValueDateEdit.Text,
                        OperadorUnion = orden == 1 ? CLS_AlertaDETInfo.Uniones.And : _filter.FilterUnionComboBoxEdit.Text.Equals("Y") ? CLS_AlertaDETInfo.Uniones.And : CLS_AlertaDETInfo.Uniones.Or
                    };

                    // Maps the lookup's displayed caption to the enum; text matching no case
                    // leaves Operador at the value CLS_AlertaDETInfo starts with.
                    switch (_filter.OperatorLookUpEdit.Text)
                    {
                        case "Igual a":
                            detail.Operador = CLS_AlertaDETInfo.Operadores.Igual;
                            break;
                        case "Mayor que":
                            detail.Operador = CLS_AlertaDETInfo.Operadores.MayorQue;
                            break;
                        case "Menor que":
                            detail.Operador = CLS_AlertaDETInfo.Operadores.MenorQue;
                            break;
                        case "Mayor Igual":
                            detail.Operador = CLS_AlertaDETInfo.Operadores.MayorIgual;
                            break;
                        case "Menor Igual":
                            detail.Operador = CLS_AlertaDETInfo.Operadores.MenorIgual;
                            break;
                        case "Diferente a":
                            detail.Operador = CLS_AlertaDETInfo.Operadores.Diferente;
                            break;
                        case "similar a":
                            detail.Operador = CLS_AlertaDETInfo.Operadores.Similar;
                            break;
                        case "En la lista":
                            detail.Operador = CLS_AlertaDETInfo.Operadores.EnLaLista;
                            break;
                    }
                    AlertaInfo.Condiciones.Add(detail);
                    orden -= 1;
                }
                // Stores the id returned by Save back on the rule.
                AlertaInfo.Id = AlertaBAL.Save(AlertaInfo);
            }
            catch (Exception ex) { throw new Exception(string.Format("SaveAlert: {0}", ex.Message)); }
        }

        /// <summary>
        /// Turns a stored operator into the symbol used as the operator lookup's value when rows
        /// are rebuilt; an unlisted value gives an empty string.
        /// </summary>
        string getOperator(CLS_AlertaDETInfo.Operadores Operator)
        {
            try
            {
                switch (Operator)
                {
                    case CLS_AlertaDETInfo.Operadores.MenorQue:
                        return "<";
                    case CLS_AlertaDETInfo.Operadores.MenorIgual:
                        return "<=";
                    case CLS_AlertaDETInfo.Operadores.Igual:
                        return "=";
                    case CLS_AlertaDETInfo.Operadores.MayorIgual:
                        return ">=";
                    case CLS_AlertaDETInfo.Operadores.MayorQue:
                        return ">";
                    case CLS_AlertaDETInfo.Operadores.Diferente:
                        return "<>";
                    case CLS_AlertaDETInfo.Operadores.Similar:
                        return "LIKE";
                    case CLS_AlertaDETInfo.Operadores.EnLaLista:
                        return "IN";
                    default:
                        return "";
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("getOperator: {0}", ex.Message)); }
        }

        private void NewTemplatesimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (bEnableEvents == true)
                {
                    bEnableEvents = false;
                    // Requires a numeric variable id; an empty editor throws, and the catch shows
                    // the message without opening the template form.
                    int VariableId = Convert.ToInt32(idVariableButtonEdit.Text);

                    // The template form is shown modally and disposed when the using block ends,
                    // whatever the dialog result.
                    using (xTMP260010 _Form = new xTMP260010())
                    {
                        _Form.IsNew = true;
                        _Form.variableInfo = VariableBAL.GetEntityObject(VariableId);
                        if (_Form.ShowDialog() == DialogResult.OK)
                        {
                            // Only an OK result links the new template to this rule and records
                            // its variable, which the template page's Next check compares against.
                            AlertaInfo.IdTemplate = Convert.ToInt32(_Form.idTemplateNotification);
                            AlertaInfo.IdVariable = VariableId;
                            AyudaPlantillaButtonEdit.Text = _Form.idTemplateNotification.ToString();
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show("NewTemplatesimpleButton_Click: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }
    }
}
