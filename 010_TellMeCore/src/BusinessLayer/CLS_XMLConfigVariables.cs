/*
 * Keeps a local XML cache, TMData.xml in the application's base directory, with one row per
 * variable: its ID, its next scheduled update and an info message. CreateXmlVariables rebuilds the
 * file from the variables in the database. LoadXMLDataSet reads the file and rebuilds it when it
 * is missing or unreadable, and every other method loads through it. The add, delete and update
 * methods each read the whole file, change one row in memory and write the whole file back. Dates
 * are stored as invariant "s" strings (yyyy-MM-ddTHH:mm:ss), and an empty NEXT means no scheduled
 * update.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    public class CLS_XMLConfigVariables
    {
        /// <summary>
        /// Combined with MainPath on every access, so renaming it makes the code ignore any
        /// existing cache and build a new one.
        /// </summary>
        private const string FileName = "TMData.xml";

        /// <summary>
        /// The AppDomain base directory is used, so the file sits beside the application whatever
        /// the current working directory is.
        /// </summary>
        private static readonly string MainPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Replaces the whole cache with a fresh DataSet "TellMe" holding one "Variables" table.
        /// The table gets a row per variable read through CLS_Variable_BAL with the global system
        /// connection string, so any NEXT or INFO values already saved in the file are lost.
        /// </summary>
        public static void CreateXmlVariables()
        {
            try
            {
                var variable = new CLS_Variable_BAL();
                variable.ConnectionString = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString;
                var listaVariables = variable.GetEntityObjects();

                var xml = new DataSet("TellMe");

                var table = new DataTable("Variables");
                // These typed columns exist only while writing; WriteXml stores data without a
                // schema, so after ReadXml every column is inferred as a string.
                table.Columns.Add("ID", typeof(Int16));
                table.Columns.Add("NEXT", typeof(String));
                table.Columns.Add("INFO", typeof(String));

                if (listaVariables != null && listaVariables.Count > 0)
                {
                    foreach (var item in listaVariables)
                    {
                        var row = table.NewRow();
                        row["ID"] = item.Id;
                        // Immediate and on-request variables get no schedule. For every other
                        // frequency the next update time is written in "s" format, and a null
                        // result from getNextUpdateVariable also leaves NEXT empty.
                        row["NEXT"] = (item.Frecuency != CLS_VariableInfo.Frecuencia.Inmediata && item.Frecuency != CLS_VariableInfo.Frecuencia.PorSolicitud)
                            ? CLS_Variable_BAL.getNextUpdateVariable(item)?.ToString("s", CultureInfo.InvariantCulture) ?? string.Empty
                            : string.Empty;
                        // INFO starts empty and is filled later by UpdateMensajeOnXML.
                        row["INFO"] = String.Empty;
                        table.Rows.Add(row);
                    }
                }
                // With no variables, the table has no rows and the written file holds no table
                // data, so reading it back yields zero tables.
                xml.Tables.Add(table);
                if (File.Exists(Path.Combine(MainPath, FileName)))
                {
                    File.Delete(Path.Combine(MainPath, FileName));
                }
                xml.WriteXml(Path.Combine(MainPath, FileName));
            }
            catch (Exception ex)
            {
                // Only the message is kept, prefixed with the method name, e.g.
                // "CreateXmlVariables: <original message>".
                throw new Exception($"CreateXmlVariables: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns the cache as a DataSet, creating the file first if it does not exist. If the
        /// read throws or produces no tables, the file is rebuilt from the database once and read
        /// again. That second read is not guarded, so its failure surfaces as "LoadXMLDataSet:
        /// ...". An empty variable list still ends with a DataSet that has zero tables.
        /// </summary>
        public static DataSet LoadXMLDataSet()
        {
            try
            {
                var xml = new DataSet();               
                if (!File.Exists(Path.Combine(MainPath, FileName)))
                {
                    CreateXmlVariables();
                }
                var hasError = false;
                try
                {
                    xml.ReadXml(Path.Combine(MainPath, FileName));
                }
                catch (Exception)
                {
                    hasError = true;
                }
                if (hasError || xml == null || xml.Tables.Count < 1)
                {
                    CreateXmlVariables();
                    xml.ReadXml(Path.Combine(MainPath, FileName));
                }

                return xml;
            }
            catch (Exception ex)
            {
                throw new Exception($"LoadXMLDataSet: {ex.Message}");
            }
        }

        /// <summary>
        /// Turns the cache into (id, next update, info) tuples. Returns null when there is no table
        /// or the table has no rows, so callers must check for null rather than an empty list.
        /// </summary>
        public static List<Tuple<Int16, DateTime, string>> LoadXmlVariables()
        {
            try
            {
                List<Tuple<Int16, DateTime, string>> lista = null;
                var xml = LoadXMLDataSet();
                if (xml != null && xml.Tables.Count > 0)
                {
                    var xmlvariables = xml.Tables[0];
                    if (xmlvariables != null && xmlvariables.Rows.Count > 0)
                    {
                        lista = new List<Tuple<Int16, DateTime, string>>();
                        foreach (DataRow item in xmlvariables.Rows)
                        {
                            // ID comes back as a string; Convert.ToInt16 parses it, and a value
                            // outside the Int16 range throws and fails the whole call.
                            var id = Convert.ToInt16(item["ID"]);
                            var siguiente = item["NEXT"] != DBNull.Value && !string.IsNullOrWhiteSpace(item["NEXT"].ToString())
                                ? item["NEXT"].ToString()
                                : string.Empty;
                            // Empty NEXT maps to DateTime.MaxValue, meaning never due. Any other
                            // value must match the "s" pattern exactly, as the writer methods
                            // produce it, or ParseExact throws.
                            var proximaActualizacion = string.IsNullOrEmpty(siguiente) ? DateTime.MaxValue : DateTime.ParseExact(siguiente, "s", CultureInfo.InvariantCulture);
                            var informacion = item["INFO"].ToString();
                            var tuple = new Tuple<Int16, DateTime, String>(id, proximaActualizacion, informacion);
                            lista.Add(tuple);
                        }
                        return lista;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception($"LoadXmlVariables: {ex.Message}");
            }
        }

        /// <summary>
        /// Inserts a row only when no row with this ID exists; existing rows are left as they are,
        /// and UpdateNextUpdateOnXML changes them. Nothing is added when the table is empty. Errors
        /// are logged, not thrown.
        /// </summary>
        public static void AddVariableToXML(int ID, DateTime? NextUpdate)
        {
            try
            {
                var xml = LoadXMLDataSet();
                if (xml != null && xml.Tables.Count > 0)
                {
                    var xmlvariables = xml.Tables[0];
                    if (xmlvariables != null && xmlvariables.Rows.Count > 0)
                    {
                        // The ID is quoted because, after reading back, the ID column is a string
                        // column.
                        var columnas = xmlvariables.Select(string.Format("ID='{0}'", ID));
                        if (columnas == null || columnas.Length == 0)
                        {
                            var newRow = xmlvariables.NewRow();
                            newRow["ID"] = ID;
                            // A null NextUpdate stores an empty string, which LoadXmlVariables
                            // reads as DateTime.MaxValue.
                            newRow["NEXT"] = NextUpdate?.ToString("s", CultureInfo.InvariantCulture) ?? string.Empty;
                            newRow["INFO"] = string.Empty;
                            xmlvariables.Rows.Add(newRow);
                            xml.WriteXml(Path.Combine(MainPath, FileName));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog("UpdateNextUpdateOnXML: " + ex.Message);
            }
        }

        /// <summary>
        /// Removes the row for this ID and rewrites the file even when no row matched. An empty
        /// table is left as it is, and errors are only logged.
        /// </summary>
        public static void DeteleVariableToXML(int ID)
        {
            try
            {
                var xml = LoadXMLDataSet();
                if (xml != null && xml.Tables.Count > 0)
                {
                    var xmlvariables = xml.Tables[0];
                    if (xmlvariables != null && xmlvariables.Rows.Count > 0)
                    {
                        var columnas = xmlvariables.Select(string.Format("ID={0}", ID));
                        if (columnas != null && columnas.Length > 0)
                        {
                            // Only the first match is removed; a duplicate row with the same ID
                            // would stay.
                            xmlvariables.Rows.Remove(columnas[0]);
                        }
                        xml.WriteXml(Path.Combine(MainPath, FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog("UpdateNextUpdateOnXML: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets NEXT on the first row matching the ID; a missing ID adds nothing. The file is
        /// rewritten either way, and errors are only logged.
        /// </summary>
        public static void UpdateNextUpdateOnXML(int ID, DateTime? NextUpdate)
        {
            try
            {
                var xml = LoadXMLDataSet();
                if (xml != null && xml.Tables.Count > 0)
                {
                    var xmlvariables = xml.Tables[0];
                    if (xmlvariables != null && xmlvariables.Rows.Count > 0)
                    {
                        var criteria = string.Format("ID='{0}'", ID);
                        var columnas = xmlvariables.Select(criteria);
                        if (columnas != null && columnas.Length > 0)
                        {
                            columnas[0].BeginEdit();
                            // Null clears the schedule, e.g. UpdateNextUpdateOnXML(5, null) makes
                            // variable 5 read back as DateTime.MaxValue.
                            columnas[0]["NEXT"] = NextUpdate?.ToString("s", CultureInfo.InvariantCulture) ?? string.Empty;
                            columnas[0].EndEdit();
                        }
                        xml.WriteXml(Path.Combine(MainPath, FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog("UpdateNextUpdateOnXML: " + ex.Message);
            }
        }

        /// <summary>
        /// Upserts the INFO text: it updates the first matching row or, unlike the NEXT update,
        /// appends a new row with an empty NEXT. Either way the cache table must already hold at
        /// least one row.
        /// </summary>
        public static void UpdateMensajeOnXML(int ID, string Informacion)
        {
            try
            {
                var xml = LoadXMLDataSet();
                if (xml != null && xml.Tables.Count > 0)
                {
                    var xmlvariables = xml.Tables[0];
                    if (xmlvariables != null && xmlvariables.Rows.Count > 0)
                    {
                        var criteria = string.Format("ID='{0}'", ID);
                        var columnas = xmlvariables.Select(criteria);
                        if (columnas != null && columnas.Length > 0)
                        {
                            columnas[0].BeginEdit();
                            columnas[0]["INFO"] = Informacion;
                            columnas[0].EndEdit();
                        }
                        else
                        {
                            var newRow = xmlvariables.NewRow();
                            newRow["ID"] = ID;
                            newRow["INFO"] = Informacion;
                            newRow["NEXT"] = string.Empty;
                            xmlvariables.Rows.Add(newRow);
                        }
                        xml.WriteXml(Path.Combine(MainPath, FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog("UpdateMensajeOnXML: " + ex.Message);
            }
        }
    }
}
