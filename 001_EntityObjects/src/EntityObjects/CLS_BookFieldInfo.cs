/*
 * Holds one field definition of a book, returned in lists by CLS_Ebook_BAL.GetBookFields. The
 * values are id, help id, name, description, type, tab order and whether entry is required.
 */
using System;

namespace EntityObjects
{
    public class CLS_BookFieldInfo
    {
        #region Constructors

        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public CLS_BookFieldInfo()
        {
            
        }

        #endregion

        /// <summary>
        /// String constants equal to the property names, for code that needs a field's name as
        /// text; a renamed property needs its constant kept in step.
        /// </summary>
        public class BookField
        {
            public const string Id = "Id";
            public const string IdHelp = "IdHelp";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string Type = "Type";
            public const string TabIndex = "TabIndex";
            public const string Obligatorio = "Obligatorio";
        }

        public int Id
        {
            get;
            set;
        }
        public int IdHelp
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
        public int TabIndex
        {
            get;
            set;
        }
        /// <summary>
        /// Campo de captura obligatoria
        /// </summary>
        public bool Obligatorio
        {
            get;
            set;
        }
    }
}
