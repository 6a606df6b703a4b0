/*
 * Describes the TMPrioridadTecnica book for the eBook framework. GetBookStructure builds an active
 * book info and a template at TemplateVersion, then fills the template's fields from
 * GetTemplateFields, which builds two header fields through NewField. Any failure is rethrown as a
 * plain Exception whose message is prefixed with the method name, so the original exception type
 * is not kept.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Capa de negocio de las prioridades tecnicas (book TMPrioridadTecnica): la estructura del
    /// book que crea el CHK.
    /// </summary>
    public class CLS_PrioridadTecnica_BAL
    {
        public string ConnectionString { get; set; }

        public CLS_PrioridadTecnica_BAL()
        {
        }

        #region Structure Information

        public const string TemplateVersion = "1.0.1.0";
        public const string BookName = "TMPrioridadTecnica";

        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para las Prioridades Tecnicas";
                bkInfo.Status = CLS_BookInfo.eStatus.Activo;

                CLS_Template Template = new CLS_Template();
                Template.Version = TemplateVersion;
                Template.Description = BookName;
                Template.Fields = GetTemplateFields();

                return new CLS_BookStructure(AssemblyName, bkInfo, "Book", Template);
            }
            catch (Exception ex)
            { throw new Exception(String.Format("GetBookStructure: {0}", ex.Message)); }
        }

        public CLS_Template_Field_Collection GetTemplateFields()
        {
            try
            {
                CLS_Template_Field_Collection Fields = new CLS_Template_Field_Collection();

                // Both fields go in the header ('E') section. Their positions 1 and 2 set each
                // field's vertical place and tab order through NewField.
                Fields.Add(NewField('E', "TEXTO", "Nombre", "Nombre", 1, 500));
                Fields.Add(NewField('E', "NUMERO", "Prioridad", "Prioridad", 2, 20));

                return Fields;
            }
            catch (Exception ex)
            { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

        private static CLS_Template_Fields NewField(char SectionType, string FieldType, string FieldName, string Description, int Posicion, int Length)
        {
            CLS_Template_Fields fld = new CLS_Template_Fields();
            fld.SectionType = SectionType; fld.FieldType = FieldType; fld.FieldName = FieldName; fld.Description = Description;
            // Layout comes from Posicion: Y = 26 + (Posicion - 1) * 22 and TabIndex = Posicion *
            // 4. So Posicion 1 gives Y 26 and tab 4, and Posicion 2 gives Y 48 and tab 8; every
            // field shares X 5 and width 112.
            fld.Coord_X = 5; fld.Coord_Y = 26 + (Posicion - 1) * 22; fld.Width = 112; fld.TabIndex = Posicion * 4; fld.Length = Length; fld.ActualizaChecka = true;
            return fld;
        }

        #endregion
    }
}
