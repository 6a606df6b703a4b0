namespace TellMeCore.EntityObjects
{
    /// <summary>
    /// CLS_AlertaDETInfo -> Condicion de una regla (detalle del book TMAlertas).
    ///
    /// @projectName: TellMe
    /// @subProjectName: TellMeCore
    /// </summary>
    public class CLS_AlertaDETInfo
    {
        /// <summary>
        /// Operadores de comparacion entre el parametro de la bitacora y el valor de la condicion.
        /// Se guardan por numero.
        /// </summary>
        public enum Operadores
        {
            MenorQue = 1,
            MenorIgual = 2,
            Igual = 3,
            MayorIgual = 4,
            MayorQue = 5,
            Diferente = 6,
            Similar = 7,
            EnLaLista = 8
        }

        /// <summary>
        /// Union de la condicion con las anteriores. Se guarda por numero.
        /// </summary>
        public enum Uniones
        {
            And = 0,
            Or = 1
        }

        /// <summary>
        /// Posicion de la condicion dentro de la regla; las condiciones se evaluan de menor a mayor.
        /// </summary>
        public int Orden { get; set; }
        /// <summary>
        /// Nombre del parametro de la bitacora que se compara.
        /// </summary>
        public string Campo { get; set; }
        public string Valor { get; set; }
        public Operadores Operador { get; set; }
        public Uniones OperadorUnion { get; set; }

        /// <summary>
        /// Copia independiente de la condicion.
        /// </summary>
        public CLS_AlertaDETInfo Clone()
        {
            return (CLS_AlertaDETInfo)MemberwiseClone();
        }

        #region FieldNames inner objects
        /// <summary>
        /// Nombres de las columnas del detalle del book TMAlertas.
        /// </summary>
        public class FieldNames
        {
            public const string Orden = "Orden";
            public const string Campo = "Campo";
            public const string Valor = "Valor";
            public const string Operador = "Operador";
            public const string OperadorUnion = "OperadorUnion";
        }
        #endregion
    }
}
