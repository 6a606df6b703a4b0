namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_PrioridadTecnicaInfo -> Identificador de diferentes niveles por multiples variable.
    /// 
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// @date: 27/10/2016
    /// </summary>
    public class CLS_PrioridadTecnicaInfo
    {
        /// <summary>
        /// No explicit values are given, so Nulo = 0, Bajo = 1, Medio = 2 and Alto = 3, and the
        /// default is Nulo. Adding a member anywhere but the end shifts the stored numbers.
        /// </summary>
        public enum NivelProridad
        {
            Nulo,
            Bajo,
            Medio,
            Alto,
        }

        public int Id { get; set; }
        public string Nombre { get; set; }
        public NivelProridad Prioridad { get; set; }

        #region FieldNames inner objects
        /// <summary>
        /// This inner object provides public const string constructs with the 
        /// column names of the PrioridadTecnica table. This can be helpful when assigning
        /// column names to the parameters of a stored procedure.
        /// </summary>
        public class FieldNames
        {
            public const string Id = "NUM_DOC";
            public const string Nombre = "Nombre";
            public const string Prioridad = "Prioridad";
        }
        #endregion
    }
}
