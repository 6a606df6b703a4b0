// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.Common.Classes): exports what a grid
// shows to an Excel file (SpreadsheetML 2003, which Excel and LibreOffice open) in the temporary folder
// and opens it with the program the system has for it (where there is none, it says where the file is).
// With detail views, each view's rows go to a sheet of their own.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LORVAVEX.MINETRA.WinForms.Common.Classes
{
    public static class CLS_Excel
    {
        public static string ExportAndOpenExcelFile(GridControl Grid, params GridView[] Views)
        {
            try
            {
                string path = ExportExcelFile(Grid, Views);
                try
                {
                    Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // Ningun programa abre el archivo: se queda escrito y se dice donde.
                    System.Windows.Forms.MessageBox.Show(String.Format("El archivo se guardó en:\n{0}", path), "Información",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                return path;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("ExportAndOpenExcelFile: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Escribe el archivo y regresa su ruta.
        /// </summary>
        public static string ExportExcelFile(GridControl Grid, params GridView[] Views)
        {
            GridView[] views = Views != null && Views.Length > 0 ? Views : new[] { Grid.MainView as GridView };
            var xml = new StringBuilder();
            xml.AppendLine("<?xml version=\"1.0\"?>");
            xml.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            int sheet = 0;
            foreach (GridView view in views.Where(v => v != null))
            {
                sheet++;
                xml.AppendFormat("<Worksheet ss:Name=\"{0}\"><Table>", SecurityElement.Escape(string.IsNullOrEmpty(view.Name) ? "Hoja" + sheet : view.Name));
                var columns = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
                xml.Append("<Row>");
                foreach (GridColumn column in columns)
                    xml.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>", SecurityElement.Escape(column.GetCaption()));
                xml.AppendLine("</Row>");
                // A detail view (a level of the grid): the rows of its relation under each row of the main view.
                string relation = Grid.LevelTree.Nodes.FirstOrDefault(node => node.LevelTemplate == view)?.RelationName;
                if (relation != null && Grid.MainView is GridView main)
                    for (int handle = 0; handle < main.RowCount; handle++)
                    {
                        var parent = main.GetRow(handle) as System.Data.DataRowView;
                        if (parent == null || !parent.Row.Table.ChildRelations.Contains(relation))
                            continue;
                        foreach (System.Data.DataRow child in parent.Row.GetChildRows(relation))
                        {
                            xml.Append("<Row>");
                            foreach (GridColumn column in columns)
                            {
                                object value = child.Table.Columns.Contains(column.FieldName) ? child[column.FieldName] : null;
                                bool number = value is int || value is long || value is decimal || value is double || value is float;
                                xml.AppendFormat("<Cell><Data ss:Type=\"{0}\">{1}</Data></Cell>", number ? "Number" : "String",
                                    SecurityElement.Escape(number ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : column.DisplayFormat.Format(value)));
                            }
                            xml.AppendLine("</Row>");
                        }
                    }
                else if (view.GridControl == Grid)
                    for (int handle = 0; handle < view.RowCount; handle++)
                    {
                        xml.Append("<Row>");
                        foreach (GridColumn column in columns)
                        {
                            object value = view.GetRowCellValue(handle, column);
                            bool number = value is int || value is long || value is decimal || value is double || value is float;
                            xml.AppendFormat("<Cell><Data ss:Type=\"{0}\">{1}</Data></Cell>", number ? "Number" : "String",
                                SecurityElement.Escape(number ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : column.DisplayFormat.Format(value)));
                        }
                        xml.AppendLine("</Row>");
                    }
                xml.AppendLine("</Table></Worksheet>");
            }
            xml.AppendLine("</Workbook>");
            string path = Path.Combine(Path.GetTempPath(), String.Format("Exportacion_{0:yyyyMMdd_HHmmss}.xls", DateTime.Now));
            File.WriteAllText(path, xml.ToString(), Encoding.UTF8);
            return path;
        }
    }
}
