/*
 * Describes the notification-template book to the eBook framework and passes template reads and
 * writes to CLS_NotificacionTemplate_DAL. GetBookStructure builds the book info and asks
 * GetTemplateFields for the field list, which creates each field through NewField. Save decides
 * between insert and update from the entity's Id. Every method catches any exception and throws a
 * new one whose message is prefixed with the method name, so a nested failure reads like
 * "GetBookStructure: GetTemplateFields: ...".
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System;
using System.Collections.Generic;
using System.Data;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Business layer de las plantillas de notificacion (book TMNotificacionTemplate) sobre CLS_NotificacionTemplate_DAL.
    /// </summary>
    public class CLS_NotificacionTemplate_BAL
    {
        /// <summary>
        /// Created once in the constructor. Every data method of this class goes through this
        /// instance.
        /// </summary>
        CLS_NotificacionTemplate_DAL NotificacionTemplateDAL;
        public string ConnectionString { get; set; }

        public CLS_NotificacionTemplate_BAL()
        {
            NotificacionTemplateDAL = new CLS_NotificacionTemplate_DAL();
        }

        #region Structure Information

        public const string TemplateVersion = "1.0.1.0";
        /// <summary>
        /// Taken from the DAL constant, so the structure registered here carries the same book name
        /// the DAL uses.
        /// </summary>
        public const string BookName = CLS_NotificacionTemplate_DAL.BookName;

        /// <summary>
        /// Regresa la estructura del book de plantillas de notificacion.
        /// </summary>
        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para las Plantillas de Notificacion";
                // A newly registered book is marked active.
                bkInfo.Status = CLS_BookInfo.eStatus.Activo;

                CLS_Template Template = new CLS_Template();
                Template.Version = TemplateVersion;
                Template.Description = BookName;
                // The field list is rebuilt on every call; nothing is cached between calls.
                Template.Fields = GetTemplateFields();

                // "Book" is passed as the structure type, alongside the caller's assembly name.
                return new CLS_BookStructure(AssemblyName, bkInfo, "Book", Template);
            }
            catch (Exception ex)
                { throw new Exception(String.Format("GetBookStructure: {0}", ex.Message)); }
        }

        /// <summary>
        /// Encabezado: la plantilla de la variable. Detalle: un renglon por adjunto; el tipo de recurso y los valores si/no
        /// se guardan como numero.
        /// </summary>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            try
            {
                CLS_Template_Field_Collection Fields = new CLS_Template_Field_Collection();
                // Header fields ('E') describe the template once. Coord_Y starts at 26 and grows
                // by 22, and TabIndex starts at 4 and grows by 4. For example, GroupNotification
                // is the tenth field: Y = 26 + 9 × 22 = 224 and TabIndex = 4 × 10 = 40.
                Fields.Add(NewField('E', "NUMERO", "IdVariable", "Variable de la plantilla", 26, 4, 20));
                Fields.Add(NewField('E', "TEXTO", "TitlePushNotfication", "Titulo de la notificacion", 48, 8, 1000));
                Fields.Add(NewField('E', "TEXTO", "ExtraData1", "Dato extra 1", 70, 12, 500));
                Fields.Add(NewField('E', "TEXTO", "ExtraData2", "Dato extra 2", 92, 16, 500));
                Fields.Add(NewField('E', "TEXTO", "ExtraData3", "Dato extra 3", 114, 20, 500));
                Fields.Add(NewField('E', "TEXTO", "ExtraData4", "Dato extra 4", 136, 24, 500));
                Fields.Add(NewField('E', "TEXTO", "ExtraData5", "Dato extra 5", 158, 28, 500));
                Fields.Add(NewField('E', "NUMERO", "EmailTemplate", "Plantilla de correo", 180, 32, 20));
                // The longest header field, 4000 characters, holds the extra email addresses as
                // one semicolon-separated string.
                Fields.Add(NewField('E', "TEXTO", "Emails", "Correos adicionales separados por ;", 202, 36, 4000));
                Fields.Add(NewField('E', "NUMERO", "GroupNotification", "Notificacion agrupada?", 224, 40, 20));

                // Detail fields ('D') continue the header's Y and TabIndex sequence instead of
                // restarting it, so RecursoTipo, the eleventh field, gets Y 246 and TabIndex 44. A
                // field inserted in the middle means shifting every later Y and TabIndex to keep
                // the layout and tab order.
                Fields.Add(NewField('D', "NUMERO", "RecursoTipo", "Tipo de recurso (3 Reporte, 7 Documento, 28 Dashboard)", 246, 44, 20));
                Fields.Add(NewField('D', "NUMERO", "RecursoId", "Id del recurso", 268, 48, 20));
                Fields.Add(NewField('D', "TEXTO", "TituloMovil", "Titulo del adjunto", 290, 52, 500));
                Fields.Add(NewField('D', "NUMERO", "EnvioEmail", "Enviar por correo?", 312, 56, 20));
                Fields.Add(NewField('D', "NUMERO", "EnvioMovil", "Enviar a la aplicacion movil?", 334, 60, 20));
                // Five Parametro/Valor pairs, 500 characters each, hold the resource's parameters.
                // They run up to Valor5 at Y 554, TabIndex 100.
                Fields.Add(NewField('D', "TEXTO", "Parametro1", "Parametro 1", 356, 64, 500));
                Fields.Add(NewField('D', "TEXTO", "Valor1", "Valor 1", 378, 68, 500));
                Fields.Add(NewField('D', "TEXTO", "Parametro2", "Parametro 2", 400, 72, 500));
                Fields.Add(NewField('D', "TEXTO", "Valor2", "Valor 2", 422, 76, 500));
                Fields.Add(NewField('D', "TEXTO", "Parametro3", "Parametro 3", 444, 80, 500));
                Fields.Add(NewField('D', "TEXTO", "Valor3", "Valor 3", 466, 84, 500));
                Fields.Add(NewField('D', "TEXTO", "Parametro4", "Parametro 4", 488, 88, 500));
                Fields.Add(NewField('D', "TEXTO", "Valor4", "Valor 4", 510, 92, 500));
                Fields.Add(NewField('D', "TEXTO", "Parametro5", "Parametro 5", 532, 96, 500));
                Fields.Add(NewField('D', "TEXTO", "Valor5", "Valor 5", 554, 100, 500));
                return Fields;
            }
            catch (Exception ex)
                { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

        /// <summary>
        /// Fixes X at 5, width at 112 and ActualizaChecka at true for every field. Only section,
        /// type, name, description, Y position, tab order and length vary.
        /// </summary>
        private static CLS_Template_Fields NewField(char SectionType, string FieldType, string FieldName, string Description, int Coord_Y, int TabIndex, int Length)
        {
            try
            {
                CLS_Template_Fields fld = new CLS_Template_Fields();
                fld.SectionType = SectionType; fld.FieldType = FieldType; fld.FieldName = FieldName; fld.Description = Description;
                fld.Coord_X = 5; fld.Coord_Y = Coord_Y; fld.Width = 112; fld.TabIndex = TabIndex; fld.Length = Length; fld.ActualizaChecka = true;
                return fld;
            }
            catch (Exception ex)
                { throw new Exception(String.Format("NewField: {0}", ex.Message)); }
        }
        #endregion

        #region Basic Methods

        /// <summary>
        /// Guarda la plantilla: con Id 0 la agrega y regresa su folio; con otro Id la actualiza y regresa el mismo Id.
        /// </summary>
        public int Save(CLS_NotificacionTemplateInfo NotificacionTemplateInfo)
        {
            try
            {
                // A null entity throws here, and the catch rewraps it, so the caller sees "Save: "
                // followed by this message.
                if (NotificacionTemplateInfo != null)
                {
                    // Id 0 marks a new template, and Insert's return value becomes the result. Any
                    // other value, including a negative one, takes the update path.
                    if (NotificacionTemplateInfo.Id == 0)
                        return NotificacionTemplateDAL.Insert(NotificacionTemplateInfo);
                    else
                    {
                        NotificacionTemplateDAL.Update(NotificacionTemplateInfo);
                        // Returns the caller's own Id. Update's outcome is not inspected here, so
                        // a failed update surfaces only through an exception.
                        return NotificacionTemplateInfo.Id;
                    }
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
                { throw new Exception(String.Format("Save: {0}", ex.Message)); }
        }

        /// <summary>
        /// Borrado logico; regresa el numero de registros afectados (1 si se elimino).
        /// </summary>
        public int DeleteLogic(int Id)
        {
            // Passes the DAL's affected-row count straight through.
            try { return NotificacionTemplateDAL.DeleteLogic(Id); }
            catch (Exception ex)
                { throw new Exception(String.Format("DeleteLogic: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa la plantilla vigente con sus adjuntos; null si no existe.
        /// </summary>
        public CLS_NotificacionTemplateInfo GetEntityObject(int Id)
        {
            // The adjunct rows come back already attached by the DAL. This layer does no further
            // assembly.
            try { return NotificacionTemplateDAL.GetEntityObject(Id); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetEntityObject: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa todas las plantillas vigentes con sus adjuntos; null si no hay ninguna.
        /// </summary>
        public List<CLS_NotificacionTemplateInfo> GetEntityObjects()
        {
            // Callers must handle a null result when no template is active, not just an empty
            // list.
            try { return NotificacionTemplateDAL.GetEntityObjects(); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message)); }
        }

        /// <summary>
        /// Plantillas vigentes de la variable, para la ayuda F4.
        /// </summary>
        public DataTable GetSimpleHelpTable(int VariableId)
        {
            // Only templates of the given variable are returned, as a DataTable for the help
            // lookup.
            try { return NotificacionTemplateDAL.GetSimpleHelpTable(VariableId); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetSimpleHelpTable: {0}", ex.Message)); }
        }
        #endregion
    }
}
