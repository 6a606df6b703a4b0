/*
 * Holds one serializable menu entry as plain properties: its own Id, an IdFather id, a TypeElement
 * code with an IdElement, and a name and description.
 */
using System;
using System.Web;

namespace EntityObjects
{
    /// <summary>
    /// Objeto de datos para la entidad de '"CLS_MenuItem"'
    /// </summary>   
    [Serializable()]
    public class CLS_MenuItem
    {
        public CLS_MenuItem()
        {

        }

        #region "Propiedades"

        public int Id { get; set; }
        public int IdFather { get; set; }

        public int TypeElement { get; set; }

        public int IdElement { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        #endregion
        #region "Campos"

        /// <summary>
        /// FieldNames gives the name of each of the six properties as a string constant, so code
        /// can refer to them without literal text.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "Id";
            public const string IdFather = "IdFather";
            public const string TypeElement = "TypeElement";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string IdElement = "IdElement";

        }
        #endregion
    }
}
