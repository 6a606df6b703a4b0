// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): e-mail templates, by name or Id.
// Table dbEMAIL_TEMPLATES of the system database, created on first use: ID, NAME (unique),
// EMAIL_SENDER, DISPLAY_NAME, SUBJECT, BODY.
using System;
using System.Data;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks
{
    public class CLS_EmailTemplate
    {
        private const string Table = "CREATE TABLE IF NOT EXISTS dbEMAIL_TEMPLATES (ID INTEGER PRIMARY KEY AUTOINCREMENT, NAME NVARCHAR(250) COLLATE NOCASE UNIQUE, " +
            "EMAIL_SENDER NVARCHAR(250), DISPLAY_NAME NVARCHAR(250), SUBJECT NVARCHAR(500), BODY NVARCHAR)";

        /// <summary>
        /// La plantilla con ese nombre, o null si no existe.
        /// </summary>
        public CLS_EmailTemplateInfo GetEmailTemplate(string Name)
        {
            return Get("NAME = @key", Name);
        }

        /// <summary>
        /// La plantilla con ese Id, o null si no existe.
        /// </summary>
        public CLS_EmailTemplateInfo GetEmailTemplate(int Id)
        {
            return Get("ID = @key", Id);
        }

        /// <summary>
        /// Agrega la plantilla, o la actualiza si trae Id o ya hay una con su nombre; regresa su Id.
        /// </summary>
        public int Save(CLS_EmailTemplateInfo Template)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Template?.Name))
                    throw new Exception("La plantilla no tiene nombre");
                if (Template.Id <= 0)
                    Template.Id = GetEmailTemplate(Template.Name)?.Id ?? 0;
                var values = new object[] { "@id", Template.Id, "@name", Template.Name, "@sender", Template.EmailSender, "@display", Template.DisplayName,
                    "@subject", Template.Subject, "@body", Template.Body };
                if (Template.Id > 0)
                    Query("UPDATE dbEMAIL_TEMPLATES SET NAME = @name, EMAIL_SENDER = @sender, DISPLAY_NAME = @display, SUBJECT = @subject, BODY = @body WHERE ID = @id", values);
                else
                    Template.Id = Convert.ToInt32(Query("INSERT INTO dbEMAIL_TEMPLATES (NAME, EMAIL_SENDER, DISPLAY_NAME, SUBJECT, BODY) " +
                        "VALUES (@name, @sender, @display, @subject, @body); SELECT last_insert_rowid()", values).Rows[0][0]);
                return Template.Id;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Save: {0}", ex.Message));
            }
        }

        private CLS_EmailTemplateInfo Get(string Where, object Key)
        {
            try
            {
                DataTable table = Query("SELECT ID, NAME, EMAIL_SENDER, DISPLAY_NAME, SUBJECT, BODY FROM dbEMAIL_TEMPLATES WHERE " + Where, "@key", Key);
                if (table.Rows.Count == 0)
                    return null;
                DataRow row = table.Rows[0];
                return new CLS_EmailTemplateInfo()
                {
                    Id = Convert.ToInt32(row["ID"]),
                    Name = row["NAME"].ToString(),
                    EmailSender = row["EMAIL_SENDER"].ToString(),
                    DisplayName = row["DISPLAY_NAME"].ToString(),
                    Subject = row["SUBJECT"].ToString(),
                    Body = row["BODY"].ToString()
                };
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEmailTemplate: {0}", ex.Message));
            }
        }

        private static DataTable Query(string Sql, params object[] NamesAndValues)
        {
            string connectionString = GLOBAL.RequireConfig().SystemConnectionString;
            SqlHelper.ExecuteDatatable(Table, connectionString, new object[0]);
            return SqlHelper.ExecuteDatatable(Sql, connectionString, NamesAndValues);
        }
    }
}
