// Stand-in for DevExpress (XtraDataLayout): a layout control for the fields of a data source.
using DevExpress.XtraLayout;

namespace DevExpress.XtraDataLayout
{
    public class DataLayoutControl : LayoutControl
    {
        public object DataSource { get; set; }
    }
}
