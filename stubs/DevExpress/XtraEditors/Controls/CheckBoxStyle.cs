// Stand-in for DevExpress (XtraEditors.Controls): the look of a check box.
namespace DevExpress.XtraEditors.Controls
{
    public enum CheckBoxStyle { Default, Custom, SvgCheckBox1, SvgToggle1, SvgStar1, SvgFlag1, SvgHeart1, SvgThumb1, SvgLock1, SvgCheckBox2, SvgRadio1, SvgRadio2 }
}
