using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System;
using System.Collections.Generic;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Business layer de las configuraciones de escalacion de las reglas (book TMRuleEscalation)
    /// sobre CLS_RuleEscalation_DAL.
    /// </summary>
    public class CLS_RuleEscalation_BAL
    {
        CLS_RuleEscalation_DAL RuleEscalationDAL;
        public string ConnectionString { get; set; }

        public CLS_RuleEscalation_BAL()
        {
            RuleEscalationDAL = new CLS_RuleEscalation_DAL();
        }

        #region Structure Information

        public const string TemplateVersion = "1.0.1.0";
        public const string BookName = CLS_RuleEscalation_DAL.BookName;

        /// <summary>
        /// Regresa la estructura del book de escalaciones.
        /// </summary>
        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para las Escalaciones de las Reglas";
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
        /// Encabezado: la regla, el criterio de resolucion y si esta activa. Detalle: un renglon por paso de escalacion;
        /// los enumerados y los valores si/no se guardan como numero.
        /// </summary>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            try
            {
                CLS_Template_Field_Collection Fields = new CLS_Template_Field_Collection();
                Fields.Add(NewField('E', "NUMERO", "IdRegla", "Regla a escalar", 26, 4, 20));
                Fields.Add(NewField('E', "TEXTO", "SQLEstatus", "Consulta que indica si la notificacion esta resuelta", 48, 8, 4000));
                Fields.Add(NewField('E', "NUMERO", "Activo", "Activa?", 70, 12, 20));

                Fields.Add(NewField('D', "TEXTO", "User", "Usuario a notificar", 92, 16, 50));
                Fields.Add(NewField('D', "NUMERO", "Retraso", "Minutos de espera", 114, 20, 20));
                Fields.Add(NewField('D', "NUMERO", "Criterio", "Criterio (0 No enterada, 1 No resuelta)", 136, 24, 20));
                Fields.Add(NewField('D', "NUMERO", "Nivel", "Nivel de la notificacion", 158, 28, 20));
                Fields.Add(NewField('D', "NUMERO", "Estatus", "Estatus de la notificacion", 180, 32, 20));
                Fields.Add(NewField('D', "NUMERO", "Activo", "Activo?", 202, 36, 20));
                return Fields;
            }
            catch (Exception ex)
                { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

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
        /// Guarda la configuracion: con Id 0 la agrega y regresa su folio; con otro Id la actualiza y regresa el mismo Id.
        /// Al actualizar sin Escalaciones (null) se conservan los pasos guardados, y sin SQLEstatus (null) el criterio guardado,
        /// de modo que basta enviar Id, IdRegla y Activo para activar o desactivar la escalacion.
        /// </summary>
        public int Save(CLS_RuleEscalation RuleEscalation)
        {
            try
            {
                if (RuleEscalation != null)
                {
                    if (RuleEscalation.Id == 0)
                    {
                        if (RuleEscalation.Escalaciones == null)
                            RuleEscalation.Escalaciones = new List<CLS_RuleEscalationDETInfo>();
                        return RuleEscalationDAL.Insert(RuleEscalation);
                    }
                    else
                    {
                        if (RuleEscalation.Escalaciones == null || RuleEscalation.SQLEstatus == null)
                        {
                            CLS_RuleEscalation Guardada = RuleEscalationDAL.GetEntityObject(RuleEscalation.Id);
                            if (Guardada == null)
                                throw new Exception(String.Format("No existe la escalación {0}.", RuleEscalation.Id));
                            if (RuleEscalation.Escalaciones == null)
                                RuleEscalation.Escalaciones = Guardada.Escalaciones ?? new List<CLS_RuleEscalationDETInfo>();
                            if (RuleEscalation.SQLEstatus == null)
                                RuleEscalation.SQLEstatus = Guardada.SQLEstatus;
                        }
                        RuleEscalationDAL.Update(RuleEscalation);
                        return RuleEscalation.Id;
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
            try { return RuleEscalationDAL.DeleteLogic(Id); }
            catch (Exception ex)
                { throw new Exception(String.Format("DeleteLogic: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa todas las configuraciones vigentes con sus pasos; null si no hay ninguna.
        /// </summary>
        public List<CLS_RuleEscalation> GetEntityObjects()
        {
            try { return RuleEscalationDAL.GetEntityObjects(); }
            catch (Exception ex)
                { throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message)); }
        }
        #endregion
    }
}
