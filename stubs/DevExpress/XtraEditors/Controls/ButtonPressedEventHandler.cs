// Stand-in for DevExpress (XtraEditors.Controls): the handler of a press of an editor button.
namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
