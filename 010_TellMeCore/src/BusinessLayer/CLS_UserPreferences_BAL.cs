/*
 * Describes the user-preferences book and reads and writes its records. GetBookStructure packages
 * a fixed book description, the TemplateVersion constant and the field list from GetTemplateFields
 * into a CLS_BookStructure named by BookName. The remaining methods pass reads and writes to a
 * CLS_UserPreferences_DAL created in the constructor. Save chooses insert or update from the
 * record's Id, and every method rewraps any failure in an Exception whose message starts with a
 * label. Each instance holds its own DAL reference, so a new BAL gets a new DAL.
 */
using System;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System.Collections.Generic;
using TellMeCore.EntityObjects;
using TellMeCore.DataLayer;

namespace TellMeCore.BusinessLayer
{
    public class CLS_UserPreferences_BAL
    {
        #region Interfaz Book
        /// <summary>
        /// Both constants feed GetBookStructure. TemplateVersion becomes the template's Version,
        /// and BookName is used as the book's Name and also as the template's Description.
        /// </summary>
        public const string TemplateVersion = "1.0.1.2";
        public const string BookName = "TMUserPreferences";

        /// <summary>
        /// Get Book Structure
        /// </summary>
        /// <param name="AssemblyName">Name Assembly</param>
        /// <returns>BookStructure</returns>
        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                // The book is always built with Status Enabled and a fixed description. Only the
                // assembly name comes from the caller.
                CLS_BookInfo bookInfo = new CLS_BookInfo();
                bookInfo.Name = BookName;
                bookInfo.Description = "Book para las almacenar las preferencias en las configuraciones del usuario";
                bookInfo.Status = CLS_BookInfo.eStatus.Enabled;

                CLS_Template templateInfo = new CLS_Template();
                templateInfo.Version = TemplateVersion;
                templateInfo.Description = BookName;
                // The field list is rebuilt by GetTemplateFields on every call, so each returned
                // structure owns its own collection.
                templateInfo.Fields = GetTemplateFields();

