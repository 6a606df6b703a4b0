// Stand-in for DevExpress (XtraLayout): how a layout item's caption width is set.
namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, UseDefaultSettings }
}
