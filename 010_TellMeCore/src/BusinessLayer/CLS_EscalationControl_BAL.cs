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
    /// Business layer del control de escalaciones (book TMEscalationControl) sobre CLS_EscalationControl_DAL.
    /// </summary>
    public class CLS_EscalationControl_BAL : IEscalationControl_BAL
    {
        CLS_EscalationControl_DAL EscalationControlDAL;
        public string ConnectionString { get; set; }

        public CLS_EscalationControl_BAL()
        {
            EscalationControlDAL = new CLS_EscalationControl_DAL();
        }

        #region Structure Information

        public const string TemplateVersion = "1.0.1.0";
        public const string BookName = CLS_EscalationControl_DAL.BookName;

        /// <summary>
        /// Regresa la estructura del book de control de escalaciones.
        /// </summary>
        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para el Control de las Escalaciones";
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

        /// <summary>
        /// Campos del encabezado del control de escalacion. Los valores si/no se guardan como 0/1 (NUMERO).
        /// </summary>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            try
            {
                CLS_Template_Field_Collection Fields = new CLS_Template_Field_Collection();
                Fields.Add(NewField("NUMERO", "IdEscalation", "Configuracion de escalacion", 26, 4, 20));
                Fields.Add(NewField("NUMERO", "IdBitacora", "Registro de bitacora que inicio la escalacion", 48, 8, 20));
                Fields.Add(NewField("TEXTO", "IdsBitacora", "Registros de bitacora agrupados en la escalacion", 70, 12, 8000));
                Fields.Add(NewField("TEXTO", "Titulo", "Titulo de la notificacion", 92, 16, 1000));
                Fields.Add(NewField("FECHA", "FechaAlta", "Fecha de inicio de la escalacion", 114, 20, 20));
                Fields.Add(NewField("NUMERO", "Enterada", "Enterada?", 136, 24, 20));
                Fields.Add(NewField("FECHA", "FechaEnterada", "Fecha en que se entero", 158, 28, 20));
                Fields.Add(NewField("TEXTO", "UsuarioEnterado", "Usuario que se entero", 180, 32, 50));
                Fields.Add(NewField("NUMERO", "Resuelta", "Resuelta?", 202, 36, 20));
                Fields.Add(NewField("FECHA", "FechaResuelta", "Fecha en que se resolvio", 224, 40, 20));
                Fields.Add(NewField("TEXTO", "UsuarioResolvio", "Usuario que la resolvio", 246, 44, 300));
                Fields.Add(NewField("NUMERO", "Finalizada", "Finalizada?", 268, 48, 20));
                return Fields;
            }
            catch (Exception ex)
                { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

        private static CLS_Template_Fields NewField(string FieldType, string FieldName, string Description, int Coord_Y, int TabIndex, int Length)
        {
            try
            {
                CLS_Template_Fields fld = new CLS_Template_Fields();
                fld.SectionType = 'E'; fld.FieldType = FieldType; fld.FieldName = FieldName; fld.Description = Description;
                fld.Coord_X = 5; fld.Coord_Y = Coord_Y; fld.Width = 112; fld.TabIndex = TabIndex; fld.Length = Length; fld.ActualizaChecka = true;
                return fld;
            }
            catch (Exception ex)
                { throw new Exception(String.Format("NewField: {0}", ex.Message)); }
        }
        #endregion

        #region Basic Methods

        /// <summary>
        /// Guarda el control: con Id 0 lo agrega y regresa su folio; con otro Id lo actualiza y regresa el mismo Id.
        /// </summary>
        public int Save(CLS_EscalationControlInfo ControlInfo)
        {
            try
            {
                if (ControlInfo != null)
                {
                    if (ControlInfo.Id == 0)
                        return EscalationControlDAL.Insert(ControlInfo);
                    else
                    {
                        EscalationControlDAL.Update(ControlInfo);
                        return ControlInfo.Id;
                    }
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
                { throw new Exception(String.Format("Save: {0}", ex.Message)); }
        }

        /// <summary>
        /// Borrado logico; regresa el numero de registros afectados.
        /// </summary>
        public int Delete(int Id)
        {
            try { return EscalationControlDAL.Delete(Id); }
            catch (Exception ex)
                { throw new Exception(String.Format("Delete: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa el control vigente con ese folio; null si no existe.
        /// </summary>
        public CLS_EscalationControlInfo GetEntityObject(int Id)
        {
            try { return EscalationControlDAL.GetEntityObject(Id); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetEntityObject: {0}", ex.Message)); }
        }

        /// <summary>
        /// Controles no finalizados de la configuracion de escalacion; null si no hay ninguno.
        /// </summary>
        public List<CLS_EscalationControlInfo> GetEntityObjectsByIdConfiguration(int IdEscalacion)
        {
            try { return EscalationControlDAL.GetEntityObjectsByIdConfiguration(IdEscalacion); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetEntityObjectsByIdConfiguration: {0}", ex.Message)); }
        }

        /// <summary>
        /// Indica si existe algun control vigente que cumpla el filtro (condicion SQL sobre las columnas del book).
        /// </summary>
        public bool Any(string filter)
        {
            try { return EscalationControlDAL.Any(filter); }
            catch (Exception ex)
                { throw new Exception(String.Format("Any: {0}", ex.Message)); }
        }
        #endregion

        #region Consultas

        /// <summary>
        /// Controles con su folio en la columna Folio: los iniciados el dia indicado, o los no finalizados.
        /// </summary>
        public DataTable GetDataTable(bool loadByDate, DateTime Fecha)
        {
            try { return EscalationControlDAL.GetDataTable(loadByDate, Fecha); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetDataTable: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa los folios de bitacora de idsBitacora que aun no tienen escalacion en la configuracion.
        /// </summary>
        public List<string> FilterNotNotifiedIds(int IdEscalation, string idsBitacora)
        {
            try { return EscalationControlDAL.FilterNotNotifiedIds(IdEscalation, idsBitacora); }
            catch (Exception ex)
                { throw new Exception(String.Format("FilterNotNotifiedIds: {0}", ex.Message)); }
        }

        /// <summary>
        /// Marca el control como enterado por el usuario de la notificacion, si aun no lo estaba, y regresa ese usuario
        /// (vacio o null si el control ya estaba enterado o la notificacion no le pertenece).
        /// </summary>
        public string NotificationAware(int idEscalation, int IdNotification)
        {
            try { return EscalationControlDAL.NotificationAware(idEscalation, IdNotification); }
            catch (Exception ex)
                { throw new Exception(String.Format("NotificationAware: {0}", ex.Message)); }
        }
        #endregion
    }
}
