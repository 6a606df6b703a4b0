// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the base of a module's installer
// (ChkTellMe). ExecuteAssemblyBookStructure creates or verifies, in the system database, every book
// that GetDefaultBookStruct returns (tables and catalogue rows, see CLS_BookTables). As it goes it
// raises ProgressPercent (0-100) and adds one row per book to ProgressTable, the table a progress
// window shows: columns Book, Descripcion, Estatus (Creado, Actualizado, Sin cambios) and Porcentaje.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using LORVAVEX.EVRERA;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.Common;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_AssemblyStructure
    {
        /// <summary>
        /// Avance de la verificacion, en porcentaje.
        /// </summary>
        public event Action<int> ProgressPercent;

        /// <summary>
        /// Un renglon por book verificado (Book, Descripcion, Estatus, Porcentaje).
        /// </summary>
        public DataTable ProgressTable { get; private set; }

        public CLS_AssemblyStructure()
        {
            ProgressTable = new DataTable("Progress");
            ProgressTable.Columns.Add("Book", typeof(string));
            ProgressTable.Columns.Add("Descripcion", typeof(string));
            ProgressTable.Columns.Add("Estatus", typeof(string));
            ProgressTable.Columns.Add("Porcentaje", typeof(int));
        }

        #region Informacion del modulo
        public virtual string GetAssemblyName() { return GetType().Name; }

        public virtual string GetAssemblyDescription() { return string.Empty; }

        public virtual Image GetAssemblyIcon() { return null; }

        public virtual string GetAssemblyUrl() { return string.Empty; }

        public virtual List<CLS_BookStructure> GetDefaultBookStruct() { return new List<CLS_BookStructure>(); }
        #endregion

        /// <summary>
        /// Crea o verifica los books del modulo y regresa cuantos verifico.
        /// </summary>
        public virtual int ExecuteAssemblyBookStructure()
        {
            try
            {
                string connectionString = GLOBAL.RequireConfig().SystemConnectionString;
                ProgressTable.Rows.Clear();
                OnProgressPercent(0);

                List<CLS_BookStructure> books = (GetDefaultBookStruct() ?? new List<CLS_BookStructure>()).FindAll(b => b != null);
                for (int i = 0; i < books.Count; i++)
                {
                    string status = CLS_BookTables.VerifyBook(books[i], connectionString);
                    int percent = (i + 1) * 100 / books.Count;
                    ProgressTable.Rows.Add(books[i].BookInfo.Name, books[i].BookInfo.Description, status, percent);
                    OnProgressPercent(percent);
                }
                if (books.Count == 0)
                    OnProgressPercent(100);
                return books.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("ExecuteAssemblyBookStructure: {0}", ex.Message));
            }
        }

        protected void OnProgressPercent(int Percent)
        {
            ProgressPercent?.Invoke(Percent);
        }
    }
}
