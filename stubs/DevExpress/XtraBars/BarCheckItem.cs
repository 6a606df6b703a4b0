// Stand-in for DevExpress (XtraBars): a button that stays pressed or not; a click toggles it.
using System;

namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                OnChanged();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null));
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        public override void PerformClick(BarItemLink Link)
        {
            if (!Enabled)
                return;
            Checked = !Checked;
            base.PerformClick(Link);
        }
    }
}
