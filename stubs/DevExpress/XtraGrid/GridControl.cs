// Stand-in for DevExpress (XtraGrid): a grid. It shows the rows of its DataSource (a list, a
// DataTable or a DataView) in a WinForms DataGridView, through its main view (a GridView), which says
// which columns are shown and how. A data source that is not a list shows no rows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        private readonly DataGridView grid = new DataGridView();
        private object dataSource;
        private BaseView mainView;
        private int initCount;
        private int updateCount;

        public GridControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersWidth = 24;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.BackgroundColor = System.Drawing.SystemColors.Window;
            grid.DataError += (sender, e) => e.ThrowException = false;
            Controls.Add(grid);
        }

        /// <summary>
        /// La tabla de WinForms en la que se dibujan los renglones.
        /// </summary>
        internal DataGridView Grid { get { return grid; } }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public object MenuManager { get; set; }
        public bool UseEmbeddedNavigator { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Bind();
                mainView?.OnDataSourceChanged();
            }
        }

        public string DataMember { get; set; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this)
                    value.GridControl = this;
                if (value != null && !ViewCollection.Contains(value))
                    ViewCollection.Add(value);
                Bind();
            }
        }

        public BaseView DefaultView { get { return mainView; } }

        /// <summary>
        /// La lista que se muestra: la fuente de datos si es una lista (o la da), si no ninguna.
        /// </summary>
        internal IList BoundList
        {
            get
            {
                if (dataSource is IListSource source)
                    return source.GetList();
                return dataSource as IList;
            }
        }

        internal void Bind()
        {
            if (initCount > 0 || updateCount > 0 || mainView == null)
                return;
            mainView.Bind();
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
                updateCount--;
            Bind();
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            Bind();
        }

        public override void Refresh()
        {
            base.Refresh();
            grid.Refresh();
        }

        public void RefreshDataSource()
        {
            Bind();
        }
    }
}
