// Stand-in for DevExpress (XtraEditors.Controls): the kind of an editor button.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, OK, Plus, Minus, Undo, Redo, Delete, Search, Clear, Separator, DropDown }
}
