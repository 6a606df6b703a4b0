// Stand-in for DevExpress (XtraEditors.Controls): the buttons of an editor.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButtonCollection : List<EditorButton>
    {
    }
}
