// Stand-in for DevExpress (XtraEditors.Repository): the editors a grid or ribbon holds for its cells.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : List<RepositoryItem>
    {
    }
}
