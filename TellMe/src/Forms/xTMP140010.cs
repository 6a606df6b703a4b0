/*
 * Edits a variable whose value comes from a query typed by the user. Load fills the frequency list
 * from the Frecuencia enum, then either sets defaults or copies an existing VariableInfo into the
 * editors. Changing the frequency rebuilds the day list and enables or disables the day and hour
 * editors. "Probar consulta" asks CLS_Variable_BAL for the fields the query returns and shows them
 * in the grid. Saving validates the editors, copies them into VariableInfo, writes the query as a
 * stored procedure, saves the variable and records its next update in the XML configuration.
 * VariableInfo and VariableBAL are shared by every method and are only guaranteed to be set once
 * Load has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP140010: Variable por consulta (TypeConfiguration.Lambdas). Edita los datos generales de la variable y su
    /// consulta; "Probar consulta" obtiene los campos que regresa; al guardar, la consulta queda como el
    /// procedimiento almacenado de la variable.
    /// </summary>
    public partial class xTMP140010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Defaults to true. At Load it chooses between default setup and binding the existing
        /// VariableInfo, and on save it chooses between adding and updating the XML entry, so
        /// callers editing a variable must set it to false before the form loads.
        /// </summary>
        public bool IsNew { get; set; } = true;
        /// <summary>
        /// May be null when the form opens, in which case Load creates an empty one; the grid and
        /// identifier combo are bound to its Campos list.
        /// </summary>
        public CLS_VariableInfo VariableInfo { get; set; }

        /// <summary>
        /// Assigned only in Load; every query, procedure and save call goes through it.
        /// </summary>
        private CLS_Variable_BAL VariableBAL;

        public xTMP140010()
        {
            InitializeComponent();
        }

        #region Metodos

        /// <summary>
        /// Frecuencia elegida: el combo lista CLS_VariableInfo.Frecuencia en orden, el valor es el indice + 1.
        /// </summary>
        CLS_VariableInfo.Frecuencia SelectedFrecuency()
        {
            // With no selection the index is -1, so the cast receives 0. Index 0 gives value 1.
            return (CLS_VariableInfo.Frecuencia)(frecuenciaComboBoxEdit.SelectedIndex + 1);
        }

        /// <summary>
        /// Los dias de la frecuencia semanal o mensual; la hora aplica a la diaria, semanal y mensual.
        /// </summary>
        void SetDayAndHour()
        {
            try
            {
                var Frecuencia = SelectedFrecuency();
                // Cleared first so items from the previous frequency do not pile up.
                diaComboBoxEdit.Properties.Items.Clear();
                if (Frecuencia == CLS_VariableInfo.Frecuencia.Semanal)
                    diaComboBoxEdit.Properties.Items.AddRange(new object[] { "Lunes", "Martes", "Miercoles", "Jueves", "Viernes", "Sabado", "Domingo" });
                else if (Frecuencia == CLS_VariableInfo.Frecuencia.Mensual)
                    diaComboBoxEdit.Properties.Items.AddRange(new object[] { "InicioMes", "MitadMes", "FinMes" });
                else
                    diaComboBoxEdit.Properties.Items.Add("NoAplica");
                // The list always has at least one item, so index 0 exists. Weekly picks "Lunes"
                // and monthly picks "InicioMes", so any earlier day choice is reset;
                // VariableDataBinding restores the saved day after this call.
                diaComboBoxEdit.SelectedIndex = 0;
                // SaveVariable reads this Enabled state to decide whether to parse the day or
                // store NoAplica.
                diaComboBoxEdit.Enabled = Frecuencia == CLS_VariableInfo.Frecuencia.Semanal || Frecuencia == CLS_VariableInfo.Frecuencia.Mensual;
                horaTimeEdit.Enabled = diaComboBoxEdit.Enabled || Frecuencia == CLS_VariableInfo.Frecuencia.Diario;
            }
            catch (Exception ex) { throw new Exception(string.Format("SetDayAndHour: {0}", ex.Message)); }
        }

        void VariableDataBinding()
        {
            try
            {
                nombreTextEdit.Text = VariableInfo.Name;
                descripcionTextEdit.Text = VariableInfo.Description;
                // A frequency of 0 or less leaves the combo unselected. A real index change also
                // raises SelectedIndexChanged, whose handler calls SetDayAndHour, so the explicit
                // call below is what covers an unchanged index.
                if (VariableInfo.Frecuency > 0)
                    frecuenciaComboBoxEdit.SelectedIndex = (int)VariableInfo.Frecuency - 1;
                SetDayAndHour();
                // The day names listed in SetDayAndHour are parsed back with Enum.Parse on save,
                // so this text has to match an item for the round trip to work.
                if (VariableInfo.Day != CLS_VariableInfo.Dias.NoAplica)
                    diaComboBoxEdit.Text = VariableInfo.Day.ToString();
                // Hour keeps the minutes as its decimals: 14.3 is 14:30.
                int Hora = (int)VariableInfo.Hour;
                // Rounding the minutes rather than truncating them matters because the subtracted
                // fraction is a binary floating-point value that can fall just under the whole
                // minute.
                horaTimeEdit.Time = DateTime.Today.AddHours(Hora).AddMinutes((int)Math.Round((VariableInfo.Hour - Hora) * 100));
                FieldsDataBinding(VariableInfo.Campos);
                campoIdentificadorComboBoxEdit.Text = VariableInfo.CampoIdentificador;
                // A new variable has no procedure name, so the query editor stays empty.
                if (!string.IsNullOrEmpty(VariableInfo.StoreProcedure))
                    consultaMemoEdit.Text = VariableBAL.GetProcedure(VariableInfo.StoreProcedure);
            }
            catch (Exception ex) { throw new Exception(string.Format("VariableDataBinding: {0}", ex.Message)); }
        }

        void FieldsDataBinding(List<CLS_VariableDETInfo> Campos)
        {
            try
            {
                // Load passes null for a new variable; an empty list keeps the grid binding and
                // the Select below from seeing null.
                VariableInfo.Campos = Campos ?? new List<CLS_VariableDETInfo>();
                camposGridControl.DataSource = VariableInfo.Campos;
                // The chosen identifier is kept across the clear and refill, so re-reading fields
                // after "Probar consulta" or on save does not wipe it.
                string Identificador = campoIdentificadorComboBoxEdit.Text;
                campoIdentificadorComboBoxEdit.Properties.Items.Clear();
                campoIdentificadorComboBoxEdit.Properties.Items.AddRange(VariableInfo.Campos.Select(x => (object)x.Nombre).ToArray());
                campoIdentificadorComboBoxEdit.Text = Identificador;
            }
            catch (Exception ex) { throw new Exception(string.Format("FieldsDataBinding: {0}", ex.Message)); }
        }

        bool ValidateVariableInfo()
        {
            try
            {
                // Checks run in the order name, description, query and stop at the first empty
                // one.
                if (string.IsNullOrWhiteSpace(nombreTextEdit.Text))
                {
                    MessageBox.Show("Falta completar el campo Nombre", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(descripcionTextEdit.Text))
                {
                    MessageBox.Show("Falta completar el campo Descripción", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(consultaMemoEdit.Text))
                {
                    MessageBox.Show("Falta completar la consulta de la variable", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                return true;
            }
            catch (Exception ex) { throw new Exception(string.Format("ValidateVariableInfo: {0}", ex.Message)); }
        }

        void SaveVariable()
        {
            try
            {
                // The fields are those the query returns, read again so that they match what is saved.
                FieldsDataBinding(MergeFields(VariableBAL.GetFieldsByScript(consultaMemoEdit.Text)));

                VariableInfo.Name = nombreTextEdit.Text.Trim();
                VariableInfo.Description = descripcionTextEdit.Text.Trim();
                VariableInfo.Frecuency = SelectedFrecuency();
                // Enum.Parse throws if the text is not a Dias member name; the exception is
                // rewrapped with this method's name.
                VariableInfo.Day = diaComboBoxEdit.Enabled ? (CLS_VariableInfo.Dias)Enum.Parse(typeof(CLS_VariableInfo.Dias), diaComboBoxEdit.Text) : CLS_VariableInfo.Dias.NoAplica;
                // Mirrors the decoding in VariableDataBinding: 14:30 becomes 14 + 30 / 100.0 =
                // 14.3. The division by 100.0 is floating-point, so the minutes are not dropped.
                VariableInfo.Hour = horaTimeEdit.Enabled ? horaTimeEdit.Time.Hour + horaTimeEdit.Time.Minute / 100.0 : 0;
                VariableInfo.TipoConfiguracion = CLS_VariableInfo.TypeConfiguration.Lambdas;
                VariableInfo.CampoIdentificador = campoIdentificadorComboBoxEdit.Text;
                VariableInfo.Clave = VariableInfo.Clave ?? "";
                VariableInfo.RelatedBook = VariableInfo.RelatedBook ?? "";

                // A procedure name is built only when none exists, so renaming the variable later
                // keeps its first procedure name.
                bool IsNewSp = string.IsNullOrEmpty(VariableInfo.StoreProcedure);
                if (IsNewSp)
                    VariableInfo.StoreProcedure = string.Format("SP_TM_{0}", CLS_Variable_BAL.RemoveUnsupportedCharecters(VariableInfo.Name));
                VariableBAL.SaveProcedure(IsNewSp, VariableInfo.StoreProcedure, consultaMemoEdit.Text);
                // The returned Id is stored before the XML step, which is keyed on it.
                VariableInfo.Id = VariableBAL.Save(VariableInfo);

                // The form's IsNew flag, not IsNewSp, decides between adding and updating the XML
                // entry.
                if (IsNew)
                    CLS_XMLConfigVariables.AddVariableToXML(VariableInfo.Id, CLS_Variable_BAL.getNextUpdateVariable(VariableInfo));
                else
                    CLS_XMLConfigVariables.UpdateNextUpdateOnXML(VariableInfo.Id, CLS_Variable_BAL.getNextUpdateVariable(VariableInfo));
            }
            catch (Exception ex) { throw new Exception(string.Format("SaveVariable: {0}", ex.Message)); }
        }

        /// <summary>
        /// Conserva la bandera de notificacion ya dada a los campos de la misma posicion.
        /// </summary>
        List<CLS_VariableDETInfo> MergeFields(List<CLS_VariableDETInfo> Campos)
        {
            Campos = Campos ?? new List<CLS_VariableDETInfo>();
            foreach (var Campo in Campos)
            {
                // Both position and name must match. For example, if "Total" was checked at
                // position 2 and the query now returns it at position 3, its flag is not carried
                // over.
                var Anterior = VariableInfo.Campos?.FirstOrDefault(x => x.Posicion == Campo.Posicion && x.Nombre == Campo.Nombre);
                if (Anterior != null)
                    Campo.InfoAdicional = Anterior.InfoAdicional;
            }
            return Campos;
        }

        #endregion

        #region Eventos

        private void xTMP140010_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                VariableBAL = new CLS_Variable_BAL();
                VariableInfo = VariableInfo ?? new CLS_VariableInfo();
                // Items are ordered by numeric value so that list order lines up with the index +
                // 1 mapping used by SelectedFrecuency and VariableDataBinding.
                frecuenciaComboBoxEdit.Properties.Items.AddRange(Enum.GetValues(typeof(CLS_VariableInfo.Frecuencia)).Cast<CLS_VariableInfo.Frecuencia>().OrderBy(x => (int)x).Select(x => (object)x.ToString()).ToArray());

                if (IsNew)
                {
                    // Changing the index from -1 raises SelectedIndexChanged, which already runs
                    // SetDayAndHour. Running it a second time is harmless because it clears the
                    // day list first.
                    frecuenciaComboBoxEdit.SelectedIndex = 0;
                    SetDayAndHour();
                    FieldsDataBinding(null);
                }
                else
                {
                    VariableDataBinding();
                }
            }
            catch (Exception ex)
            {
                // Load errors are shown rather than rethrown, so the form can stay open with only
                // part of its data bound.
                MessageBox.Show(string.Format("xTMP140010_Load: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void frecuenciaComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetDayAndHour();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("frecuenciaComboBoxEdit_SelectedIndexChanged: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void probarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // While bEnableEvents is false, further clicks do nothing. The finally block
                // restores it and the cursor whether the query succeeded or failed.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    FieldsDataBinding(MergeFields(VariableBAL.GetFieldsByScript(consultaMemoEdit.Text)));
                    SetProgramMessage(string.Format("La consulta regresa {0} campos.", VariableInfo.Campos.Count));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("probarBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        private void guardarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    // SaveVariable runs only after validation passes. Setting DialogResult closes
                    // the form when it was opened with ShowDialog.
                    if (ValidateVariableInfo())
                    {
                        SaveVariable();
                        MessageBox.Show("Datos almacenados correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                // Messages from the nested methods arrive with each method name prefixed in turn,
                // such as "guardarBarButtonItem_ItemClick: SaveVariable: ...".
                MessageBox.Show(string.Format("guardarBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
