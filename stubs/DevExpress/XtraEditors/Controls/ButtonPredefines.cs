// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.ButtonPredefines, the kinds of editor buttons.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Delete, Combo, SpinRight, SpinLeft, SpinUp, SpinDown, Minus, Plus, Redo, Undo, OK, DropDown, Separator, Clear, Search }
}
