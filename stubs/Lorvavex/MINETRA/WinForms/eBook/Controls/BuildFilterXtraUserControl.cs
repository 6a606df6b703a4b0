// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.eBook.Controls): one condition of a
// filter: the field (FieldDescription), an operator (OperatorLookUpEdit: its value is the operator's
// symbol, its text the operator's name), the value (a date editor for a FECHA field, else a text
// editor) and the union with the next condition (Y / O). AddControl puts it in a filter container.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LORVAVEX.MINETRA.WinForms.eBook.Controls
{
    public class BuildFilterXtraUserControl : XtraUserControl
    {
        /// <summary>
        /// Los operadores: simbolo y nombre.
        /// </summary>
        public static readonly KeyValuePair<string, string>[] Operators =
        {
            new KeyValuePair<string, string>("=", "Igual a"),
            new KeyValuePair<string, string>(">", "Mayor que"),
            new KeyValuePair<string, string>("<", "Menor que"),
            new KeyValuePair<string, string>(">=", "Mayor Igual"),
            new KeyValuePair<string, string>("<=", "Menor Igual"),
            new KeyValuePair<string, string>("<>", "Diferente a"),
            new KeyValuePair<string, string>("LIKE", "similar a"),
            new KeyValuePair<string, string>("IN", "En la lista")
        };

        private readonly Label fieldLabel = new Label { Location = new Point(4, 6), Size = new Size(120, 20), Name = "FieldLabel" };
        private readonly Button removeButton = new Button { Text = "×", Location = new Point(470, 2), Size = new Size(24, 22), Name = "RemoveButton" };
        private string fieldType = "";

        public BuildFilterXtraUserControl()
        {
            Height = 28;
            Width = 500;
            OperatorLookUpEdit = new LookUpEdit { Location = new Point(128, 3), Size = new Size(110, 20), Name = "OperatorLookUpEdit" };
            OperatorLookUpEdit.Properties.DataSource = new List<KeyValuePair<string, string>>(Operators);
            OperatorLookUpEdit.Properties.ValueMember = "Key";
            OperatorLookUpEdit.Properties.DisplayMember = "Value";
            FilterValueTextEdit = new TextEdit { Location = new Point(242, 3), Size = new Size(150, 20), Name = "FilterValueTextEdit" };
            FilterValueDateEdit = new DateEdit { Location = new Point(242, 3), Size = new Size(150, 20), Name = "FilterValueDateEdit", Visible = false };
            FilterUnionComboBoxEdit = new ComboBoxEdit { Location = new Point(396, 3), Size = new Size(50, 20), Name = "FilterUnionComboBoxEdit" };
            FilterUnionComboBoxEdit.Properties.Items.AddRange(new object[] { "Y", "O" });
            FilterUnionComboBoxEdit.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
            FilterUnionComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            FilterUnionComboBoxEdit.Text = "Y";
            AskCheckEdit = new CheckEdit { Location = new Point(448, 4), Size = new Size(20, 20), Name = "AskCheckEdit" };
            removeButton.Click += (sender, e) => Parent?.Controls.Remove(this);
            Controls.AddRange(new Control[] { fieldLabel, OperatorLookUpEdit, FilterValueTextEdit, FilterValueDateEdit, FilterUnionComboBoxEdit, AskCheckEdit, removeButton });
        }

        #region Propiedades
        public LookUpEdit OperatorLookUpEdit { get; }
        public TextEdit FilterValueTextEdit { get; }
        public DateEdit FilterValueDateEdit { get; }
        public ComboBoxEdit FilterUnionComboBoxEdit { get; }
        public CheckEdit AskCheckEdit { get; }
        public string FieldName { get; set; }
        public string SectionType { get; set; }
        public int FilterId { get; set; }
        public string FilterName { get; set; }

        public string FieldDescription
        {
            get { return fieldLabel.Text; }
            set { fieldLabel.Text = value; }
        }

        public string FieldType
        {
            get { return fieldType; }
            set
            {
                fieldType = value ?? "";
                bool date = fieldType.ToUpper() == "FECHA";
                FilterValueDateEdit.Visible = date;
                FilterValueTextEdit.Visible = !date;
            }
        }

        public bool DisplayAskCheckEdit
        {
            get { return AskCheckEdit.Visible; }
            set { AskCheckEdit.Visible = value; }
        }

        public bool ShowRemoveControlButton
        {
            get { return removeButton.Visible; }
            set { removeButton.Visible = value; }
        }

        /// <summary>
        /// El valor escrito (la fecha para un campo de fecha).
        /// </summary>
        public string FilterValue
        {
            get { return FilterValueDateEdit.Visible ? FilterValueDateEdit.Text : FilterValueTextEdit.Text; }
        }
        #endregion

        /// <summary>
        /// Agrega la condicion al final del contenedor de filtros.
        /// </summary>
        public void AddControl(Control Container)
        {
            Width = Math.Max(Width, Container.ClientSize.Width - 4);
            Location = new Point(0, Container.Controls.Count * Height);
            Container.Controls.Add(this);
        }

        public bool IsValid()
        {
            return OperatorLookUpEdit.EditValue != null && !string.IsNullOrEmpty(Convert.ToString(OperatorLookUpEdit.EditValue)) && !string.IsNullOrWhiteSpace(FilterValue);
        }
    }
}
