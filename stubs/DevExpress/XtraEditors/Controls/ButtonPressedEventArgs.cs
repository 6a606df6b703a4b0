// Stand-in for DevExpress (XtraEditors.Controls): the editor button that was pressed.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton Button)
        {
            this.Button = Button;
        }

        public EditorButton Button { get; }
    }
}
