using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Capa de negocio de la configuracion general de TellMe (book TMConfiguracion): la
    /// configuracion vigente, la ultima revision del monitor y la limpieza de bitacoras.
    /// </summary>
    public class CLS_ConfiguracionBAL
    {
        CLS_Configuracion_DAL ConfiguracionDAL;

        /// <summary>
        /// Procedimiento almacenado que depura las bitacoras; su script esta en los recursos.
        /// </summary>
        public const string CleanLogsProcedure = "SP_TellMe_CleanLogs";

        /// <summary>
        /// Cadena de conexion de los datos; un valor vacio conserva la del sistema (GLOBAL.CONFIG).
        /// </summary>
        public string ConnectionString
        {
            get { return ConfiguracionDAL.ConnectionString; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    ConfiguracionDAL.ConnectionString = value;
            }
        }

        public CLS_ConfiguracionBAL()
        {
            ConfiguracionDAL = new CLS_Configuracion_DAL();
        }

        #region Structure Information

        public const string TemplateVersion = "1.0.1.0";
        public const string BookName = CLS_Configuracion_DAL.BookName;

        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para la Configuracion de TellMe";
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

                Fields.Add(NewField('E', "TEXTO", "URLws", "URL del servicio web", 1, 500));
                Fields.Add(NewField('E', "NUMERO", "Port", "Puerto del servidor de monitoreo", 2, 20));
                Fields.Add(NewField('E', "TEXTO", "IP", "IP del servidor de monitoreo", 3, 100));
                Fields.Add(NewField('E', "NUMERO", "IsMonitored", "Monitoreado por el servidor", 4, 20));
                Fields.Add(NewField('E', "FECHA", "LastMonitorCheck", "Ultima revision del monitor", 5, 20));
                Fields.Add(NewField('E', "TEXTO", "ProductVersion", "Version del producto", 6, 50));

                return Fields;
            }
            catch (Exception ex)
            { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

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
        /// Guarda la configuracion: Id 0 la registra, cualquier otro la actualiza.
        /// </summary>
        /// <returns>Identificador de la configuracion</returns>
        public int Save(CLS_ConfiguracionInfo ConfiguracionInfo)
        {
            try
            {
                if (ConfiguracionInfo != null)
                {
                    if (ConfiguracionInfo.Id == 0)
                        return ConfiguracionDAL.Insert(ConfiguracionInfo);
                    else
                    {
                        ConfiguracionDAL.Update(ConfiguracionInfo);
                        return ConfiguracionInfo.Id;
                    }
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
            { throw new Exception(String.Format("Save: {0}", ex.Message)); }
        }

        /// <summary>
        /// Configuracion vigente. Si aun no hay ninguna, registra una configuracion inicial (sin
        /// monitoreo ni servicio web) y la regresa.
        /// </summary>
        public CLS_ConfiguracionInfo GetDefaultEntityObject()
        {
            try
            {
                CLS_ConfiguracionInfo Configuracion = ConfiguracionDAL.GetDefaultEntityObject();
                if (Configuracion == null)
                {
                    Configuracion = new CLS_ConfiguracionInfo
                    {
                        URLws = string.Empty,
                        IP = string.Empty,
                        Port = 0,
                        IsMonitored = false,
                        ProductVersion = string.Empty
                    };
                    Configuracion.Id = ConfiguracionDAL.Insert(Configuracion);
                }
                return Configuracion;
            }
            catch (Exception ex)
            { throw new Exception(String.Format("GetDefaultEntityObject: {0}", ex.Message)); }
        }

        /// <summary>
        /// Registra la hora actual como ultima revision del monitor.
        /// </summary>
        public void UpdateLastMonitorCheck()
        {
            try
            {
                if (ConfiguracionDAL.UpdateLastMonitorCheck() == 0)
                {
                    CLS_ConfiguracionInfo Configuracion = GetDefaultEntityObject();
                    Configuracion.LastMonitorCheck = DateTime.Now;
                    ConfiguracionDAL.Update(Configuracion);
                }
            }
            catch (Exception ex)
            { throw new Exception(String.Format("UpdateLastMonitorCheck: {0}", ex.Message)); }
        }

        /// <summary>
        /// Fecha actual y fecha de la ultima revision del monitor, separadas por '|'.
        /// </summary>
        public string LastUpdateMonitor()
        {
            try { return ConfiguracionDAL.LastUpdateMonitor(); }
            catch (Exception ex)
            { throw new Exception(String.Format("LastUpdateMonitor: {0}", ex.Message)); }
        }

        /// <summary>
        /// URL del servicio web configurada; vacia si no hay configuracion.
        /// </summary>
        public string GetWebServiceURL()
        {
            try { return ConfiguracionDAL.GetDefaultEntityObject()?.URLws ?? string.Empty; }
            catch (Exception ex)
            { throw new Exception(String.Format("GetWebServiceURL: {0}", ex.Message)); }
        }

        #endregion

        #region Limpieza de bitacoras

        /// <summary>
        /// Crea el procedimiento de limpieza de bitacoras si la base del sistema no lo tiene.
        /// </summary>
        public void VerifyCleanLogsProcedure()
        {
            try
            {
                if (!ConfiguracionDAL.ExistsProcedure(CleanLogsProcedure))
                    ConfiguracionDAL.CreateProcedure(Properties.Resources.SP_TellMe_CleanLogs);
            }
            catch (Exception ex)
            { throw new Exception(String.Format("VerifyCleanLogsProcedure: {0}", ex.Message)); }
        }

        /// <summary>
        /// Depura las bitacoras ejecutando el procedimiento de limpieza (creandolo si hace falta).
        /// </summary>
        public void CleanLogs()
        {
            try
            {
                VerifyCleanLogsProcedure();
                ConfiguracionDAL.ExecuteProcedure(CleanLogsProcedure);
            }
            catch (Exception ex)
            { throw new Exception(String.Format("CleanLogs: {0}", ex.Message)); }
        }

        #endregion
    }
}
