/*
 * Lets the user pick which kind of variable to create, then opens the matching editor form as a
 * modal dialog for a new variable. The accept handler turns the chosen radio value into a
 * TypeConfiguration and passes it to CreateVariable. CreateVariable builds a fresh
 * CLS_VariableInfo carrying that type, sets IsNew on the editor and returns the editor's dialog
 * result. Only an OK from the editor makes this form close with OK; otherwise it stays open for
 * another choice.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP280010: Nueva variable. Se elige el tipo de configuración de la variable y se abre su editor
    /// (procedimiento almacenado: xTMP250010, consulta: xTMP140010, lógica: xTMP290010) para crearla.
    /// La pantalla regresa OK cuando el editor guardó la variable.
    /// </summary>
    public partial class xTMP280010 : eBookGeneralRibbonForm
    {
        public xTMP280010()
        {
            InitializeComponent();
        }

        #region Metodos

        /// <summary>
        /// Abre el editor del tipo elegido para una variable nueva; regresa el resultado del editor.
        /// </summary>
        DialogResult CreateVariable(CLS_VariableInfo.TypeConfiguration Tipo)
        {
            try
            {
                switch (Tipo)
                {
                    // Each branch disposes its editor through using once ShowDialog returns, so
                    // only the DialogResult comes back; the VariableInfo the editor filled is not
                    // read here.
                    case CLS_VariableInfo.TypeConfiguration.StoreProcedure:
                        using (xTMP250010 StoreProcedureForm = new xTMP250010())
                        {
                            StoreProcedureForm.IsNew = true;
                            StoreProcedureForm.VariableInfo = new CLS_VariableInfo { TipoConfiguracion = Tipo };
                            return StoreProcedureForm.ShowDialog();
                        }
                    case CLS_VariableInfo.TypeConfiguration.Lambdas:
                        using (xTMP140010 QueryForm = new xTMP140010())
                        {
                            QueryForm.IsNew = true;
                            QueryForm.VariableInfo = new CLS_VariableInfo { TipoConfiguracion = Tipo };
                            return QueryForm.ShowDialog();
                        }
                    case CLS_VariableInfo.TypeConfiguration.Logic:
                        using (xTMP290010 LogicForm = new xTMP290010())
                        {
                            LogicForm.IsNew = true;
                            LogicForm.VariableInfo = new CLS_VariableInfo { TipoConfiguracion = Tipo };
                            return LogicForm.ShowDialog();
                        }
                    default:
                        // A radio value outside the three handled types ends here; the catch below
                        // rewraps it with the method name, and the click handler shows the
                        // message.
                        throw new Exception("Tipo de variable no soportado.");
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("CreateVariable: {0}", ex.Message)); }
        }

        #endregion

        #region Eventos

        private void xTMP280010_Load(object sender, EventArgs e)
        {
            try
            {
                FormNameBarStaticItem.Caption = Name;
                // Preselecting the first option gives the radio group a value, so EditValue is
                // normally set before the user presses accept.
                tipoRadioGroup.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP280010_Load: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void aceptarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // bEnableEvents blocks a second click from opening another editor while one is
                // being handled; the finally block restores it on every exit path, including the
                // early return for a missing type.
                if (bEnableEvents)
                {
                    bEnableEvents = false;

                    if (tipoRadioGroup.EditValue == null)
                    {
                        MessageBox.Show("Seleccione el tipo de la variable.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // The radio values are the TypeConfiguration values of the kinds offered.
                    var Tipo = (CLS_VariableInfo.TypeConfiguration)Convert.ToInt32(tipoRadioGroup.EditValue);

                    // Cancelling or closing the editor leaves this form open, so another type can
                    // be chosen.
                    if (CreateVariable(Tipo) == DialogResult.OK)
                    {
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("aceptarBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        private void cancelarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Setting DialogResult on a modal form closes it and returns Cancel to whoever
                // opened it.
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("cancelarBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
