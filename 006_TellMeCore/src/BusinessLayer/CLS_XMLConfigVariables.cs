/*
 * Keeps an XML file in the application's base directory that maps each monitored variable's Id to
 * its next scheduled update and a free-text message. CreateXmlVariables rebuilds the file from the
 * variables returned by the database layer. LoadXMLDataSet reads it, regenerating it when it is
 * missing or unreadable, and LoadXmlVariables turns its rows into typed tuples. Every add, delete
 * and update method reloads the whole file, changes one row in memory and writes the full data set
 * back, so the file on disk is the only state they share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Globalization;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    public class CLS_XMLConfigVariables
    {
        /// <summary>
        /// Nombre del archivo que contendra la informacion de todas las variables que se monitorean
        /// </summary>
        private const string FileName = "TMData.xml";

        /// <summary>
        /// Directorio donde se almacenara el archivo
        /// </summary>
        static readonly string MainPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Genera el archivo XML que asocia una variable con su siguiente actualizacion
        /// </summary>
        public static void CreateXmlVariables()
        {
            try
            {
                // The variable list comes from the system database, so the file is always rebuilt
                // from the current registered variables, not merged with the old file.
                CLS_Variable_BAL varBAL = new CLS_Variable_BAL() { ConnectionString = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString };
                List<CLS_VariableInfo> Variables = varBAL.GetEntityObjects();
                var dataSet = new DataSet("TellMe");
                var dataTable = new DataTable("Variables");
                // The table is named Variables inside a data set named TellMe; these names become
                // the XML element names that the load methods read back.
                dataTable.Columns.Add("ID", typeof(Int16));
                dataTable.Columns.Add("NEXT", typeof(string));
                dataTable.Columns.Add("INFO", typeof(string));

                // With no variables the table stays empty but is still written, so the file exists
                // even when nothing is monitored.
                if (Variables != null && Variables.Count > 0)
                {
                    foreach (CLS_VariableInfo var in Variables)
                    {
                        var row = dataTable.NewRow();
                        row["ID"] = var.Id;
                        // Immediate and on-request variables have no schedule, so NEXT is left
                        // empty for them, and also when getNextUpdateVariable returns null.
                        // Otherwise the date is stored in the sortable "s" pattern
                        // (yyyy-MM-ddTHH:mm:ss) with invariant culture, the same pattern
                        // LoadXmlVariables parses back.
                        row["NEXT"] = var.Frecuency != TellMeCore.EntityObjects.CLS_VariableInfo.Frecuencia.Inmediata && var.Frecuency != TellMeCore.EntityObjects.CLS_VariableInfo.Frecuencia.PorSolicitud ? CLS_Variable_BAL.getNextUpdateVariable(var)?.ToString("s", CultureInfo.InvariantCulture) ?? string.Empty
                                                  : string.Empty;
                        row["INFO"] = string.Empty;
                        dataTable.Rows.Add(row);
                    }
                }

                dataSet.Tables.Add(dataTable);
                // The old file is removed before the new data set is written, so the result
                // reflects only the rows built above.
                if (File.Exists(Path.Combine(MainPath, FileName)))
                {
                    File.Delete(Path.Combine(MainPath, FileName));
                }
                dataSet.WriteXml(Path.Combine(MainPath, FileName));
            }
            catch (Exception ex)
            {
                // The original exception is replaced by a plain Exception whose message is
                // prefixed with the method name, so callers lose the original type and stack
                // trace.
                throw new Exception(String.Format("CreateXmlVariables: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Carga el archivo que contiene el listado de las variables y la siguiente actualizacion asociada
        /// </summary>
        /// <returns></returns>
        public static DataSet LoadXMLDataSet()
        {
            try
            {
                DataSet dataSet = new DataSet();
                // A first run, or a deleted file, triggers a full rebuild from the database before
                // any read is attempted.
                if (!File.Exists(Path.Combine(MainPath, FileName)))
                {
                    CreateXmlVariables();
                }

                // A read failure is recorded instead of thrown so the method can regenerate the
                // file once and retry.
                bool IsError = false;
                // intenta carga el archivo XML, si no esta disponible lo genera
                try
                {
                    dataSet.ReadXml(Path.Combine(MainPath, FileName));
                }
                catch (Exception)
                {
                    IsError = true;
                }

                // The file is also regenerated when it reads without error but yields no tables.
                // The second ReadXml is not guarded, so a failure there reaches the outer catch
                // and is rethrown with the method prefix.
                if (IsError || dataSet == null || dataSet.Tables.Count < 1)
                {
                    CreateXmlVariables();
                    dataSet.ReadXml(Path.Combine(MainPath, FileName));
                }

                return dataSet;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("LoadXMLDataSet: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Obtiene las variables y su informacion del XML
        /// </summary>
        /// <returns></returns>
        public static List<Tuple<Int16, DateTime, string>> LoadXmlVariables()
        {
            try
            {
                // Null is returned, not an empty list, when the data set has no tables or the
                // first table has no rows; callers must check for null.
                List<Tuple<Int16, DateTime, string>> result = null;
                var dataSet = LoadXMLDataSet();

                if (dataSet != null && dataSet.Tables.Count > 0)
                {
                    var dataTable = dataSet.Tables[0];

                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        result = new List<Tuple<Int16, DateTime, string>>();
                        Tuple<Int16, DateTime, string> item;
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // The file is written without a schema, so values read back are text
                            // and need converting. Convert.ToInt16 throws OverflowException for an
                            // Id above 32767, which aborts the whole load.
                            var id = Convert.ToInt16(row["ID"]);
                            // A missing element (DBNull) and a blank or whitespace value are both
                            // treated as "no next update".
                            string strNext = (row["NEXT"] != DBNull.Value && !String.IsNullOrWhiteSpace(row["NEXT"].ToString())) ? row["NEXT"].ToString() : string.Empty;
                            // An empty NEXT becomes DateTime.MaxValue, so unscheduled variables
                            // sort last and never come due by time comparison; any other text must
                            // match the "s" pattern exactly or ParseExact throws.
                            var next = string.IsNullOrEmpty(strNext) ? DateTime.MaxValue : DateTime.ParseExact(strNext, "s", CultureInfo.InvariantCulture);
                            var info = row["INFO"].ToString();
                            item = new Tuple<Int16, DateTime, string>(id, next, info);
                            result.Add(item);
                            item = null;
                        }
                        return result;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("LoadXmlVariables: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Agrega la variable junto con su siguiente actualizacion si no existe en el archivo XML
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="NextUpdate"></param>
        public static void AddVariableToXML(int ID, DateTime? NextUpdate)
        {
            try
            {
                // Each call reloads the file from disk, which may first regenerate it from the
                // database through LoadXMLDataSet.
                DataSet dataSet = LoadXMLDataSet();

                if (dataSet != null && dataSet.Tables.Count > 0)
                {
                    var dataTable = dataSet.Tables[0];

                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // The Id is compared as quoted text, which matches the text values
                        // produced by reading the schemaless file.
                        var row = dataTable.Select(string.Format("ID='{0}'", ID));
                        // An existing row is left unchanged, so calling this twice with the same
                        // Id keeps the first NextUpdate.
                        if (row == null || row.Length == 0)
                        {
                            var newRow = dataTable.NewRow();
                            newRow["ID"] = ID;
                            // A null NextUpdate is stored as empty text, which LoadXmlVariables
                            // reads back as DateTime.MaxValue.
                            newRow["NEXT"] = NextUpdate?.ToString("s", CultureInfo.InvariantCulture) ?? string.Empty;
                            newRow["INFO"] = string.Empty;
                            dataTable.Rows.Add(newRow);
                            dataSet.WriteXml(Path.Combine(MainPath, FileName));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are written to the log and not rethrown, so callers cannot tell whether
                // the row was added.
                CLS_Utils.WriteOnLog("UpdateNextUpdateOnXML: " + ex.Message);
            }
        }

        /// <summary>
        /// Elimina la variable del archivo XML si existe 
        /// </summary>
        /// <param name="ID"></param>
        public static void DeteleVariableToXML(int ID)
        {
            try
            {
                DataSet dataSet = LoadXMLDataSet();

                if (dataSet != null && dataSet.Tables.Count > 0)
                {
                    var dataTable = dataSet.Tables[0];

                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // The filter here compares the Id without quotes.
                        var rows = dataTable.Select(string.Format("ID={0}", ID));
                        if (rows != null && rows.Length > 0)
                        {
                            // Only the first matching row is removed.
                            dataTable.Rows.Remove(rows[0]);
                        }
                        // The file is rewritten even when no row matched.
                        dataSet.WriteXml(Path.Combine(MainPath, FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog("UpdateNextUpdateOnXML: " + ex.Message);
            }
        }
        /// <summary>
        /// Modifica la siguiente fecha/hora de actualizacion en el archivo XML de la variable especificada
        /// </summary>
        /// <param name="ID">Id de la variable</param>
        /// <param name="NextUpdate">Fecha/Hora de la siguiente actualizacion</param>
        public static void UpdateNextUpdateOnXML(int ID, DateTime? NextUpdate)
        {
            try
            {
                DataSet dataSet = LoadXMLDataSet();

                if (dataSet != null && dataSet.Tables.Count > 0)
                {
                    var dataTable = dataSet.Tables[0];

                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // Quoting the Id makes the filter a text comparison against the values
                        // read from the file; for example, Id 7 builds ID='7'.
                        string filter = string.Format("ID='{0}'", ID);
                        var row = dataTable.Select(filter);
                        if (row != null && row.Length > 0)
                        {
                            row[0].BeginEdit();
                            // BeginEdit/EndEdit wrap the change as a single row edit; null again
                            // becomes empty text, meaning unscheduled.
                            row[0]["NEXT"] = NextUpdate?.ToString("s", CultureInfo.InvariantCulture) ?? string.Empty;
                            row[0].EndEdit();
                        }
                        // The whole data set is written back even when no row matched the Id.
                        dataSet.WriteXml(Path.Combine(MainPath, FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                CLS_Utils.WriteOnLog("UpdateNextUpdateOnXML: " + ex.Message);
            }
        }

        /// <summary>
        /// Modifica el mensaje de la siguiente fecha/hora de actualizacion en el archivo XML de la variable especificada
        /// </summary>
        /// <param name="ID">Id de la variable</param>
        /// <param name="Informacion">Mensaje a adjuntar</param>
        public static void UpdateMensajeOnXML(int ID, string Informacion)
        {
            try
            {
                DataSet dataSet = LoadXMLDataSet();

                if (dataSet != null && dataSet.Tables.Count > 0)
                {
                    var dataTable = dataSet.Tables[0];

                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        string filter = string.Format("ID='{0}'", ID);
                        // Unlike UpdateNextUpdateOnXML, a missing Id here inserts a new row.
                        var row = dataTable.Select(filter);
                        if (row != null && row.Length > 0)
                        {
                            row[0].BeginEdit();
                            row[0]["INFO"] = Informacion;
                            row[0].EndEdit();
                        }
                        else
                        {
                            // The inserted row has an empty NEXT, so LoadXmlVariables reports
                            // DateTime.MaxValue for it until a next update is set.
                            var newRow = dataTable.NewRow();
                            newRow["ID"] = ID;
                            newRow["INFO"] = Informacion;
                            newRow["NEXT"] = string.Empty;
                            dataTable.Rows.Add(newRow);
                        }
                        dataSet.WriteXml(Path.Combine(MainPath, FileName));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, matching the other row-level edit methods.
                CLS_Utils.WriteOnLog("UpdateMensajeOnXML: " + ex.Message);
            }
        }
    }
}
