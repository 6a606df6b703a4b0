// Stand-in for DevExpress (XtraEditors.Repository): the settings of a switch: the texts of its two
// states.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        private string onText = "On";
        private string offText = "Off";

        public string OnText
        {
            get { return onText; }
            set { onText = value; OnPropertiesChanged(); }
        }

        public string OffText
        {
            get { return offText; }
            set { offText = value; OnPropertiesChanged(); }
        }
    }
}
