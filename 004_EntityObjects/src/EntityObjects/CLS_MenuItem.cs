/*
 * Menu entry record holding an Id, IdFather, TypeElement, IdElement, Name and Description.
 * FieldNames mirrors these six properties as string constants, one per property.
 */
using System.Data.SqlClient;
using System.Web;

using ConsoftEBAL = LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using ConsoftEEntity = LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using ConsoftECoreFoundation = LORVAVEX.MINETRA.CoreFoundation.eBook;
namespace EntityObjects
{
    public class CLS_MenuItem
    {
        /// <summary>
        /// Each constant's value equals its own name. Renaming a property therefore leaves a stale
        /// constant unless that constant is changed too.
        /// </summary>
        public class FieldNames
        {
            // entity
            public const string Id = "Id";
            public const string IdFather = "IdFather";
            public const string TypeElement = "TypeElement";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string IdElement = "IdElement";
        }

        #region Entity
        /// <summary>
        /// There are no constructor defaults, so the ints start at 0 and the strings at null.
        /// </summary>
        public CLS_MenuItem() { }

        // Propiedades
        public int Id { get; set; }
        public int IdFather { get; set; }
        public int TypeElement { get; set; }
        public int IdElement { get; set; }

        public string Name { get; set; }
        public string Description { get; set; }
        #endregion
    }
}
