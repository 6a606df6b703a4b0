/*
 * Defines the storage layout of the user-preferences book and forwards preference reads and writes
 * to CLS_UserPreferences_DAL. GetBookStructure wraps the field list from GetTemplateFields in a
 * CLS_BookStructure stamped with the BookName and TemplateVersion constants. The list has 5 header
 * fields (section 'E') about the user and 25 detail fields (section 'D'). The detail fields hold
 * priority, level, ringtone, vibration, another user, and a send, resend, delay and
 * resend-interval setting for each of email, call, mobile, SMS and WhatsApp. The data methods are
 * thin wrappers over the DAL object created in the constructor. They add no caching or validation
 * of their own, apart from the null check in Save.
 */
using System;
using System.Collections.Generic;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Each instance owns one DAL object that every data method reuses; the layout methods never
    /// touch it.
    /// </summary>
    public class CLS_UserPreferences_BAL
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so all reads and writes from this
        /// instance share it.
        /// </summary>
        CLS_UserPreferences_DAL ConfiguracionDAL;
        /// <summary>
        /// Only stamped onto the template by GetBookStructure. The field list carries no version of
        /// its own, so this string is the only marker of which layout was built.
        /// </summary>
        public const string TemplateVersion = "1.0.1.4";
        /// <summary>
        /// Used both as the book's Name and as the template's Description.
        /// </summary>
        public const string BookName = "TMUserPreferences";

        public string ConnectionString { get; set; }

        public CLS_UserPreferences_BAL()
        {
            ConfiguracionDAL = new CLS_UserPreferences_DAL();
        }

        #region Invoice BookStructure
        /// <summary>
        /// Builds the book description in memory only and saves nothing. AssemblyName goes
        /// unchanged into the CLS_BookStructure constructor together with the fixed type string
        /// "Book", and the book status is set to Activo on every call.
        /// </summary>
        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bookInfo = new CLS_BookInfo();
                bookInfo.Name = BookName;
                bookInfo.Description = "Book para las almacenar las preferencias en las configuraciones del usuario";
                bookInfo.Status = CLS_BookInfo.eStatus.Activo;

                CLS_Template template = new CLS_Template();
                template.Version = TemplateVersion;
                template.Description = BookName;
                // GetTemplateFields rebuilds the list on each call, so every structure returned
                // gets its own field objects.
                template.Fields = GetTemplateFields();

                CLS_BookStructure bookStructure = new CLS_BookStructure(AssemblyName, bookInfo, "Book", template);

                return bookStructure;
            }
            catch (Exception ex)
            { throw new Exception(string.Format("GetBookStructure: {0}", ex.Message)); }
        }

        /// <summary>
        /// Returns a new collection on each call. Every field uses Coord_X 5 and Width 112, and
        /// TabIndex rises by 4 per field, from 4 for User to 120 for ResendIntervalWhatsapp, across
        /// 30 fields. Header rows sit 21 apart on Y, starting at 26. Detail rows sit 20 apart, from
        /// 126 to 446 and again from 486 to 626. Only TEXTO fields set Length; NUMERO fields leave
        /// it unset.
        /// </summary>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            CLS_Template_Field_Collection fieldCollection = new CLS_Template_Field_Collection();
            CLS_Template_Fields fieldInfo = new CLS_Template_Fields();

            #region Encabezado

            // Nombre de usuario
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("E"),
                FieldType = "TEXTO",
                FieldName = "User",
                Description = "Usuario",
                Coord_X = 5,
                Coord_Y = 26,
                Width = 112,
                TabIndex = 4,
                Length = 20,
                ActualizaChecka = true
            };
            // Each field is a new object, so reusing the fieldInfo variable for the next one does
            // not alter entries already in the collection.
            fieldCollection.Add(fieldInfo);

            // Order
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("E"),
                FieldType = "TEXTO",
                FieldName = "Ordenamiento",
                Description = "JSON del ordenamiento",
                Coord_X = 5,
                Coord_Y = 47,
                Width = 112,
                TabIndex = 8,
                Length = 1000,
                ActualizaChecka = true
            };
            // Ordenamiento holds up to 1000 characters of text; its description marks it as the
            // JSON of the ordering.
            fieldCollection.Add(fieldInfo);

            // Cadena de etiquetas favoritas
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("E"),
                FieldType = "TEXTO",
                FieldName = "Favoritos",
                Description = "Lista de Favoritos",
                Coord_X = 5,
                Coord_Y = 68,
                Width = 112,
                TabIndex = 12,
                Length = 8000,
                ActualizaChecka = true
            };
            // Favoritos has the largest Length, 8000 characters, for the favourites string.
            fieldCollection.Add(fieldInfo);

            // Número Telefónico
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("E"),
                FieldType = "TEXTO",
                FieldName = "TelfNumber",
                Description = "Número telefónico del usuario.",
                Coord_X = 5,
                Coord_Y = 89,
                Width = 112,
                TabIndex = 16,
                Length = 20,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);

            // Segundo Número Telefónico
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("E"),
                FieldType = "TEXTO",
                FieldName = "SecondNumber",
                Description = "Segundo Número telefónico.",
                Coord_X = 5,
                Coord_Y = 110,
                Width = 112,
                TabIndex = 20,
                Length = 20,
                ActualizaChecka = true
            };
            // Both phone fields take 20 characters, the same Length as User, and close the header
            // at Y 110 and TabIndex 20.
            fieldCollection.Add(fieldInfo);
            #endregion

            #region Detalle
            // Prioridad
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "Prioridad",
                Description = "Prioridad de la notificación",
                Coord_X = 5,
                Coord_Y = 126,
                Width = 112,
                TabIndex = 24,
                ActualizaChecka = true
            };
            // The detail section starts here at Y 126 and TabIndex 24. Prioridad and the following
            // numeric fields carry no range limits in these definitions.
            fieldCollection.Add(fieldInfo);

            // Nivel
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "Nivel",
                Description = "Nivel de la notificación",
                Coord_X = 5,
                Coord_Y = 146,
                Width = 112,
                TabIndex = 28,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);

            // Ringtone
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "Ringtone",
                Description = "Tono de la llamada",
                Coord_X = 5,
                Coord_Y = 166,
                Width = 112,
                TabIndex = 32,
                ActualizaChecka = true
            };
            // Ringtone and Vibration are stored as numbers; what each value selects is left to the
            // code that reads them.
            fieldCollection.Add(fieldInfo);

            // Vibration
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "Vibration",
                Description = "Vibración de la llamada",
                Coord_X = 5,
                Coord_Y = 186,
                Width = 112,
                TabIndex = 36,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);

            // Otro Usuario que recibe los mensajes del que está configurando
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "TEXTO",
                FieldName = "OtherUser",
                Description = "Otro Usuario",
                Coord_X = 5,
                Coord_Y = 206,
                Width = 112,
                TabIndex = 40,
                Length = 50,
                ActualizaChecka = true
            };
            // OtherUser is the only TEXTO field in the detail section, limited to 50 characters.
            fieldCollection.Add(fieldInfo);

            // Email
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "Email",
                Description = "Enviar por email",
                Coord_X = 5,
                Coord_Y = 226,
                Width = 112,
                TabIndex = 44,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);

            // ResendEmail
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "ResendEmail",
                Description = "Reenviar email",
                Coord_X = 5,
                Coord_Y = 246,
                Width = 112,
                TabIndex = 48,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);

            // DelayEmail
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "DelayEmail",
                Description = "Tiempo de espera para enviar email",
                Coord_X = 5,
                Coord_Y = 266,
                Width = 112,
                TabIndex = 52,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);

            // ResendIntervalEmail
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "ResendIntervalEmail",
                Description = "Intervalo de reenvio de email",
                Coord_X = 5,
                Coord_Y = 286,
                Width = 112,
                TabIndex = 56,
                ActualizaChecka = true
            };
            // Each channel uses four numeric fields in the same order: send, resend, delay and
            // resend interval. The email set spans TabIndex 44 to 56.
            fieldCollection.Add(fieldInfo);

            // Call
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "Call",
                Description = "Hacer llamada",
                Coord_X = 5,
                Coord_Y = 306,
                Width = 112,
                TabIndex = 60,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);

            // ResendCall
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "ResendCall",
                Description = "Rehacer llamada",
                Coord_X = 5,
                Coord_Y = 326,
                Width = 112,
                TabIndex = 64,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);

            // DelayCall
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "DelayCall",
                Description = " Tiempo de espera para llamar",
                Coord_X = 5,
                Coord_Y = 346,
                Width = 112,
                TabIndex = 68,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);

            // ResendIntervalCall
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "ResendIntervalCall",
                Description = "Intervalo para rehacer llamada",
                Coord_X = 5,
                Coord_Y = 366,
                Width = 112,
                TabIndex = 72,
                ActualizaChecka = true
            };
            // The call set follows the same four-field order at TabIndex 60 to 72.
            fieldCollection.Add(fieldInfo);

            // Mobile
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "Movil",
                Description = "Enviar notificaciones",
                Coord_X = 5,
                Coord_Y = 386,
                Width = 112,
                TabIndex = 76,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);
            
            // ResendMovil
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "ResendMovil",
                Description = "Reenviar notificaciones",
                Coord_X = 5,
                Coord_Y = 406,
                Width = 112,
                TabIndex = 80,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);
            
            // DelayMovil
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "DelayMovil",
                Description = "Tiempo de espera de envio notificaciones",
                Coord_X = 5,
                Coord_Y = 426,
                Width = 112,
                TabIndex = 84,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);
            
            // ResendIntervalMovil
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "ResendIntervalMovil",
                Description = "Intervalo para reenvio de notificacion",
                Coord_X = 5,
                Coord_Y = 446,
                Width = 112,
                TabIndex = 88,
                ActualizaChecka = true
            };
            // The mobile set uses FieldName Movil for its send flag and ends here at Y 446 and
            // TabIndex 88.
            fieldCollection.Add(fieldInfo);

            // SMS
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "SMS",
                Description = "Enviar por SMS",
                Coord_X = 5,
                Coord_Y = 486,
                Width = 112,
                TabIndex = 92,
                ActualizaChecka = true
            };
            // The SMS set starts at Y 486 and continues in 20-unit steps to 546, at TabIndex 92 to
            // 104.
            fieldCollection.Add(fieldInfo);
            
            // ResendSMS
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "ResendSMS",
                Description = "Reenviar SMS",
                Coord_X = 5,
                Coord_Y = 506,
                Width = 112,
                TabIndex = 96,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);
            
            // DelaySMS
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "DeleySMS",
                Description = "Tiempo de espera para envio de SMS",
                Coord_X = 5,
                Coord_Y = 526,
                Width = 112,
                TabIndex = 100,
                ActualizaChecka = true
            };
            // This field's FieldName is "DeleySMS", and code that reads it by name must use that
            // exact string.
            fieldCollection.Add(fieldInfo);
            
            // ResendIntervalSMS
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "ResendIntervalSMS",
                Description = "Intervalo de tiempo para el reenvio de SMS",
                Coord_X = 5,
                Coord_Y = 546,
                Width = 112,
                TabIndex = 104,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);

            // Whatsapp
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "Whatsapp",
                Description = "Enviar por Whatsapp",
                Coord_X = 5,
                Coord_Y = 566,
                Width = 112,
                TabIndex = 108,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);
            
            // ResendWhatsapp
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "ResendWhatsapp",
                Description = "Reenviar Whatsapp",
                Coord_X = 5,
                Coord_Y = 586,
                Width = 112,
                TabIndex = 112,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);
            
            // DelayWhatsapp
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "DelayWhatsapp",
                Description = "Tiempo de espera para envio por WhatsApp",
                Coord_X = 5,
                Coord_Y = 606,
                Width = 112,
                TabIndex = 116,
                ActualizaChecka = true
            };
            fieldCollection.Add(fieldInfo);
            
            // ResendIntervalWhatsapp
            fieldInfo = new CLS_Template_Fields()
            {
                SectionType = char.Parse("D"),
                FieldType = "NUMERO",
                FieldName = "ResendIntervalWhatsapp",
                Description = "Intervalo de reenvio por whatsapp",
                Coord_X = 5,
                Coord_Y = 626,
                Width = 112,
                TabIndex = 120,
                ActualizaChecka = true
            };
            // The WhatsApp set is the last one, closing the layout at Y 626 and TabIndex 120.
            fieldCollection.Add(fieldInfo); 
            #endregion

            return fieldCollection;
        }

        #endregion

        /// <summary>
        /// Chooses insert or update by Id. Id 0 inserts and returns Insert's result; any other Id,
        /// negative included, goes to Update and returns Update's result. A null argument throws
        /// inside the try, so the caller sees "Save: No recibí el parámetro correcto..." after
        /// wrapping. Like the other wrappers, only the message survives the rethrow.
        /// </summary>
        public int Save(CLS_UserPreferencesInfo UsuarioInfo)
        {
            try
            {
                if (UsuarioInfo != null)
                {
                    if (UsuarioInfo.Id == 0)
                    {
                        int Id = ConfiguracionDAL.Insert(UsuarioInfo);
                        return Id;
                    }
                    else
                    {
                        return ConfiguracionDAL.Update(UsuarioInfo);
                    }
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
            { throw new Exception(string.Format("Save: {0}", ex.Message)); }
        }

        /// <summary>
        /// Passes the name unchanged to the DAL and returns its result as is, including null.
        /// </summary>
        public CLS_UserPreferencesInfo GetEntityObjectByName(string NameUser)
        {
            try
            {
                return ConfiguracionDAL.GetEntityObjectByName(NameUser);
            }
            catch (Exception ex)
            { throw new Exception(string.Format("GetEntityObjectByName: {0}", ex.Message)); }
        }

        /// <summary>
        /// Returns the DAL's list of preference records without filtering or copying it here.
        /// </summary>
        public List<CLS_UserPreferencesInfo> GetEntityObjects()
        {
            try
            {
                return ConfiguracionDAL.GetEntityObjects();
            }
            catch (Exception ex)
            { throw new Exception(string.Format("GetEntityObjectByName: {0}", ex.Message)); }
        }

        /// <summary>
        /// Fetches one detail record for a user at a given priority and level, using the
        /// three-argument DAL overload.
        /// </summary>
        public CLS_UserPreferencesDETInfo GetEntityObjectPrioridadAndLevel(string user, int priority, int level)
        {
            try
            {
                return ConfiguracionDAL.GetEntityObjectDetail(user, priority, level);
            }
            catch (Exception ex)
            { throw new Exception(string.Format("GetEntityObject: {0}", ex.Message)); }
        }

        /// <summary>
        /// Uses the one-argument DAL overload keyed only by Iniciales, so it cannot choose among
        /// priorities or levels; which detail record comes back is decided in the DAL.
        /// </summary>
        public CLS_UserPreferencesDETInfo GetEntityObjectDetail(string Iniciales)
        {
            try
            {
                return ConfiguracionDAL.GetEntityObjectDetail(Iniciales);
            }
            catch (Exception ex)
            { throw new Exception(string.Format("GetEntityObjectDet: {0}", ex.Message)); }
        }
    }
}
