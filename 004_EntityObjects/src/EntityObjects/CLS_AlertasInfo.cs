using System.Collections.Generic;
using TellMeCore.EntityObjects;

namespace EntityObjects
{
    /// <summary>
    /// Regla (alerta) como la ve y la envia la aplicacion movil. Nivel y Status son los valores de
    /// CLS_AlertaInfo.Niveles y CLS_AlertaInfo.Estatus; Active es 1 (activa) o 0. En una regla de otro
    /// usuario en cuya escalacion participa, Active es el de esa escalacion.
    /// </summary>
    public class CLS_AlertasInfo
    {
        public class FieldNames
        {
            /// <summary>
            /// El Id se guarda en la columna NUM_DOC del book TMAlertas.
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string Nivel = "Nivel";
            public const string Status = "Status";
            public const string User = "User";
            public const string IdVariable = "IdVariable";
            public const string Active = "Active";
        }

        #region Propiedades
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Nivel { get; set; }
        public int Status { get; set; }
        public string User { get; set; }
        public int IdVariable { get; set; }
        public int Active { get; set; }
        public List<CLS_AlertaDETInfo> Condiciones { get; set; }
        #endregion
    }
}
