// Stand-in for DevExpress (XtraLayout): an item of a layout: a place (Location, Size) with a caption.
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility visibility = LayoutVisibility.Always;

        public string Name { get; set; }
        public string Text { get; set; } = "";
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool AllowHotTrack { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public Locations TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                OnVisibilityChanged();
                if (HiddenIn != null && !IsHidden)
                    HiddenIn.ShowHiddenItem(this);
            }
        }

        /// <summary>
        /// Only Never counts as hidden in this stub, so an OnlyInCustomization item stays shown at
        /// run time, unlike DevExpress, which shows such an item only while the layout is being
        /// customized.
        /// </summary>
        public bool IsHidden { get { return visibility == LayoutVisibility.Never; } }

        /// <summary>
        /// La distribucion que guarda el elemento entre sus ocultos (HiddenItems).
        /// </summary>
        internal LayoutControl HiddenIn { get; set; }

        protected virtual void OnVisibilityChanged()
        {
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