                // AssemblyName is passed through unchanged, together with the literal "Book" as
                // the third argument.
                return new CLS_BookStructure(AssemblyName, bookInfo, "Book", templateInfo);
            }
            catch (Exception ex)
            {
                // Only the message survives the rewrap, with the prefix "GetBookStructure: ".
                throw new Exception(string.Format("GetBookStructure: {0}", ex.Message));
            }
        }


        /// <summary>
        /// Obtener los campos que se crearan en la SEC_Template
        /// </summary>
        /// <returns>CLS_Template_Field_Collection</returns>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            // Builds 24 fields. The first five are TEXTO fields in section 'E' (User,
            // Ordenamiento, Favoritos, TelfNumber, SecondNumber), followed by 19 fields in section
            // 'D'. Every field has Coord_X 5, Width 112 and ActualizaChecka set to true. A new
            // CLS_Template_Fields is created before each block, so every entry added to the
            // collection is a distinct object.
            CLS_Template_Field_Collection colCampos = new CLS_Template_Field_Collection();
            CLS_Template_Fields campo;
            campo = new CLS_Template_Fields();
            campo.SectionType = 'E';
            campo.FieldType = "TEXTO";
            campo.FieldName = "User";
            campo.Description = "Usuario";
            campo.Coord_X = 5;
            // In section 'E', Coord_Y steps by 21 (26, 47, 68, 89, 110). Section 'D' starts at 126
            // and steps by 20 up to 486.
            campo.Coord_Y = 26;
            campo.Width = 112;
            // From User onward, TabIndex grows by 4 per field: 4, 8, 12 and so on, reaching 60 at
            // DelayMovil.
            campo.TabIndex = 4;
            campo.Length = 20;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'E';
            campo.FieldType = "TEXTO";
            campo.FieldName = "Ordenamiento";
            campo.Description = "JSON del ordenamiento";
            campo.Coord_X = 5;
            campo.Coord_Y = 47;
            campo.Width = 112;
            campo.TabIndex = 8;
            // Length varies by field: 1000 for the ordering JSON text, 8000 for Favoritos, and 20
            // for User and both phone numbers.
            campo.Length = 1000;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'E';
            campo.FieldType = "TEXTO";
            campo.FieldName = "Favoritos";
            campo.Description = "Lista de Favoritos";
            campo.Coord_X = 5;
            campo.Coord_Y = 68;
            campo.Width = 112;
            campo.TabIndex = 12;
            campo.Length = 8000;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'E';
            campo.FieldType = "TEXTO";
            campo.FieldName = "TelfNumber";
            campo.Description = "Número telefónico del usuario.";
            campo.Coord_X = 5;
            campo.Coord_Y = 89;
            campo.Width = 112;
            campo.TabIndex = 16;
            campo.Length = 20;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'E';
            campo.FieldType = "TEXTO";
            campo.FieldName = "SecondNumber";
            campo.Description = "Segundo Número telefónico.";
            campo.Coord_X = 5;
            campo.Coord_Y = 110;
            campo.Width = 112;
            campo.TabIndex = 20;
            campo.Length = 20;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            // From Prioridad on, every field is in section 'D'. Prioridad and Nivel are the two
            // numbers that GetEntityObjectPrioridadAndLevel passes to the DAL together with the
            // user.
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "Prioridad";
            campo.Description = "Prioridad de la notificación";
            campo.Coord_X = 5;
            campo.Coord_Y = 126;
            campo.Width = 112;
            campo.TabIndex = 24;
            campo.Length = 20;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "Nivel";
            campo.Description = "Nivel de la notificación";
            campo.Coord_X = 5;
            campo.Coord_Y = 146;
            campo.Width = 112;
            campo.TabIndex = 28;
            campo.Length = 20;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "Ringtone";
            campo.Description = "Tono de la llamada";
            campo.Coord_X = 5;
            campo.Coord_Y = 166;
            campo.Width = 112;
            campo.TabIndex = 32;
            campo.Length = 10;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "Vibration";
            campo.Description = "Vibración de la llamada";
            campo.Coord_X = 5;
            campo.Coord_Y = 186;
            campo.Width = 112;
            campo.TabIndex = 36;
            campo.Length = 10;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            // Email, Call, SMS and Whatsapp are NUMERO fields, and each is followed by a matching
            // delay field: DelayEmail, DelayCall, DeleySMS and DelayWhatsapp.
            campo.FieldName = "Email";
            campo.Description = "Indica si se enviara email";
            campo.Coord_X = 5;
            campo.Coord_Y = 206;
            campo.Width = 112;
            campo.TabIndex = 40;
            campo.Length = 20;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "DelayEmail";
            campo.Description = "Tiempo de espera para enviar email";
            campo.Coord_X = 5;
            campo.Coord_Y = 226;
            campo.Width = 112;
            campo.TabIndex  = 44;
            campo.Length = 300;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "Call";
            campo.Description = "Activar LLamada.";
            campo.Coord_X = 5;
            campo.Coord_Y = 246;
            campo.Width = 112;
            campo.TabIndex  = 48;
            campo.Length = 10;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "DelayCall";
            campo.Description = " Tiempo de espera para llamar";
            campo.Coord_X = 5;
            campo.Coord_Y = 266;
            campo.Width = 112;
            campo.TabIndex = 52;
            campo.Length = 300;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "TEXTO";
            // OtherUser is the only TEXTO field in section 'D', with Length 50.
            campo.FieldName = "OtherUser";
            campo.Description = "Otro Usuario";
            campo.Coord_X = 5;
            campo.Coord_Y = 286;
            campo.Width = 112;
            campo.TabIndex = 56;
            campo.Length = 50;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "DelayMovil";
            campo.Description = "Tiempo Reenvio Movil";
            campo.Coord_X = 5;
            campo.Coord_Y = 306;
            campo.Width = 112;
            campo.TabIndex = 60;
            campo.Length = 100;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "SMS";
            campo.Description = "Indica si se envara SMS";
            campo.Coord_X = 5;
            campo.Coord_Y = 326;
            campo.Width = 112;
            // From SMS through ResendWhatsapp, every field uses TabIndex 56, the same value as
            // OtherUser.
            campo.TabIndex = 56;
            campo.Length = 100;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "DeleySMS";
            campo.Description = "Tiempo de espera para envio de SMS";
            campo.Coord_X = 5;
            campo.Coord_Y = 346;
            campo.Width = 112;
            campo.TabIndex = 56;
            campo.Length = 100;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "Whatsapp";
            campo.Description = "Indica si se envia un whatsapp";
            campo.Coord_X = 5;
            campo.Coord_Y = 366;
            campo.Width = 112;
            campo.TabIndex = 56;
            campo.Length = 100;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "DelayWhatsapp";
            campo.Description = "Tiempo de espera para envio de WhatsApp";
            campo.Coord_X = 5;
            campo.Coord_Y = 386;
            campo.Width = 112;
            campo.TabIndex = 56;
            campo.Length = 100;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            // The five Resend fields are NUMERO with Length 100, one for each channel: Movil,
            // Email, Call, SMS and Whatsapp.
            campo.FieldName = "ResendMovil";
            campo.Description = "Reenvio Movil";
            campo.Coord_X = 5;
            campo.Coord_Y = 406;
            campo.Width = 112;
            campo.TabIndex = 56;
            campo.Length = 100;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "ResendEmail";
            campo.Description = "Reenvio Email";
            campo.Coord_X = 5;
            campo.Coord_Y = 426;
            campo.Width = 112;
            campo.TabIndex = 56;
            campo.Length = 100;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "ResendCall";
            campo.Description = "Reenvio Llamada";
            campo.Coord_X = 5;
            campo.Coord_Y = 446;
            campo.Width = 112;
            campo.TabIndex = 56;
            campo.Length = 100;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "ResendSMS";
            campo.Description = "Reenvio SMS";
            campo.Coord_X = 5;
            campo.Coord_Y = 466;
            campo.Width = 112;
            campo.TabIndex = 56;
            campo.Length = 100;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);
            campo = new CLS_Template_Fields();
            campo.SectionType = 'D';
            campo.FieldType = "NUMERO";
            campo.FieldName = "ResendWhatsapp";
            campo.Description = "Reenvio Whatsapp";
            campo.Coord_X = 5;
            campo.Coord_Y = 486;
            campo.Width = 112;
            campo.TabIndex = 56;
            campo.Length = 100;
            campo.ActualizaChecka = true;
            colCampos.Add(campo);

            // A new collection is returned on every call, so callers can change it without
            // affecting later calls.
            return colCampos;
        }

        #endregion

        #region variables y propiedades

        /// <summary>
        /// Set once in the constructor and used by every data method. Together with
        /// ConnectionString it is the only state an instance holds.
        /// </summary>
        private CLS_UserPreferences_DAL ConfiguracionDAL;

        public string ConnectionString { get; set; }
           #endregion

        public CLS_UserPreferences_BAL()
        {
            // Creating the DAL here means each data method can use ConfiguracionDAL without a null
            // check.
            ConfiguracionDAL = new CLS_UserPreferences_DAL();
        }

        /// <summary>
        /// Inserts when Id is exactly 0 and updates otherwise, so any non-zero Id, negative ones
        /// included, goes to Update. The DAL's return value is passed back unchanged.
        /// </summary>
        public int Save(CLS_UserPreferencesInfo UsuarioInfo)
        {
            try
            {
                // A null argument throws inside the try block, and the catch below rewraps it, so
                // the caller sees the message with a "Save: " prefix.
                if (UsuarioInfo != null)
                {

                    if (UsuarioInfo.Id == 0)
                    {
                        return ConfiguracionDAL.Insert(UsuarioInfo);
                    }
                    else
                    {
                        return ConfiguracionDAL.Update(UsuarioInfo);
                    }
                }
                else
                { throw new Exception("No recibí el parámetro correcto para guardar los datos."); }
            }
            catch (Exception ex)
            {
                // The new Exception keeps only the caught message; the original exception is not
                // attached.
                throw new Exception(string.Format("Save: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtener las preferencias del usuario buscando por su nombre
        /// </summary>
        /// <param name="NameUser">Nombre del usuario a buscar</param>
        /// <returns>CLS_UserPreferencesInfo</returns>
        public CLS_UserPreferencesInfo GetEntityObjectByName(string NameUser)
        {
            try
            {
                // The name is passed to the DAL unchanged, and whatever the DAL returns, null
                // included, is returned as is.
                return ConfiguracionDAL.GetEntityObjectByName(NameUser);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectByName: {0}", ex.Message));
            }
        }

        public List<CLS_UserPreferencesInfo> GetEntityObjects()
        {
            try
            {
                // Returns the DAL's list of preference records unchanged.
                return ConfiguracionDAL.GetEntityObjects();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectByName: {0}", ex.Message));
            }
        }

        public CLS_UserPreferencesDETInfo GetEntityObjectPrioridadAndLevel(string user, int priority, int level)
        {
            try
            {
                // Calls the DAL's three-argument GetEntityObjectDetail overload to fetch the
                // detail for one user at a given Prioridad and Nivel.
                return ConfiguracionDAL.GetEntityObjectDetail(user, priority, level);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        public CLS_UserPreferencesDETInfo GetEntityObjectDetail(string Iniciales)
        {
            try
            {
                // Calls the one-argument overload with only the initials, so no Prioridad or Nivel
                // is given.
                return ConfiguracionDAL.GetEntityObjectDetail(Iniciales);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectDet: {0}", ex.Message));
            }
        }
    }
}
