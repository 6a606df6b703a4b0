// Stand-in for DevExpress (XtraEditors.Controls): a button inside an editor (drop-down, ellipsis ...).
namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines Kind)
        {
            this.Kind = Kind;
        }

        public EditorButton(ButtonPredefines Kind, string Caption) : this(Kind)
        {
            this.Caption = Caption;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }

        /// <summary>
        /// El texto con el que se dibuja el boton.
        /// </summary>
        public string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption))
                    return Caption;
                // Kinds are shown as text characters here, and any kind without a case falls back
                // to an ellipsis; DevExpress draws a glyph for each kind.
                switch (Kind)
                {
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.DropDown:
                    case ButtonPredefines.Down: return "▾";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear: return "×";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.OK: return "OK";
                    default: return "…";
                }
            }
        }
    }
}
