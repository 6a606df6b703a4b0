/*
 * Builds the list of report parameters in two steps over two databases. The first step reads menu
 * options of type 3 or 28 on the Estuder connection and gathers their report ids into one comma
 * list per type. The second step queries the variable-definition table for each type on the system
 * connection, combines the results with UNION, and maps each row with GetEntityObject. Returns
 * null when either step finds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;

namespace DataLayer
{
    public class CLS_Parametros_DAL
    {
        public CLS_Parametros_DAL()
        {
        }

        public List<EntityObjects.CLS_ParametrosInfo> getParametros()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // DESCLG01 of the option is the report id and TIPO01 is its type. The WHERE clause
                // keeps only types 3 and 28.
                sb.AppendLine("SELECT Opcion.DESCLG01 as IdReport, Opcion.TIPO01 as ConsoftElement from [dbNIVMEN00] Menu ");
                sb.AppendLine("left join [dbDBFILE01] Opcion on Menu.id=Opcion.idpadre01 WHERE Opcion.tipo01 in (3,28)");

                DataTable dt = SqlHelper.ExecuteDatatable(sb.ToString(), CONFIG.EstuderConnectionString);

                if (dt != null && dt.Rows.Count > 0)
                {
                    List<EntityObjects.CLS_ParametrosInfo> lista = null;
                    string listReportsId3 = string.Empty;
                    string listReportsId28 = string.Empty;

                    foreach (DataRow dRow in dt.Rows)
                    {
                        // Type 3 rows go to the first list and every other row goes to the second.
                        // For example, rows (3,"10"), (28,"4"), (3,"11") give "10,11" and "4". The
                        // ids are placed unquoted into an IN clause, so they must be numeric text
                        // for the query to parse.
                        if (dRow["ConsoftElement"] != DBNull.Value && dRow["ConsoftElement"].ToString().Equals("3"))
                        {
                            if (string.IsNullOrEmpty(listReportsId3))
                            {
                                listReportsId3 = dRow["IdReport"].ToString().Trim();
                            }
                            else
                            {
                                listReportsId3 = string.Format("{0},{1}", listReportsId3, dRow["IdReport"].ToString().Trim());

                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(listReportsId28))
                            {
                                listReportsId28 = dRow["IdReport"].ToString().Trim();
                            }
                            else
                            {
                                listReportsId28 = string.Format("{0},{1}", listReportsId28, dRow["IdReport"].ToString().Trim());
                            }
                        }
                    }
                    // Each branch tags its rows with a constant ConsoftElement of 3 or 28 so the
                    // mapped objects show which table they came from. UNION also removes rows that
                    // are identical across both.
                    sb = new StringBuilder();
                    if (!string.IsNullOrEmpty(listReportsId3))
                    {
                        sb.AppendFormat("select Id, id_conf as IdReport, Variable as [Name], Descripcion as [Description], Tipo_Dato as [Type], isnull(HELPID,0) as IdHelp, 3 as ConsoftElement from dbconf_variablesx where id_conf in ({0})", listReportsId3);
                    }
                    if (!string.IsNullOrEmpty(listReportsId3) && !string.IsNullOrEmpty(listReportsId28))
                    {
                        // UNION is written only when both lists are non-empty, so a single branch
                        // is never left with a dangling UNION.
                        sb.AppendLine("\n UNION \n");
                    }
                    if (!string.IsNullOrEmpty(listReportsId28))
                    {
                        sb.AppendFormat("select Id, id_conf as IdReport, Variable as [Name], Descripcion as [Description], Tipo_Dato as [Type], isnull(HELPID,0) as IdHelp, 28 as ConsoftElement from dbCONF_VARIABLESDash where id_conf in ({0})", listReportsId28);
                    }

                    // Reached only when every report id came back blank, leaving no query to run.
                    if (string.IsNullOrEmpty(sb.ToString()))
                    {
                        return null;
                    }

                    DataTable _dt = SqlHelper.ExecuteDatatable(sb.ToString(), CONFIG.SystemConnectionString);
                    if (_dt != null && _dt.Rows.Count > 0)
                    {
                        lista = new List<EntityObjects.CLS_ParametrosInfo>();
                        foreach (DataRow drow in _dt.Rows)
                        {
                            lista.Add(GetEntityObject(drow));
                        }
                    }
                    // Stays null when the variable tables return no rows.
                    return lista;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getParametros: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Static mapper shared by the list builder. IdReport is parsed with int.Parse and throws
        /// on non-numeric text. ConsoftElement is stored in MinetraElement.
        /// </summary>
        public static EntityObjects.CLS_ParametrosInfo GetEntityObject(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    EntityObjects.CLS_ParametrosInfo obj = new EntityObjects.CLS_ParametrosInfo();
                    if (Row["Id"] != DBNull.Value)
                    {
                        obj.Id = int.Parse(Row["Id"].ToString());
                    }
                    if (Row["IdReport"] != DBNull.Value)
                    {
                        obj.IdReport = int.Parse(Row["IdReport"].ToString());
                    }
                    if (Row["Name"] != DBNull.Value)
                    {
                        obj.Name = Row["Name"].ToString();
                    }
                    if (Row["Description"] != DBNull.Value)
                    {
                        obj.Description = Row["Description"].ToString();
                    }
                    if (Row["Type"] != DBNull.Value)
                    {
                        obj.Type = Row["Type"].ToString();
                    }
                    if (Row["IdHelp"] != DBNull.Value)
                    {
                        obj.IdHelp = Convert.ToInt32(Row["IdHelp"].ToString());
                    }
                    if (Row["ConsoftElement"] != DBNull.Value)
                    {
                        obj.MinetraElement = Convert.ToInt32(Row["ConsoftElement"].ToString());
                    }

                    return obj;
                }
                else
                {
                    throw new Exception("No se recibio renglon para iniciar objecto");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject: {0}", ex.Message));
            }
        }
    }
}
