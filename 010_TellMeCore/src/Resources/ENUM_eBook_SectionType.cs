namespace TellMeCore.Resources
{
    /// <summary>
    /// Seccion de un campo en la plantilla de un book: E = encabezado, D = detalle.
    /// El nombre del miembro es la letra que recibe CLS_Template_Fields.SectionType.
    /// </summary>
    public enum ENUM_eBook_SectionType
    {
        E,
        D
    }
}
