// Stand-in for DevExpress (XtraTreeList.Columns): the columns of a tree list.
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public TreeListColumn this[string FieldName]
        {
            get { return Find(column => column.FieldName == FieldName); }
        }
    }
}
