using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Capa de negocio de la bitacora de las variables (book TMBitacora): estructura del book y
    /// acceso a las lecturas y sus parametros por medio de CLS_Bitacora_DAL.
    /// </summary>
    public class CLS_Bitacora_BAL : IBitacora_BAL
    {
        CLS_Bitacora_DAL BitacoraDAL;

        /// <summary>
        /// Cadena de conexion de los datos; un valor vacio conserva la del sistema (GLOBAL.CONFIG).
        /// </summary>
        public string ConnectionString
        {
            get { return BitacoraDAL.ConnectionString; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    BitacoraDAL.ConnectionString = value;
            }
        }

        public CLS_Bitacora_BAL()
        {
            BitacoraDAL = new CLS_Bitacora_DAL();
        }

        #region Structure Information

        public const string TemplateVersion = "1.0.1.0";
        public const string BookName = CLS_Bitacora_DAL.BookName;

        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para la Bitacora de las variables";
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
            try { return BuildTemplateFields(); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

        /// <summary>
        /// Campos de la bitacora, compartidos con su respaldo (TMBitacora_Backup). Encabezado: la
        /// lectura. Detalle: sus parametros.
        /// </summary>
        internal static CLS_Template_Field_Collection BuildTemplateFields()
        {
            CLS_Template_Field_Collection Fields = new CLS_Template_Field_Collection();

            Fields.Add(NewField('E', "NUMERO", "IdVariable", "Id de la variable", 1, 20));
            Fields.Add(NewField('E', "FECHA", "DateUpdate", "Fecha de la lectura", 2, 20));
            Fields.Add(NewField('E', "NUMERO", "WeekUpdate", "Semana de la lectura", 3, 20));
            Fields.Add(NewField('E', "TEXTO", "DayUpdate", "Dia de la lectura", 4, 50));
            Fields.Add(NewField('E', "TEXTO", "HourUpdate", "Hora de la lectura", 5, 50));
            Fields.Add(NewField('E', "NUMERO", "Value", "Valor o identificador del registro", 6, 20));

            Fields.Add(NewField('D', "TEXTO", "Nombre", "Nombre del parametro", 7, 500));
            Fields.Add(NewField('D', "TEXTO", "Valor", "Valor del parametro", 8, 8000));

            return Fields;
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
        /// Guarda la lectura con sus parametros: Id 0 la registra, cualquier otro la actualiza.
        /// </summary>
        /// <returns>Identificador de la lectura</returns>
        public int Save(CLS_BitacoraInfo BitacoraInfo)
        {
            try
            {
                if (BitacoraInfo != null)
                {
                    if (BitacoraInfo.Id == 0)
                        return BitacoraDAL.Insert(BitacoraInfo);
                    else
                    {
                        BitacoraDAL.Update(BitacoraInfo);
                        return BitacoraInfo.Id;
                    }
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
            { throw new Exception(String.Format("Save: {0}", ex.Message)); }
        }

        /// <summary>
        /// Como Save, pero una lectura nueva que ya esta registrada para la variable (mismo
        /// identificador en Value) no se vuelve a guardar: regresa el Id de la existente.
        /// </summary>
        public int SaveIfNotExists(CLS_BitacoraInfo BitacoraInfo)
        {
            try
            {
                if (BitacoraInfo != null)
                {
                    if (BitacoraInfo.Id == 0)
                        return BitacoraDAL.InsertIfNotExists(BitacoraInfo);
                    else
                        return Save(BitacoraInfo);
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
            { throw new Exception(String.Format("SaveIfNotExists: {0}", ex.Message)); }
        }

        public CLS_BitacoraInfo GetEntityObject(long Id)
        {
            try { return BitacoraDAL.GetEntityObject(Id); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObject: {0}", ex.Message)); }
        }

        /// <summary>
        /// Lecturas de la variable, de la mas reciente a la mas antigua.
        /// </summary>
        public List<CLS_BitacoraInfo> GetEntityObjectsByIdVariable(int Id)
        {
            try { return BitacoraDAL.GetEntityObjectsByIdVariable(Id); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObjectsByIdVariable: {0}", ex.Message)); }
        }

        /// <summary>
        /// Lecturas escritas por los triggers de las variables que aun estan en TMLogsTrigger.
        /// </summary>
        public List<CLS_BitacoraInfo> GetEntityObjectsFromTrigger()
        {
            try { return BitacoraDAL.GetEntityObjectsFromTrigger(); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObjectsFromTrigger: {0}", ex.Message)); }
        }

        public int GetLastIdBitacora(int idVariable)
        {
            try { return BitacoraDAL.GetLastIdBitacora(idVariable); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetLastIdBitacora: {0}", ex.Message)); }
        }

        #endregion

        #region Utilerias

        /// <summary>
        /// Sustituye en el texto cada @Nombre de un parametro de la bitacora por su valor. Los
        /// nombres mas largos se sustituyen primero, para que @TEMP no altere @TEMPERATURA.
        /// </summary>
        public static string AttachLogValues(string Text, CLS_BitacoraInfo BitacoraInfo)
        {
            try
            {
                if (string.IsNullOrEmpty(Text) || BitacoraInfo?.Parametros == null)
                    return Text;

                foreach (CLS_BitacoraParametroInfo Parametro in BitacoraInfo.Parametros
                    .Where(x => !string.IsNullOrWhiteSpace(x?.Nombre))
                    .OrderByDescending(x => x.Nombre.Trim().Length))
                {
                    Text = Text.Replace("@" + Parametro.Nombre.Trim(), Parametro.Valor ?? string.Empty);
                }
                return Text;
            }
            catch (Exception ex)
            { throw new Exception(String.Format("AttachLogValues: {0}", ex.Message)); }
        }

        #endregion
    }
}
