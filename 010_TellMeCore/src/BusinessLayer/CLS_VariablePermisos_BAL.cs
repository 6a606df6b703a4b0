/*
 * Reads and writes the TMVariablePermisos book, whose rows tie a variable to a public flag, a
 * user, a group or a position (IdRol). Save, DeleteLogic and GetEntityObjectsByIdVariable pass
 * straight through to CLS_VariablePermisos_DAL. GetBookStructure builds the book definition from
 * GetTemplateFields, which takes its field names from the DAL's column constants, so the template
 * and the data access use the same names. Every method rewraps a failure as a plain Exception
 * prefixed with its own name.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System;
using System.Collections.Generic;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Capa de negocio de los permisos de las variables (book TMVariablePermisos). Los permisos se
    /// consultan junto con las variables en CLS_Variable_DAL.
    /// </summary>
    public class CLS_VariablePermisos_BAL
    {
        /// <summary>
        /// Created in the constructor; it holds the connection string that the property below
        /// exposes.
        /// </summary>
        CLS_VariablePermisos_DAL VariablePermisosDAL;

        /// <summary>
        /// Cadena de conexion de los datos; un valor vacio conserva la del sistema (GLOBAL.CONFIG).
        /// </summary>
        public string ConnectionString
        {
            get { return VariablePermisosDAL.ConnectionString; }
            set
            {
                // Null or empty values are ignored, so assigning an empty string keeps the DAL's
                // current connection string instead of clearing it.
                if (!string.IsNullOrEmpty(value))
                    VariablePermisosDAL.ConnectionString = value;
            }
        }

        public CLS_VariablePermisos_BAL()
        {
            VariablePermisosDAL = new CLS_VariablePermisos_DAL();
        }

        #region Basic Methods

        /// <summary>
        /// Agrega un permiso a la variable; regresa su identificador.
        /// </summary>
        public int Save(CLS_VariablePermisosInfo PermisoInfo)
        {
            try { return VariablePermisosDAL.Insert(PermisoInfo); }
            catch (Exception ex)
            { throw new Exception(String.Format("Save: {0}", ex.Message)); }
        }

        /// <summary>
        /// Logical delete by Id; returns whatever count the DAL reports.
        /// </summary>
        public int DeleteLogic(int Id)
        {
            try { return VariablePermisosDAL.DeleteLogic(Id); }
            catch (Exception ex)
            { throw new Exception(String.Format("DeleteLogic: {0}", ex.Message)); }
        }

        /// <summary>
        /// Returns the permissions of one variable exactly as the DAL gives them, with no extra
        /// filtering or null handling here.
        /// </summary>
        public List<CLS_VariablePermisosInfo> GetEntityObjectsByIdVariable(int IdVariable)
        {
            try { return VariablePermisosDAL.GetEntityObjectsByIdVariable(IdVariable); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObjectsByIdVariable: {0}", ex.Message)); }
        }

        #endregion

        #region Structure Information

        public const string TemplateVersion = "1.0.1.0";
        /// <summary>
        /// Taken from the DAL so the book structure and the data access share one book name.
        /// </summary>
        public const string BookName = CLS_VariablePermisos_DAL.BookName;

        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para los Permisos de las variables";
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

                // All five are numeric header ('E') fields of length 20. Positions 1 to 5 give Y
                // 26, 48, 70, 92 and 114, and tab indexes 4, 8, 12, 16 and 20.
                Fields.Add(NewField('E', "NUMERO", CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdVariable, "Id de la variable", 1, 20));
                Fields.Add(NewField('E', "NUMERO", CLS_VariablePermisos_DAL.VariablePermissionsColumns.IsPublic, "Variable publica", 2, 20));
                Fields.Add(NewField('E', "NUMERO", CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdUser, "Id del usuario", 3, 20));
                Fields.Add(NewField('E', "NUMERO", CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdGroup, "Id del grupo", 4, 20));
                Fields.Add(NewField('E', "NUMERO", CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdRol, "Id del puesto", 5, 20));

                return Fields;
            }
            catch (Exception ex)
            { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

        private static CLS_Template_Fields NewField(char SectionType, string FieldType, string FieldName, string Description, int Posicion, int Length)
        {
            CLS_Template_Fields fld = new CLS_Template_Fields();
            fld.SectionType = SectionType; fld.FieldType = FieldType; fld.FieldName = FieldName; fld.Description = Description;
            // Example: Posicion 5 (IdRol) gives Y = 26 + 4 * 22 = 114 and TabIndex = 20, with the
            // shared X 5 and width 112.
            fld.Coord_X = 5; fld.Coord_Y = 26 + (Posicion - 1) * 22; fld.Width = 112; fld.TabIndex = Posicion * 4; fld.Length = Length; fld.ActualizaChecka = true;
            return fld;
        }

        #endregion
    }
}
