using System;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Variables por defecto de los modulos (satelites) de la plataforma. Cada variable llama a un
    /// procedimiento de los recursos (SP_*_Notify) y la acompana el reporte de detalle de los recursos
    /// (CLS_ReportsBAL.GetOrCreate*). Se puede ejecutar varias veces: los procedimientos y reportes se
    /// actualizan y una variable que ya existe (por su procedimiento) no se vuelve a crear.
    /// </summary>
    public class CLS_NotificacionesModulos
    {
        #region Attributes

        CLS_Variable_BAL VariableBAL;
        CLS_Configuracion_DAL ConfiguracionDAL;
        CLS_ReportsBAL ReportsBAL;

        #endregion

        public CLS_NotificacionesModulos()
        {
            VariableBAL = new CLS_Variable_BAL();
            ConfiguracionDAL = new CLS_Configuracion_DAL();
            ReportsBAL = new CLS_ReportsBAL();
        }

        #region AuditaNet

        /// <summary>
        /// Crea las variables por defecto de AuditaNet (comprobantes de la empresa contra el SAT), con sus
        /// procedimientos y sus reportes.
        /// </summary>
        public void CreateVariablesDefaultAuditaNet()
        {
            try
            {
                CreateVariableDefault("Diferencia Empresa vs SAT", "Empresas con comprobantes del mes que estan solo en la empresa o solo en el SAT (AuditaNET).",
                    "AN_DIFSAT", "SP_DiferenciaEmpresaVsSAT_Notify", Properties.Resources.SP_DiferenciaEmpresaVsSAT_Notify);
                ReportsBAL.GetOrCreateDiferenciaEmpresaVsSAT();

                CreateVariableDefault("Pagos ERP Inexistentes", "Pagos del ERP de los ultimos 30 dias sin complemento de pago recibido (AuditaNET).",
                    "AN_PAGOSERP", "SP_PagosERPInexistentes_Notify", Properties.Resources.SP_PagosERPInexistentes_Notify);
                ReportsBAL.GetOrCreatePagosERPInexistentes();

                CreateVariableDefault("Descargados vs Metadatos", "Empresas cuya cantidad de comprobantes descargados del mes difiere de sus metadatos (AuditaNET).",
                    "AN_DESCMETA", "SP_DescargadosVsMetadatos_Notify", Properties.Resources.SP_DescargadosVsMetadatos_Notify);
                ReportsBAL.GetOrCreateDescargadosVsMetadatosCantidades();
            }
            catch (Exception ex)
            { throw new Exception(String.Format("CreateVariablesDefaultAuditaNet: {0}", ex.Message)); }
        }

        #endregion

        #region Privados

        /// <summary>
        /// Crea o actualiza el procedimiento de la variable y crea la variable (diaria, a las 8) si no hay
        /// una que lo llame.
        /// </summary>
        private void CreateVariableDefault(string Name, string Description, string Clave, string StoreProcedure, string ScriptSQL)
        {
            try
            {
                VariableBAL.SaveProcedure(!ConfiguracionDAL.ExistsProcedure(StoreProcedure), StoreProcedure, ScriptSQL);

                if (VariableBAL.GetEntityObjects()?.Exists(x => StoreProcedure.Equals(x.StoreProcedure, StringComparison.OrdinalIgnoreCase)) == true)
                    return;

                VariableBAL.Save(new CLS_VariableInfo()
                {
                    Name = Name,
                    Description = Description,
                    Clave = Clave,
                    StoreProcedure = StoreProcedure,
                    Frecuency = CLS_VariableInfo.Frecuencia.Diario,
                    Day = CLS_VariableInfo.Dias.NoAplica,
                    Hour = 8,
                    RelatedBook = string.Empty,
                    TipoConfiguracion = CLS_VariableInfo.TypeConfiguration.StoreProcedure
                });
            }
            catch (Exception ex)
            { throw new Exception(String.Format("CreateVariableDefault: {0}", ex.Message)); }
        }

        #endregion
    }
}
