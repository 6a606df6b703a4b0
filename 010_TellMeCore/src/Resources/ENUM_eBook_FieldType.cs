namespace TellMeCore.Resources
{
    /// <summary>
    /// Tipo de un campo en la plantilla de un book. El nombre del miembro es el texto que recibe
    /// CLS_Template_Fields.FieldType.
    /// </summary>
    public enum ENUM_eBook_FieldType
    {
        TEXTO,
        NUMERO,
        FECHA,
        SINO
    }
}
