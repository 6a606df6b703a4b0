/*
 * Describes the escalation log book: it builds the template the book is registered with and
 * forwards saves and queries to a single data-layer instance. GetBookStructure combines the book
 * info with the fields from GetTemplateFields, and NewField lays each field out from its position
 * number. The data methods pass their arguments through to CLS_BitacoraEscalacion_DAL unchanged.
 * Because ConnectionString reads and writes that same instance, setting it before any data call
 * redirects all later calls. Each method catches any failure and throws a new Exception whose
 * message starts with the method name.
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
    /// Capa de negocio de la bitacora de escalaciones (book TMBitacoraEscalacion): estructura del
    /// book y acceso a los registros por medio de CLS_BitacoraEscalacion_DAL.
    /// </summary>
    public class CLS_BitacoraEscalacion_BAL : IBitacoraEscalacion_BAL
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every data method and
        /// ConnectionString share it.
        /// </summary>
        CLS_BitacoraEscalacion_DAL BitacoraEscalacionDAL;

        /// <summary>
        /// Cadena de conexion de los datos; un valor vacio conserva la del sistema (GLOBAL.CONFIG).
        /// </summary>
        public string ConnectionString
        {
            get { return BitacoraEscalacionDAL.ConnectionString; }
            set
            {
                // A null value is treated like an empty one, so the setter can never clear the
                // string the data layer already holds.
                if (!string.IsNullOrEmpty(value))
                    BitacoraEscalacionDAL.ConnectionString = value;
            }
        }

        public CLS_BitacoraEscalacion_BAL()
        {
            BitacoraEscalacionDAL = new CLS_BitacoraEscalacion_DAL();
        }

        #region Structure Information

        /// <summary>
        /// Stamped on the template built by GetBookStructure.
        /// </summary>
        public const string TemplateVersion = "1.0.1.0";
        public const string BookName = CLS_BitacoraEscalacion_DAL.BookName;

        /// <summary>
        /// Pairs book info, always marked Activo, with a template that carries TemplateVersion and
        /// the current field list, and passes both to CLS_BookStructure with the given AssemblyName
        /// and the kind "Book".
        /// </summary>
        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para la Bitacora de las Escalaciones";
                bkInfo.Status = CLS_BookInfo.eStatus.Activo;

                CLS_Template Template = new CLS_Template();
                Template.Version = TemplateVersion;
                Template.Description = BookName;
                Template.Fields = GetTemplateFields();

                return new CLS_BookStructure(AssemblyName, bkInfo, "Book", Template);
            }
            catch (Exception ex)
            { throw new Exception(String.Format("GetBookStructure: {0}", ex.Message)); }
        }

        public CLS_Template_Field_Collection GetTemplateFields()
        {
            try
            {
                CLS_Template_Field_Collection Fields = new CLS_Template_Field_Collection();

                // Seven header ('E') fields with positions 1 to 7 in order; the position sets each
                // field's vertical slot and tab order in NewField, so a new field at position 8
                // lands below Delay.
                Fields.Add(NewField('E', "NUMERO", "IdEscalation", "Id del control de escalacion", 1, 20));
                Fields.Add(NewField('E', "FECHA", "Date", "Fecha", 2, 20));
                Fields.Add(NewField('E', "NUMERO", "Action", "Accion", 3, 20));
                Fields.Add(NewField('E', "TEXTO", "Description", "Descripcion", 4, 5000));
                Fields.Add(NewField('E', "TEXTO", "User", "Usuario", 5, 100));
                Fields.Add(NewField('E', "NUMERO", "Criterio", "Criterio del paso de escalacion", 6, 20));
                Fields.Add(NewField('E', "NUMERO", "Delay", "Retraso del paso de escalacion", 7, 20));

                return Fields;
            }
            catch (Exception ex)
            { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

        /// <summary>
        /// Gives every field the same X of 5 and width of 112, with Y stepping 22 per position from
        /// 26 and a tab index of four times the position. For Posicion 4, Y = 26 + 3 * 22 = 92 and
        /// TabIndex = 16.
        /// </summary>
        private static CLS_Template_Fields NewField(char SectionType, string FieldType, string FieldName, string Description, int Posicion, int Length)
        {
            CLS_Template_Fields fld = new CLS_Template_Fields();
            fld.SectionType = SectionType; fld.FieldType = FieldType; fld.FieldName = FieldName; fld.Description = Description;
            fld.Coord_X = 5; fld.Coord_Y = 26 + (Posicion - 1) * 22; fld.Width = 112; fld.TabIndex = Posicion * 4; fld.Length = Length; fld.ActualizaChecka = true;
            return fld;
        }

        #endregion

        #region Basic Methods

        /// <summary>
        /// Guarda el registro: Id 0 lo registra, cualquier otro lo actualiza.
        /// </summary>
        /// <returns>Identificador del registro</returns>
        public int Save(CLS_BitacoraEscalacionInfo BitacoraNotificacion)
        {
            try
            {
                // A null argument goes to the else branch and throws there; the catch below
                // rewraps it, so callers see the message prefixed with "Save: ".
                if (BitacoraNotificacion != null)
                {
                    // Id 0 marks a new record, and Insert supplies the generated identifier. Any
                    // other Id is updated in place, and that same Id is echoed back.
                    if (BitacoraNotificacion.Id == 0)
                        return BitacoraEscalacionDAL.Insert(BitacoraNotificacion);
                    else
                    {
                        BitacoraEscalacionDAL.Update(BitacoraNotificacion);
                        return BitacoraNotificacion.Id;
                    }
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
            { throw new Exception(String.Format("Save: {0}", ex.Message)); }
        }

        public int DeleteLogic(int Id)
        {
            // The data layer's integer result is passed back unchanged.
            try { return BitacoraEscalacionDAL.DeleteLogic(Id); }
            catch (Exception ex)
            { throw new Exception(String.Format("DeleteLogic: {0}", ex.Message)); }
        }

        public CLS_BitacoraEscalacionInfo GetEntityObject(long Id)
        {
            try { return BitacoraEscalacionDAL.GetEntityObject(Id); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObject: {0}", ex.Message)); }
        }

        public List<CLS_BitacoraEscalacionInfo> GetEntityObjects()
        {
            try { return BitacoraEscalacionDAL.GetEntityObjects(); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message)); }
        }

        /// <summary>
        /// Todos los registros, con la columna Folio (el control de escalacion).
        /// </summary>
        public DataTable GetDataTable()
        {
            try { return BitacoraEscalacionDAL.GetDataTable(); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetDataTable: {0}", ex.Message)); }
        }

        /// <summary>
        /// Registros de los controles de escalacion indicados (folios separados por coma), con la
        /// columna Folio para relacionarlos con ellos.
        /// </summary>
        public DataTable GetDataTable(string Folios)
        {
            // Folios goes to the data layer as given; it is not split or checked at this level.
            try { return BitacoraEscalacionDAL.GetDataTable(Folios); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetDataTable: {0}", ex.Message)); }
        }

        /// <summary>
        /// Registros de un control de escalacion en orden cronologico.
        /// </summary>
        public List<CLS_BitacoraEscalacionInfo> GetEntityObjectsByIdEscalation(int id)
        {
            try { return BitacoraEscalacionDAL.GetEntityObjectsByIdEscalation(id); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObjectsByIdEscalation: {0}", ex.Message)); }
        }

        /// <summary>
        /// Notificaciones ya enviadas a usuarios dentro del control de escalacion, con el usuario,
        /// criterio y retraso del paso que las genero.
        /// </summary>
        public List<CLS_BitacoraEscalacionInfo> GetNotificationsSendByIdEscalation(long IdEscalation)
        {
            // Takes a long escalation id, while GetEntityObjectsByIdEscalation takes an int.
            try { return BitacoraEscalacionDAL.GetNotificationsSendByIdEscalation(IdEscalation); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetNotificationsSendByIdEscalation: {0}", ex.Message)); }
        }

        #endregion
    }
}
