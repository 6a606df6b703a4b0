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
    /// Business layer de las notificaciones (book TMNotificaciones) sobre CLS_Notificacion_DAL.
    /// </summary>
    public class CLS_Notificacion_BAL : INotificacion_BAL
    {
        CLS_Notificacion_DAL NotificacionDAL;
        public string ConnectionString { get; set; }

        public CLS_Notificacion_BAL()
        {
            NotificacionDAL = new CLS_Notificacion_DAL();
        }

        #region Structure Information

        public const string TemplateVersion = "1.0.1.0";
        public const string BookName = CLS_Notificacion_DAL.BookName;

        /// <summary>
        /// Regresa la estructura del book de notificaciones.
        /// </summary>
        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para las Notificaciones";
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
        /// Campos del encabezado de la notificacion. Los valores si/no se guardan como 0/1 (NUMERO).
        /// </summary>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            try
            {
                CLS_Template_Field_Collection Fields = new CLS_Template_Field_Collection();
                Fields.Add(NewField("NUMERO", "IdAlerta", "Regla que genero la notificacion", 26, 4, 20));
                Fields.Add(NewField("NUMERO", "IdBitacora", "Registro de bitacora de la notificacion", 48, 8, 20));
                Fields.Add(NewField("TEXTO", "IdsBitacora", "Registros de bitacora agrupados en la notificacion", 70, 12, 8000));
                Fields.Add(NewField("TEXTO", "Titulo", "Titulo de la notificacion", 92, 16, 1000));
                Fields.Add(NewField("NUMERO", "Archivado", "Archivada?", 114, 20, 20));
                Fields.Add(NewField("NUMERO", "Descartado", "Descartada?", 136, 24, 20));
                Fields.Add(NewField("NUMERO", "Leido", "Leida?", 158, 28, 20));
                Fields.Add(NewField("NUMERO", "Entregado", "Entregada?", 180, 32, 20));
                Fields.Add(NewField("NUMERO", "MovilNotification", "Notificada en la aplicacion movil?", 202, 36, 20));
                Fields.Add(NewField("FECHA", "FechaMovil", "Fecha de la notificacion movil", 224, 40, 20));
                Fields.Add(NewField("TEXTO", "ObservacionMovil", "Observacion de la notificacion movil", 246, 44, 1000));
                Fields.Add(NewField("NUMERO", "EmailNotification", "Notificada por correo?", 268, 48, 20));
                Fields.Add(NewField("FECHA", "FechaEmail", "Fecha del correo", 290, 52, 20));
                Fields.Add(NewField("TEXTO", "ObservacionEmail", "Observacion del correo", 312, 56, 1000));
                Fields.Add(NewField("NUMERO", "CallNotification", "Notificada por llamada?", 334, 60, 20));
                Fields.Add(NewField("FECHA", "FechaLlamada", "Fecha de la llamada", 356, 64, 20));
                Fields.Add(NewField("TEXTO", "ObservacionCall", "Observacion de la llamada", 378, 68, 1000));
                Fields.Add(NewField("NUMERO", "SMSNotification", "Notificada por SMS?", 400, 72, 20));
                Fields.Add(NewField("FECHA", "FechaSMS", "Fecha del SMS", 422, 76, 20));
                Fields.Add(NewField("TEXTO", "ObservacionSMS", "Observacion del SMS", 444, 80, 1000));
                Fields.Add(NewField("NUMERO", "WANotification", "Notificada por WhatsApp?", 466, 84, 20));
                Fields.Add(NewField("FECHA", "FechaWA", "Fecha del WhatsApp", 488, 88, 20));
                Fields.Add(NewField("TEXTO", "ObservacionWA", "Observacion del WhatsApp", 510, 92, 1000));
                Fields.Add(NewField("NUMERO", "IdEscalacionControl", "Control de escalacion que genero la notificacion", 532, 96, 20));
                Fields.Add(NewField("TEXTO", "AssociadedUser", "Usuario notificado por la escalacion", 554, 100, 50));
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
        /// Guarda la notificacion: con Id 0 la agrega y regresa su folio; con otro Id la actualiza y regresa el mismo Id.
        /// Una notificacion nueva sin IdsBitacora registra su IdBitacora como el registro notificado.
        /// </summary>
        public int Save(CLS_NotificacionInfo NotificacionInfo)
        {
            try
            {
                if (NotificacionInfo != null)
                {
                    if (NotificacionInfo.Id == 0)
                    {
                        CompletarIdsBitacora(NotificacionInfo);
                        return NotificacionDAL.Insert(NotificacionInfo);
                    }
                    else
                    {
                        NotificacionDAL.Update(NotificacionInfo);
                        return NotificacionInfo.Id;
                    }
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
                { throw new Exception(String.Format("Save: {0}", ex.Message)); }
        }

        /// <summary>
        /// Agrega la notificacion de escalacion solo si el usuario asociado aun no tiene una vigente
        /// (no archivada ni descartada) para el mismo control de escalacion. Si ya existe, NotificacionInfo
        /// queda con el registro guardado y se regresa 0; si se agrega, queda con su nuevo Id y se regresa ese Id.
        /// </summary>
        public int InsertIfNotExists(ref CLS_NotificacionInfo NotificacionInfo)
        {
            try
            {
                if (NotificacionInfo != null)
                {
                    int IdExistente = NotificacionDAL.GetNotificationIdFromUserAndEscalationId(NotificacionInfo.AssociadedUser, NotificacionInfo.IdEscalacionControl);
                    if (IdExistente > 0)
                    {
                        CLS_NotificacionInfo Existente = NotificacionDAL.GetEntityObject(IdExistente);
                        if (Existente != null)
                            NotificacionInfo = Existente;
                        else
                            NotificacionInfo.Id = IdExistente;
                        return 0;
                    }

                    CompletarIdsBitacora(NotificacionInfo);
                    NotificacionInfo.Id = NotificacionDAL.Insert(NotificacionInfo);
                    return NotificacionInfo.Id;
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
                { throw new Exception(String.Format("InsertIfNotExists: {0}", ex.Message)); }
        }

        /// <summary>
        /// Cuando no se indican IdsBitacora registra ahi el IdBitacora de la notificacion (o vacio si no tiene),
        /// para que FilterNotNotifiedIds cuente ese registro como ya notificado.
        /// </summary>
        private static void CompletarIdsBitacora(CLS_NotificacionInfo NotificacionInfo)
        {
            try
            {
                if (NotificacionInfo.IdsBitacora == null)
                    NotificacionInfo.IdsBitacora = NotificacionInfo.IdBitacora > 0 ? NotificacionInfo.IdBitacora.ToString() : string.Empty;
            }
            catch (Exception ex)
                { throw new Exception(String.Format("CompletarIdsBitacora: {0}", ex.Message)); }
        }

        /// <summary>
        /// Borrado logico de la notificacion.
        /// </summary>
        public void Delete(int Id)
        {
            try { NotificacionDAL.Delete(Id); }
            catch (Exception ex)
                { throw new Exception(String.Format("Delete: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa la notificacion vigente o archivada con ese folio; null si no existe.
        /// </summary>
        public CLS_NotificacionInfo GetEntityObject(long Id)
        {
            try { return NotificacionDAL.GetEntityObject(Id); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetEntityObject: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa todas las notificaciones vigentes; null si no hay ninguna.
        /// </summary>
        public List<CLS_NotificacionInfo> GetEntityObjects()
        {
            try { return NotificacionDAL.GetEntityObjects(); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message)); }
        }

        /// <summary>
        /// Indica si existe alguna notificacion vigente que cumpla el filtro (condicion SQL sobre las columnas del book).
        /// </summary>
        public bool Any(string Filter)
        {
            try { return NotificacionDAL.Any(Filter); }
            catch (Exception ex)
                { throw new Exception(String.Format("Any: {0}", ex.Message)); }
        }
        #endregion

        #region Consultas

        public List<CLS_NotificacionInfo> GetEntityObjectsUnseen()
        {
            try { return NotificacionDAL.GetEntityObjectsUnseen(); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetEntityObjectsUnseen: {0}", ex.Message)); }
        }

        public int GetEntityObjectsUnseen_Count()
        {
            try { return NotificacionDAL.GetEntityObjectsUnseen_Count(); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetEntityObjectsUnseen_Count: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa hasta 100 notificaciones no leidas a partir de Offset, ordenadas por folio.
        /// </summary>
        public List<CLS_NotificacionInfo> GetEntityObjectsUnseen_WithOffset(int Offset)
        {
            try { return NotificacionDAL.GetEntityObjectsUnseen_WithOffset(Offset); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetEntityObjectsUnseen_WithOffset: {0}", ex.Message)); }
        }

        public CLS_NotificacionInfo GetLastNotificationByIdAlerta(long IdAlerta)
        {
            try { return NotificacionDAL.GetLastNotificationByIdAlerta(IdAlerta); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetLastNotificationByIdAlerta: {0}", ex.Message)); }
        }

        public List<CLS_NotificacionInfo> GetNotificationsByIdAlerta(long IdAlerta)
        {
            try { return NotificacionDAL.GetNotificationsByIdAlerta(IdAlerta); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetNotificationsByIdAlerta: {0}", ex.Message)); }
        }

        public List<CLS_NotificacionInfo> GetAllNotificationsByIdAlerta(long IdAlerta, int idBitacora)
        {
            try { return NotificacionDAL.GetAllNotificationsByIdAlerta(IdAlerta, idBitacora); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetAllNotificationsByIdAlerta: {0}", ex.Message)); }
        }

        /// <summary>
        /// Notificaciones con el nombre de la variable y de la regla: las del dia indicado, o las no archivadas ni descartadas.
        /// </summary>
        public DataTable GetNotifications(bool LoadByDate, DateTime fecha)
        {
            try { return NotificacionDAL.GetNotifications(LoadByDate, fecha); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetNotifications: {0}", ex.Message)); }
        }

        /// <summary>
        /// Notificaciones generadas por los controles de escalacion indicados (folios separados por coma).
        /// </summary>
        public DataTable GetDataTable(string Ids)
        {
            try { return NotificacionDAL.GetDataTable(Ids); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetDataTable: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa los folios de bitacora de idsBitacora que aun no tienen notificacion para la regla.
        /// </summary>
        public List<string> FilterNotNotifiedIds(int idRegla, string idsBitacora)
        {
            try { return NotificacionDAL.FilterNotNotifiedIds(idRegla, idsBitacora); }
            catch (Exception ex)
                { throw new Exception(String.Format("FilterNotNotifiedIds: {0}", ex.Message)); }
        }

        /// <summary>
        /// Usuarios (separados por coma) ya notificados por el control de escalacion.
        /// </summary>
        public string GetNotifiedusers(int IdEscalationControl)
        {
            try { return NotificacionDAL.GetNotifiedusers(IdEscalationControl); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetNotifiedusers: {0}", ex.Message)); }
        }

        /// <summary>
        /// Ejecuta el criterio de resolucion con los parametros de la bitacora; regresa el usuario que resolvio o vacio.
        /// </summary>
        public string UserResolvedNotification(string Criterio, CLS_BitacoraInfo bitacoraInfo)
        {
            try { return NotificacionDAL.UserResolvedNotification(Criterio, bitacoraInfo); }
            catch (Exception ex)
                { throw new Exception(String.Format("UserResolvedNotification: {0}", ex.Message)); }
        }
        #endregion

        #region Estatus

        /// <summary>
        /// Marca la notificacion como leida y regresa el folio de su control de escalacion (0 si no tiene).
        /// </summary>
        public int ReadNotification(int id)
        {
            try { return NotificacionDAL.ReadNotification(id); }
            catch (Exception ex)
                { throw new Exception(String.Format("ReadNotification: {0}", ex.Message)); }
        }

        public bool ArchivarNotificacion(int Id)
        {
            try { return NotificacionDAL.ArchivarNotificacion(Id); }
            catch (Exception ex)
                { throw new Exception(String.Format("ArchivarNotificacion: {0}", ex.Message)); }
        }

        public bool DescatarNotificacion(int id)
        {
            try { return NotificacionDAL.DescatarNotificacion(id); }
            catch (Exception ex)
                { throw new Exception(String.Format("DescatarNotificacion: {0}", ex.Message)); }
        }
        #endregion
    }
}
