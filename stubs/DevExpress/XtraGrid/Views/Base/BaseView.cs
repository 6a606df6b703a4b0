// Stand-in for DevExpress (XtraGrid.Views.Base): a view of a grid: how the grid shows its rows.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && value.MainView == null)
                    value.MainView = this;
            }
        }

        public object DataSource { get { return gridControl?.DataSource; } }

        public event System.EventHandler DataSourceChanged;

        internal void OnDataSourceChanged()
        {
            DataSourceChanged?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Vuelve a mostrar los renglones de la fuente de datos en la tabla del grid.
        /// </summary>
        internal abstract void Bind();

        public virtual void RefreshData()
        {
            if (gridControl != null && gridControl.MainView == this)
                gridControl.Bind();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
