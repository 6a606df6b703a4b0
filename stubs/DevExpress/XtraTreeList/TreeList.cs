// Stand-in for DevExpress (XtraTreeList): a tree of the rows of its DataSource: each row hangs from the
// row whose KeyFieldName is its ParentFieldName; a node's text is its visible columns' values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
    public class TreeList : TreeView, ISupportInitialize
    {
        private object dataSource;

        public TreeList()
        {
            HideSelection = false;
        }

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object MenuManager { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        /// <summary>
        /// El renglon de la fuente de datos del nodo elegido.
        /// </summary>
        public object FocusedRow { get { return SelectedNode?.Tag; } }

        public void RefreshDataSource()
        {
            BeginUpdate();
            Nodes.Clear();
            IList rows = dataSource is IListSource source ? source.GetList() : dataSource as IList;
            if (rows != null)
            {
                var nodes = new Dictionary<string, TreeNode>();
                var items = rows.Cast<object>().ToList();
                foreach (object row in items)
                    nodes[Convert.ToString(Value(row, KeyFieldName))] = new TreeNode(NodeText(row)) { Tag = row };
                foreach (object row in items)
                {
                    TreeNode node = nodes[Convert.ToString(Value(row, KeyFieldName))];
                    TreeNode parent;
                    if (nodes.TryGetValue(Convert.ToString(Value(row, ParentFieldName)), out parent) && parent != node)
                        parent.Nodes.Add(node);
                    else
                        Nodes.Add(node);
                }
            }
            EndUpdate();
        }

        private string NodeText(object Row)
        {
            // This stub has no cells: the visible columns' values become one node text joined by "
            // - ", unlike DevExpress, which shows each column in its own cell.
            var visible = Columns.Where(column => column.Visible).OrderBy(column => column.VisibleIndex).ToList();
            if (visible.Count == 0)
                return Convert.ToString(Row);
            return string.Join(" - ", visible.Select(column => Convert.ToString(Value(Row, column.FieldName))));
        }

        private static object Value(object Row, string FieldName)
        {
            if (Row is DataRowView rowView)
                return rowView.Row.Table.Columns.Contains(FieldName) ? rowView[FieldName] : null;
            return TypeDescriptor.GetProperties(Row).Find(FieldName, true)?.GetValue(Row);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
