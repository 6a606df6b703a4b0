/*
 * Holds one system parameter as listed by CLS_Parametros_BAL.getParameters. The values are id,
 * report id, name, description, type, help id and MinetraElement.
 */
using System;

namespace EntityObjects
{
    public class CLS_ParametrosInfo
    {
        #region Constructors

        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public CLS_ParametrosInfo()
        {
            
        }

        #endregion

        /// <summary>
        /// The constants repeat the property names as text. IsReport has a constant but no property
        /// in this class, so any value under that name is not held here.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "Id";
            public const string IdReport = "IdReport";
            public const string IsReport = "IsReport";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string Type = "Type";
            public const string IdHelp = "IdHelp";
            public const string MinetraElement = "MinetraElement";
        }

        public int Id
        {
            get;
            set;
        }
        public int IdReport
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
        public string Type
        {
            get;
            set;
        }
        public int IdHelp
        {
            get;
            set;
        }
        public int MinetraElement
        {
            get;
            set;
        }
    }
}
