/*
 * Looks up help suggestions for a search hint. A row of dbtab_est, chosen by its TAB_ID, names a
 * table, the column to show and an optional extra column. getHelp then reads up to 20 rows of that
 * table whose shown column contains the hint. When nothing matches and an extra column is set, it
 * searches once more on the extra column. Each result is the shown value, followed by a pipe and
 * the extra value when there is one, and null means no configuration or no match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;

namespace DataLayer
{
   public class CLS_Ayuda_DAL
    {
        public CLS_Ayuda_DAL()
        {

        }

        /// <summary>
        /// Obtener un array con los datos para la ayuda ampliada 
        /// </summary>
        /// <param name="id">id de la tabla de ayuda</param>
        /// <param name="indicio">indicio de que se desea buscar</param>
        /// <returns>Array con los datos de la ayuda, 0.. id, 1 valor a mostrar ,2".. datos adicionales</returns>
        public static String[] getHelp(int id, String indicio)
        {
            try
            {
                string strSql = String.Format("select TABNOM as Tabla, Campo1, Campo2 from dbtab_est where TAB_ID={0}", id);
                string tabla = "";
                string campo = "";
                string campo2 = "";
                string result = string.Empty;
                // Single quotes in the hint are doubled because the hint goes inside a quoted LIKE
                // literal, so O'Ne is sent as O''Ne. A null hint becomes empty, which makes the
                // pattern '%%' and matches any non-null value.
                string indicioSql = (indicio ?? string.Empty).Replace("'", "''");
                List<string> listado = null;
                DataTable dtTabAyuda = SqlHelper.ExecuteDatatable(strSql, CONFIG.SystemConnectionString);
                if (dtTabAyuda != null)
                {
                    if (dtTabAyuda.Rows.Count > 0)
                    {
                        tabla = dtTabAyuda.Rows[0]["Tabla"].ToString().Trim();
                        campo = dtTabAyuda.Rows[0]["Campo1"].ToString().Trim();//campo visible
                        // A database NULL arrives as DBNull, not null, so this test passes and
                        // ToString turns it into an empty string, which keeps the single-column
                        // query in use.
                        if (dtTabAyuda.Rows[0]["Campo2"] != null)
                        {
                            campo2 = dtTabAyuda.Rows[0]["Campo2"].ToString().Trim();//campo adicional
                        }
                    }
                }
                // Without both a table and a shown column nothing is queried, and the method falls
                // through to return null.
                if (!String.IsNullOrEmpty(tabla) && !String.IsNullOrEmpty(campo))
                {
                    strSql = string.Empty;
                    if (String.IsNullOrEmpty(campo2))
                    {
                        strSql = String.Format("SELECT TOP 20 {0} FROM {1} WHERE {0} LIKE '%{2}%'", campo, tabla, indicioSql);
                    }
                    else
                    {
                        // For example, campo NOMBRE, campo2 CODIGO, table T and hint ab give
                        // SELECT TOP 20 NOMBRE,CODIGO FROM T WHERE NOMBRE LIKE '%ab%'. A row with
                        // NOMBRE ' X ' and CODIGO 'C1' then becomes X|C1.
                        strSql = String.Format("SELECT TOP 20 {0},{1} FROM {2} WHERE {0} LIKE '%{3}%'", campo,campo2, tabla, indicioSql);
                    }
                    DataTable dtDatos = SqlHelper.ExecuteDatatable(strSql, CONFIG.SystemConnectionString);
                    if (dtDatos != null)
                    {
                        if (dtDatos.Rows.Count > 0)
                        {
                            listado = new List<string>();
                            //byId
                            foreach (DataRow item in dtDatos.Rows)
                            {
                                result = item[campo].ToString().Trim();
                                if (!String.IsNullOrEmpty(campo2))
                                {
                                    result = string.Format("{0}|{1}", result,item[campo2].ToString().Trim());
                                }
                                listado.Add(result);
                            }                                                       
                            return listado.ToArray();
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(campo2))
                            {
                                //intentar con otro filtro en caso de no encontrar 
                                strSql = string.Empty;
                                dtDatos = null;
                                // This search runs only when the first one found no rows and an
                                // extra column exists. It matches the hint against the extra
                                // column but still builds each result in shown|extra order.
                                strSql = String.Format("SELECT TOP 20 {0},{1} FROM {2} WHERE {1} LIKE '%{3}%'", campo, campo2, tabla, indicioSql);
                                dtDatos = SqlHelper.ExecuteDatatable(strSql, CONFIG.SystemConnectionString);
                                if (dtDatos != null)
                                {
                                    if (dtDatos.Rows.Count > 0)
                                    {
                                        listado = new List<string>();
                                        //byId
                                        foreach (DataRow item in dtDatos.Rows)
                                        {
                                            result = item[campo].ToString().Trim();
                                            if (!String.IsNullOrEmpty(campo2))
                                            {
                                                result = string.Format("{0}|{1}", result, item[campo2].ToString().Trim());
                                            }
                                            listado.Add(result);
                                        }
                                        return listado.ToArray();
                                    }
                                }
                            }
                        }
                        
                    }                    

                }


                return null;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose message is the original
                // message prefixed with getHelp:.
                throw new Exception(string.Format("getHelp: {0}", ex.Message));
            }          

        }

        


       

        
    }
}
