namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_AlertaInfo -> Relacion entre variables y estatus predefinidos.
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 03/07/2015
    /// </summary>
    public class CLS_AlertaInfo
    {
        /// <summary>
        /// Operators are stored by number, so their explicit values 1 to 6 must not be renumbered
        /// or reordered. CLS_NotificacionExternaInfo.Operador holds the same numbers as a plain
        /// int.
        /// </summary>
        public enum Operadores
        {
            Menor = 1,
            MenorIgual = 2,
            Igual = 3,
            MayorIgual = 4,
            Mayor = 5,
            Diferente = 6
        }

        /// <summary>
        /// Values start at 1, so default(Estatus), which is 0, matches no named member.
        /// CLS_UserPreferencesDETInfo.Prioridad reuses this enum.
        /// </summary>
        public enum Estatus
        {
            Verde = 1,
            Amarillo = 2,
            Rojo = 3
        }

        public enum Niveles
        {
            Bajo = 1,
            Medio = 2,
            Alto = 3
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string User { get; set; }
        public int IdVariable { get; set; }
        public Operadores Operator { get; set; }
        /// <summary>
        /// Limite is an int, so a threshold cannot hold a fraction.
        /// </summary>
        public int Limite { get; set; }
        public Estatus Status { get; set; }
        public Niveles Nivel { get; set; }
        public bool Active { get; set; }
        public bool Shared { get; set; }
        /// <summary>
        /// Plantilla de notificacion (TMNotificacionTemplate); 0 cuando la regla no usa plantilla.
        /// </summary>
        public int IdTemplate { get; set; }
        /// <summary>
        /// Grupo al que se asigna la regla cuando no se asigna a un usuario.
        /// </summary>
        public int IdGroup { get; set; }
        /// <summary>
        /// Puesto al que se asigna la regla cuando no se asigna a un usuario ni a un grupo.
        /// </summary>
        public int IdPuesto { get; set; }
        /// <summary>
        /// Condiciones de la regla, guardadas como detalle del book TMAlertas y evaluadas por
        /// CLS_Alerta_BAL.EvaluateRules sobre los parametros de cada bitacora.
        /// </summary>
        public System.Collections.Generic.List<CLS_AlertaDETInfo> Condiciones { get; set; }

        /// <summary>
        /// Copia de la regla con su propia lista de condiciones.
        /// </summary>
        public CLS_AlertaInfo Clone()
        {
            CLS_AlertaInfo Copia = (CLS_AlertaInfo)MemberwiseClone();
            Copia.Condiciones = Condiciones?.ConvertAll(x => x?.Clone());
            return Copia;
        }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the Alerta table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            /// <summary>
            /// The key column is "NUM_DOC", not "Id", as in most of these entities.
            /// </summary>
            public const string Id = "NUM_DOC";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string User = "User";
            public const string IdVariable = "IdVariable";
            public const string Operator = "Operator";
            public const string Limite = "Limite";
            public const string Status = "Status";
            public const string Nivel = "Nivel";
            public const string Active = "Active";
            public const string Shared = "Shared";
            public const string IdTemplate = "IdTemplate";
            public const string IdGroup = "IdGroup";
            public const string IdPuesto = "IdPuesto";
        }
        #endregion
    }
}
