// Stand-in for DevExpress (XtraEditors): a number editor: the text is the number; its two buttons (and
// the arrow keys) add or take away one, within MinValue and MaxValue when these are set.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : ButtonEdit
    {
        private static readonly EditorButton Up = new EditorButton(ButtonPredefines.SpinUp, "▴");
        private static readonly EditorButton Down = new EditorButton(ButtonPredefines.SpinDown, "▾");

        public SpinEdit()
        {
            Box.Text = "0";
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)RepositoryItem; } }

        protected override EditorButton[] DisplayedButtons()
        {
            return new[] { Up, Down };
        }

        public decimal Value
        {
            get
            {
                decimal value;
                // The box takes any text (only a Numeric mask filters keys), and text that is not
                // a number reads as 0; DevExpress takes only numbers.
                return decimal.TryParse(Box.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0;
            }
            set
            {
                if (Properties.MaxValue > Properties.MinValue)
                    value = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, value));
                if (!Properties.IsFloatValue)
                    value = Math.Round(value);
                Box.Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        public override object EditValue
        {
            get { return Value; }
            set { Value = value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value); }
        }

        protected override void OnButtonPressed(EditorButton Button)
        {
            base.OnButtonPressed(Button);
            if (Properties.ReadOnly || !Enabled)
                return;
            Value += Button == Up ? Properties.Increment : -Properties.Increment;
        }

        /// <summary>
        /// Only the arrow keys step here; DevExpress also steps with the mouse wheel.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && !Properties.ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                OnButtonPressed(e.KeyCode == Keys.Up ? Up : Down);
                e.Handled = true;
            }
        }
    }
}
