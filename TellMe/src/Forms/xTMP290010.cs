/*
 * Edits a variable whose configuration type is Logic: its general data, an update schedule and the
 * list of fields it receives, with no stored procedure behind it. Load creates the business object
 * and fills the frequency list. It then either sets up a new variable on the on-request frequency
 * or copies an existing VariableInfo into the controls. The field grid is bound directly to
 * VariableInfo.Campos, so adding and deleting act on that list, and FieldsDataBinding refreshes
 * the grid, numbering and identifier choices. Saving validates first, writes the controls back
 * into VariableInfo, stores it through CLS_Variable_BAL and then records its next update in the
 * XML configuration.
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
    /// xTMP290010: Variable por lógica (TypeConfiguration.Logic). La variable no tiene procedimiento almacenado:
    /// sus datos le llegan de fuera (por solicitud); aqui se editan sus datos generales y los campos que recibe.
    /// </summary>
    public partial class xTMP290010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Picks the Load path (blank setup versus loading VariableInfo) and the XML step after
        /// saving (add an entry versus update the next-update time).
        /// </summary>
        public bool IsNew { get; set; } = true;
        /// <summary>
        /// Set by the caller before showing the form; if it is null at Load a new empty one is
        /// created, and after a save it holds the stored data, including the Id returned by Save.
        /// </summary>
        public CLS_VariableInfo VariableInfo { get; set; }

        /// <summary>
        /// Created in Load; SaveVariable uses it to store the variable.
        /// </summary>
        private CLS_Variable_BAL VariableBAL;

        /// <summary>
        /// Los tipos de campo de los books.
        /// </summary>
        private static readonly string[] Tipos = { "TEXTO", "NUMERO", "FECHA", "SINO" };

        public xTMP290010()
        {
            InitializeComponent();
        }

        #region Metodos

        CLS_VariableInfo.Frecuencia SelectedFrecuency()
        {
            // Adds one to the zero-based combo position, which matches because Load adds the enum
            // names in ascending numeric order; this holds only while the Frecuencia values run 1,
            // 2, 3 with no gaps. With nothing selected the index is -1 and the result is the value
            // 0.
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
                // The day list is rebuilt on each call and reset to its first entry, so a day
                // chosen earlier is lost; any saved day must be restored after this runs.
                diaComboBoxEdit.Properties.Items.Clear();
                if (Frecuencia == CLS_VariableInfo.Frecuencia.Semanal)
                    diaComboBoxEdit.Properties.Items.AddRange(new object[] { "Lunes", "Martes", "Miercoles", "Jueves", "Viernes", "Sabado", "Domingo" });
                else if (Frecuencia == CLS_VariableInfo.Frecuencia.Mensual)
                    diaComboBoxEdit.Properties.Items.AddRange(new object[] { "InicioMes", "MitadMes", "FinMes" });
                else
                    diaComboBoxEdit.Properties.Items.Add("NoAplica");
                diaComboBoxEdit.SelectedIndex = 0;
                // Day applies only to weekly and monthly; hour also applies to daily. For any
                // other frequency, such as on-request, both are disabled, and SaveVariable then
                // stores NoAplica and 0.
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
                // Only a positive Frecuency is mapped to a combo position (value minus one);
                // setting the index also raises SelectedIndexChanged.
                if (VariableInfo.Frecuency > 0)
                    frecuenciaComboBoxEdit.SelectedIndex = (int)VariableInfo.Frecuency - 1;
                SetDayAndHour();
                // The day is written as text after SetDayAndHour has filled the matching list; for
                // NoAplica the first entry it selected stays.
                if (VariableInfo.Day != CLS_VariableInfo.Dias.NoAplica)
                    diaComboBoxEdit.Text = VariableInfo.Day.ToString();
                // Hour stores minutes as hundredths: 14.3 gives Hora 14, and (14.3 - 14) * 100 is
                // about 30, rounded to 30, so the control shows 14:30. Math.Round absorbs the
                // floating-point error of the subtraction.
                int Hora = (int)VariableInfo.Hour;
                horaTimeEdit.Time = DateTime.Today.AddHours(Hora).AddMinutes((int)Math.Round((VariableInfo.Hour - Hora) * 100));
                FieldsDataBinding();
                // Set after FieldsDataBinding, because that call rebuilds this combo's items.
                campoIdentificadorComboBoxEdit.Text = VariableInfo.CampoIdentificador;
            }
            catch (Exception ex) { throw new Exception(string.Format("VariableDataBinding: {0}", ex.Message)); }
        }

        /// <summary>
        /// Muestra los campos de la variable, numerados en su orden, y los ofrece como identificador.
        /// </summary>
        void FieldsDataBinding()
        {
            try
            {
                // Makes sure a list exists, since the grid binding, validation, saving and the
                // add-field handler all use it directly.
                VariableInfo.Campos = VariableInfo.Campos ?? new List<CLS_VariableDETInfo>();
                int Posicion = 1;
                // Positions are renumbered 1..n in list order on every rebind, so deleting the
                // second of three fields leaves positions 1 and 2.
                VariableInfo.Campos.ForEach(x => x.Posicion = Posicion++);
                // Clearing DataSource first makes assigning the same list instance a real change,
                // so the grid reloads added or removed rows.
                camposGridControl.DataSource = null;
                camposGridControl.DataSource = VariableInfo.Campos;
                // The current identifier text is kept across the item rebuild and written back,
                // even if its field no longer exists.
                string Identificador = campoIdentificadorComboBoxEdit.Text;
                campoIdentificadorComboBoxEdit.Properties.Items.Clear();
                campoIdentificadorComboBoxEdit.Properties.Items.AddRange(VariableInfo.Campos.Select(x => (object)x.Nombre).ToArray());
                campoIdentificadorComboBoxEdit.Text = Identificador;
            }
            catch (Exception ex) { throw new Exception(string.Format("FieldsDataBinding: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa false despues de decir que falta: nombre, descripcion y al menos un campo, cada uno con nombre
        /// unico y un tipo de book (TEXTO, NUMERO, FECHA, SINO).
        /// </summary>
        bool ValidateVariableInfo()
        {
            try
            {
                string Mensaje = null;
                // Checks run in order, and only the first failure is reported. The empty-name
                // check comes before the duplicate check, whose Trim would otherwise meet a null
                // name.
                if (string.IsNullOrWhiteSpace(nombreTextEdit.Text))
                    Mensaje = "Falta completar el campo Nombre";
                else if (string.IsNullOrWhiteSpace(descripcionTextEdit.Text))
                    Mensaje = "Falta completar el campo Descripción";
                else if (VariableInfo.Campos == null || VariableInfo.Campos.Count == 0)
                    Mensaje = "Agregue al menos un campo a la variable";
                else if (VariableInfo.Campos.Any(x => string.IsNullOrWhiteSpace(x.Nombre)))
                    Mensaje = "Falta el nombre de un campo";
                else if (VariableInfo.Campos.GroupBy(x => x.Nombre.Trim().ToUpper()).Any(x => x.Count() > 1))
                    Mensaje = "Los nombres de los campos no se pueden repetir";
                else if (VariableInfo.Campos.Any(x => !Tipos.Contains((x.Tipo ?? "").Trim().ToUpper())))
                    Mensaje = string.Format("El tipo de cada campo debe ser uno de: {0}", string.Join(", ", Tipos));

                if (Mensaje != null)
                {
                    MessageBox.Show(Mensaje, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                // Runs only after ValidateVariableInfo passes, which ensures each field has a
                // non-empty name and a listed type, so the Trim calls below do not meet null.
                VariableInfo.Name = nombreTextEdit.Text.Trim();
                VariableInfo.Description = descripcionTextEdit.Text.Trim();
                VariableInfo.Frecuency = SelectedFrecuency();
                // Enum.Parse reads the combo text, so the day entries offered in SetDayAndHour
                // must match Dias member names; a disabled day combo means NoAplica.
                VariableInfo.Day = diaComboBoxEdit.Enabled ? (CLS_VariableInfo.Dias)Enum.Parse(typeof(CLS_VariableInfo.Dias), diaComboBoxEdit.Text) : CLS_VariableInfo.Dias.NoAplica;
                // The reverse of the reading in VariableDataBinding: 09:05 is stored as 9 + 5 /
                // 100.0 = 9.05.
                VariableInfo.Hour = horaTimeEdit.Enabled ? horaTimeEdit.Time.Hour + horaTimeEdit.Time.Minute / 100.0 : 0;
                VariableInfo.TipoConfiguracion = CLS_VariableInfo.TypeConfiguration.Logic;
                VariableInfo.CampoIdentificador = campoIdentificadorComboBoxEdit.Text;
                // Normalises the fields the same way validation compared them, so stored names are
                // trimmed and stored types are trimmed and uppercase.
                VariableInfo.Campos.ForEach(x => { x.Nombre = x.Nombre.Trim(); x.Tipo = x.Tipo.Trim().ToUpper(); });
                // A logic variable has no stored procedure.
                VariableInfo.StoreProcedure = "";
                // Null Clave and RelatedBook are replaced with empty strings before saving.
                VariableInfo.Clave = VariableInfo.Clave ?? "";
                VariableInfo.RelatedBook = VariableInfo.RelatedBook ?? "";
                // Save returns the Id that the XML entry below is keyed on, so this step must come
                // before the XML step.
                VariableInfo.Id = VariableBAL.Save(VariableInfo);

                // A new variable gets a schedule entry added; an existing one has its next-update
                // time replaced. Both use the time computed from the just-saved VariableInfo.
                if (IsNew)
                    CLS_XMLConfigVariables.AddVariableToXML(VariableInfo.Id, CLS_Variable_BAL.getNextUpdateVariable(VariableInfo));
                else
                    CLS_XMLConfigVariables.UpdateNextUpdateOnXML(VariableInfo.Id, CLS_Variable_BAL.getNextUpdateVariable(VariableInfo));
            }
            catch (Exception ex) { throw new Exception(string.Format("SaveVariable: {0}", ex.Message)); }
        }

        #endregion

        #region Eventos

        private void xTMP290010_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                VariableBAL = new CLS_Variable_BAL();
                VariableInfo = VariableInfo ?? new CLS_VariableInfo();
                // The names are added in ascending numeric order so that combo index plus one
                // equals the enum value, the rule SelectedFrecuency relies on.
                frecuenciaComboBoxEdit.Properties.Items.AddRange(Enum.GetValues(typeof(CLS_VariableInfo.Frecuencia)).Cast<CLS_VariableInfo.Frecuencia>().OrderBy(x => (int)x).Select(x => (object)x.ToString()).ToArray());

                if (IsNew)
                {
                    // Its data comes from outside, on request.
                    frecuenciaComboBoxEdit.SelectedIndex = (int)CLS_VariableInfo.Frecuencia.PorSolicitud - 1;
                    // Setting SelectedIndex above also raises SelectedIndexChanged; this call sets
                    // day and hour for on-request either way. FieldsDataBinding then creates the
                    // empty field list that the add button needs.
                    SetDayAndHour();
                    FieldsDataBinding();
                }
                else
                {
                    VariableDataBinding();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP290010_Load: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        private void agregarCampoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // bEnableEvents blocks re-entry while the list is being changed; the finally block
                // re-enables it.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    // The default name counts the existing fields: with two fields it is Campo3,
                    // typed TEXTO.
                    VariableInfo.Campos.Add(new CLS_VariableDETInfo { Nombre = string.Format("Campo{0}", VariableInfo.Campos.Count + 1), Tipo = "TEXTO" });
                    FieldsDataBinding();
                    // Moves focus to the row handle equal to the new field's list index.
                    camposGridView.FocusedRowHandle = VariableInfo.Campos.Count - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("agregarCampoBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        private void eliminarCampoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    // The focused row is the bound CLS_VariableDETInfo object itself, so Remove
                    // deletes it from VariableInfo.Campos; with no focused row nothing changes.
                    var Campo = camposGridView.GetFocusedRow() as CLS_VariableDETInfo;
                    if (Campo != null)
                    {
                        VariableInfo.Campos.Remove(Campo);
                        FieldsDataBinding();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("eliminarCampoBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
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
                    // A failed validation has already shown its message, and the form stays open.
                    if (ValidateVariableInfo())
                    {
                        SaveVariable();
                        MessageBox.Show("Datos almacenados correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // OK closes the form and is the result xTMP280010 checks; any exception
                        // from SaveVariable is shown by the catch below, and the form stays open.
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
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
