// Stand-in for DevExpress (XtraBars): an editor placed in a bar; it keeps the edited value.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarEditItem : BarItem
    {
        private object editValue;

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; OnChanged(); }
        }
    }
}
