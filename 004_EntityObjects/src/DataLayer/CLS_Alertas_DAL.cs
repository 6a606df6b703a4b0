/*
 * Reads the rules a mobile-app user sees and the data tied to them. The constructor resolves the
 * rules book's header table once through CLS_MAESTRA and keeps it. Each public method checks that
 * name, looks up any escalation or notification book names on its own call, and runs parameterized
 * SQL through SqlHelper on the system connection. GetAlertas turns each row into an entity with
 * GetEntityObject and fills its conditions from the TellMeCore alert DAL. Every method rethrows
 * failures as a plain Exception whose message starts with the method name, so nested failures give
 * chained prefixes.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using EntityObjects;

namespace DataLayer
{
    /// <summary>
    /// Reglas (book TMAlertas) que ve un usuario de la aplicacion movil: las suyas y las de otros
    /// usuarios en cuya escalacion (book TMRuleEscalation) participa. Los nombres de las tablas se
    /// obtienen del catalogo de books.
    /// </summary>
    public class CLS_Alertas_DAL
    {
        #region Attributes & Properties
        public const string BookName = "TMAlertas";
        public const string EscalationBookName = "TMRuleEscalation";
        private CLS_MAESTRA MaestraDAL;
        /// <summary>
        /// This is set in the constructor and may be empty when the catalog has no entry. The
        /// constructor does not fail in that case; each method tests the name before building SQL.
        /// </summary>
        private string HeaderTableName;
        #endregion

        #region Constructors
        public CLS_Alertas_DAL()
        {
            this.MaestraDAL = new CLS_MAESTRA();
            this.HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Reglas del usuario y reglas ajenas en cuya escalacion participa (con el Active de esa
        /// escalacion), cada una con sus condiciones. Regresa null cuando no hay ninguna.
        /// </summary>
        public List<CLS_AlertasInfo> GetAlertas(string user)
        {
            try
            {
                // Unlike HeaderTableName, the escalation names are looked up on every call. The
                // header holds one escalation per rule (IdRegla), and the detail holds its
                // participants (User), joined on NUM_DOC.
                string escalationBookName = MaestraDAL.GetHeaderTableName(EscalationBookName);
                string escalationDetailBookName = MaestraDAL.GetDetailTableName(EscalationBookName);
                if (string.IsNullOrEmpty(HeaderTableName))
                {
                    throw new Exception("No se encontro el book de reglas");
                }
                if (string.IsNullOrEmpty(escalationBookName) || string.IsNullOrEmpty(escalationDetailBookName))
                {
                    throw new Exception("No se encontro el book de escalaciones");
                }

                StringBuilder sb = new StringBuilder();
                // The first branch returns the rules the user owns, with the rule's own Active.
                // Rows whose NUM_DOC is not positive are excluded, which matches the logical
                // deletion by negating NUM_DOC used elsewhere in these layers.
                sb.AppendFormat("SELECT a.NUM_DOC, a.[Name], a.[Description], a.Nivel, a.[Status], a.[User], a.IdVariable, isnull(a.Active,0) as Active FROM {0} as a ", HeaderTableName);
                sb.Append("WHERE a.NUM_DOC > 0 AND UPPER(a.[User]) = UPPER(@User) ");
                // UNION, not UNION ALL, drops rows that are identical in all eight columns. A rule
                // reached through two escalations with the same Activo therefore appears once, but
                // it appears twice if the Activo values differ.
                sb.AppendLine("\n UNION \n");
                sb.AppendFormat("SELECT a.NUM_DOC, a.[Name], a.[Description], a.Nivel, a.[Status], a.[User], a.IdVariable, isnull(e.Activo,0) as Active FROM {0} as a ", HeaderTableName);
                sb.AppendFormat("inner join {0} as e on e.IdRegla = a.NUM_DOC AND e.NUM_DOC > 0 ", escalationBookName);
                sb.AppendFormat("inner join {0} as d on d.NUM_DOC = e.NUM_DOC ", escalationDetailBookName);
                // The participant match ignores case. The isnull/<> test excludes the user's own
                // rules, which the first branch already returns, and lets rules with no owner
                // through.
                sb.Append("WHERE a.NUM_DOC > 0 AND UPPER(d.[User]) = UPPER(@User) AND UPPER(isnull(a.[User],'')) <> UPPER(@User) ");
                // After a UNION, ORDER BY applies to the combined result, and NUM_DOC resolves to
                // the output column of that name.
                sb.AppendLine("ORDER BY NUM_DOC");

                // Surrounding spaces are trimmed from the user, and null is sent as an empty
                // string. The column side is not trimmed, so stored values with padding spaces
                // don't match.
                DataTable dt = SqlHelper.ExecuteDatatable(sb.ToString(), CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@User", (user ?? string.Empty).Trim() } });

                // This stays null when the query returns no rows, so callers get null rather than
                // an empty list.
                List<CLS_AlertasInfo> lista = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    // One alert DAL serves every row, but GetEntityObjectDetail runs once per
                    // rule, so the number of queries grows with the number of rules.
                    TellMeCore.DataLayer.CLS_Alerta_DAL alertaDAL = new TellMeCore.DataLayer.CLS_Alerta_DAL();
                    lista = new List<CLS_AlertasInfo>();
                    foreach (DataRow drow in dt.Rows)
                    {
                        CLS_AlertasInfo alerta = GetEntityObject(drow);
                        alerta.Condiciones = alertaDAL.GetEntityObjectDetail(alerta.Id);
                        lista.Add(alerta);
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                // Only the message is kept; the inner exception and its stack trace are not
                // attached. Callers see chained text such as "GetAlertas: GetEntityObject: ...".
                throw new Exception(string.Format("GetAlertas: {0}", ex.Message));
            }
        }

        /// <summary>
        /// La regla con sus notificaciones vigentes (un renglon por notificacion).
        /// </summary>
        public DataTable GetAlertasWithNotification(string idAlerta)
        {
            try
            {
                // The notifications book is resolved on each call from its literal name; only the
                // rules header name is cached.
                string notifyBookName = MaestraDAL.GetHeaderTableName("TMNotificaciones");
                if (string.IsNullOrEmpty(HeaderTableName) || string.IsNullOrEmpty(notifyBookName))
                {
                    throw new Exception("No se encontro el book de reglas o de notificaciones");
                }

                StringBuilder sb = new StringBuilder();
                sb.AppendLine("SELECT a.NUM_DOC as IdAlerta, a.[Name], a.[Status], a.Nivel, a.[User], n.NUM_DOC as IdNotificacion, n.Titulo, n.Leido, n.IdBitacora, n.FHA_ALTA ");
                sb.AppendFormat("FROM {0} as a inner join {1} as n on n.IdAlerta = a.NUM_DOC ", HeaderTableName, notifyBookName);
                // Only live notifications are returned: NUM_DOC positive, and Descartado and
                // Archivado both zero or NULL. A rule with none gives an empty table, not an
                // error.
                sb.Append("WHERE a.NUM_DOC = @IdAlerta AND n.NUM_DOC > 0 AND isnull(n.Descartado,0) = 0 AND isnull(n.Archivado,0) = 0 ORDER BY n.NUM_DOC");

                // A null id fails at Trim and a non-numeric one such as "12a" fails at int.Parse;
                // the catch below reports both. " 12 " becomes 12.
                return SqlHelper.ExecuteDatatable(sb.ToString(), CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@IdAlerta", int.Parse(idAlerta.Trim()) } });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetAlertasWithNotification: {0}", ex.Message));
            }
        }

        /// <summary>
        /// 0 cuando la regla es del usuario (la edita el); si es de otro usuario, el Id de la
        /// escalacion de la regla en la que participa (se modifica esa escalacion).
        /// </summary>
        public int OwnRule(int idRegla, string user)
        {
            try
            {
                if (string.IsNullOrEmpty(HeaderTableName))
                {
                    throw new Exception("No se encontro el book de reglas");
                }

                // The owner is read directly by id. A missing rule is an error, not a 0 result.
                DataTable dt = SqlHelper.ExecuteDatatable(string.Format("SELECT [User] FROM {0} WHERE NUM_DOC = @IdRegla", HeaderTableName), CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@IdRegla", idRegla } });
                if (dt == null || dt.Rows.Count == 0)
                {
                    throw new Exception(string.Format("No existe la regla {0}", idRegla));
                }
                // Both sides are trimmed and compared without case, so " ADMIN " equals "admin". A
                // NULL owner reads as an empty string and so matches only an empty user.
                if (string.Equals(dt.Rows[0]["User"].ToString().Trim(), (user ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return 0;
                }

                // Only rules the user doesn't own reach this point, so the escalation books are
                // needed only on this path.
                string escalationBookName = MaestraDAL.GetHeaderTableName(EscalationBookName);
                string escalationDetailBookName = MaestraDAL.GetDetailTableName(EscalationBookName);
                if (string.IsNullOrEmpty(escalationBookName) || string.IsNullOrEmpty(escalationDetailBookName))
                {
                    throw new Exception("No se encontro el book de escalaciones");
                }

                StringBuilder sb = new StringBuilder();
                // When the user takes part in several escalations of the same rule, TOP 1 with
                // this ORDER BY picks the lowest escalation NUM_DOC.
                sb.AppendFormat("SELECT TOP 1 e.NUM_DOC FROM {0} as e inner join {1} as d on d.NUM_DOC = e.NUM_DOC ", escalationBookName, escalationDetailBookName);
                sb.Append("WHERE e.NUM_DOC > 0 AND e.IdRegla = @IdRegla AND UPPER(d.[User]) = UPPER(@User) ORDER BY e.NUM_DOC");
                object escalacion = SqlHelper.ExecuteScalar(sb.ToString(), CONFIG.SystemConnectionString,
                    new Dictionary<string, object> { { "@IdRegla", idRegla }, { "@User", (user ?? string.Empty).Trim() } });
                // Both null and DBNull are treated as "no escalation", so either form of an empty
                // result gives the error below.
                if (escalacion == null || escalacion == DBNull.Value)
                {
                    throw new Exception(string.Format("La regla {0} no es del usuario {1} ni participa en su escalacion", idRegla, user));
                }
                return Convert.ToInt32(escalacion);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("OwnRule: {0}", ex.Message));
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This maps one row of the GetAlertas query by the column aliases used there. Renaming an
        /// alias in the SQL makes the lookup here fail with a missing-column error.
        /// </summary>
        private CLS_AlertasInfo GetEntityObject(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    CLS_AlertasInfo obj = new CLS_AlertasInfo();
                    if (Row["NUM_DOC"] != DBNull.Value)
                    {
                        obj.Id = Convert.ToInt32(Row["NUM_DOC"]);
                    }
                    if (Row["Name"] != DBNull.Value)
                    {
                        obj.Name = Row["Name"].ToString();
                    }
                    if (Row["Description"] != DBNull.Value)
                    {
                        obj.Description = Row["Description"].ToString();
                    }
                    if (Row["Nivel"] != DBNull.Value)
                    {
                        obj.Nivel = Convert.ToInt32(Row["Nivel"]);
                    }
                    if (Row["Status"] != DBNull.Value)
                    {
                        obj.Status = Convert.ToInt32(Row["Status"]);
                    }
                    if (Row["User"] != DBNull.Value)
                    {
                        obj.User = Row["User"].ToString();
                    }
                    if (Row["IdVariable"] != DBNull.Value)
                    {
                        obj.IdVariable = Convert.ToInt32(Row["IdVariable"]);
                    }
                    if (Row["Active"] != DBNull.Value)
                    {
                        // Any nonzero Active, such as 2 or -1, becomes 1, so callers see only 0 or
                        // 1. Both query branches already turn NULL into 0 with isnull.
                        obj.Active = Convert.ToInt32(Row["Active"]) != 0 ? 1 : 0;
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
        #endregion
    }
}
