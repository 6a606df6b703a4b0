/*
 * Builds the eBook layout for external notifications and passes entity reads and writes through to
 * a data-layer object. GetBookStructure assembles the book's metadata and template, and takes its
 * field list from GetTemplateFields, so the two constants below feed every structure it returns.
 * Save, GetEntityObject, GetEntityObjects, MarkNotificationNotificado and
 * GetAllRegistersNotNotified each forward to the single data-layer instance created in the
 * constructor. Every public method except GetTemplateFields catches any exception and rethrows a
 * new one whose message is a method-name prefix plus the original message.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System.Collections.Generic;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Each instance owns one data-layer object for its whole lifetime. GetBookStructure and
    /// GetTemplateFields never touch that object, so the template can be built without any data
    /// access.
    /// </summary>
    public class CLS_NotificacionExterna_BAL
    {
        /// <summary>
        /// Assigned once in the constructor and never reassigned in this class, so every data call
        /// made through one instance goes to the same object.
        /// </summary>
        CLS_NotificacionExterna_DAL NotificacionExternaDAL;
        /// <summary>
        /// Because this is a public const, its value is copied into any assembly that reads it at
        /// compile time, so a change here only reaches those callers after they are rebuilt.
        /// GetBookStructure stamps it on the template as the version.
        /// </summary>
        public const string TemplateVersion = "1.0.1.1";
        /// <summary>
        /// Used twice in GetBookStructure, as the book's name and as the template's description, so
        /// renaming it changes both at once. Like TemplateVersion, it is a const, so dependent
        /// assemblies must be rebuilt to see a new value.
        /// </summary>
        public const string BookName = "TMNotificacionesExternas";

        public string ConnectionString { get; set; }

        /// <summary>
        /// The data layer is created eagerly here, so a failure in its constructor surfaces when
        /// this class is created, not on the first data call.
        /// </summary>
        public CLS_NotificacionExterna_BAL()
        {
            this.NotificacionExternaDAL = new CLS_NotificacionExterna_DAL();
        }
        /// <summary>
        /// AssemblyName is passed unchanged as the first CLS_BookStructure argument, and the
        /// literal "Book" is passed as the third. Nothing here checks AssemblyName, so a null or
        /// empty value reaches CLS_BookStructure as it is.
        /// </summary>
        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo BookInfo = new CLS_BookInfo();
                BookInfo.Name = BookName; // Nombre del Libro
                BookInfo.Description = "Book para las Notificaciones Externas";
                // The book is always built with status Activo; this method has no path that
                // produces any other status.
                BookInfo.Status = CLS_BookInfo.eStatus.Activo;

                // Definir los campos.
                CLS_Template Template = new CLS_Template();
                Template.Version = TemplateVersion;
                Template.Description = BookName;
                // The field list is rebuilt on every call, so each returned structure gets a newly
                // built collection.
                Template.Fields = this.GetTemplateFields();

                return new CLS_BookStructure(AssemblyName, BookInfo, "Book", Template);
            }
            catch (System.Exception ex)
            {
                // Any failure, including a char.Parse error raised while the fields are built,
                // comes out as a plain Exception whose message starts with "GetBookStructure: ".
                // The original exception is not attached as an inner exception.
                throw new System.Exception($"GetBookStructure: {ex.Message}");
            }
        }
        /// <summary>
        /// Builds 26 fields in a fixed order, and that order is the order of the returned
        /// collection. All fields share section type E, X coordinate 5, width 112 and
        /// ActualizaChecka set to true. They differ in name, type (TEXTO, FECHA, NUMERO or SINO), Y
        /// coordinate, tab index and length. Every block follows the same steps: create a new
        /// object, set its properties, then Add it.
        /// </summary>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            CLS_Template_Field_Collection FieldCollection = new CLS_Template_Field_Collection();
            CLS_Template_Fields FieldInfo = new CLS_Template_Fields();

            // Notificacion Externa:
            FieldInfo = new CLS_Template_Fields();
            // char.Parse turns the enum member's name into a single char. E.ToString() yields "E",
            // so SectionType becomes 'E'. If that member had a name longer than one character,
            // char.Parse would throw a FormatException and the whole method would fail.
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            // FieldType stores the enum member's name as text, here "TEXTO", not its numeric
            // value.
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "Titulo";
            FieldInfo.Description = "Titulo de la notificacion externa";
            // Fields are stacked down one column: X stays at 5 for every field while Y increases
            // from one block to the next, starting at 26 here.
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 26;
            FieldInfo.Width = 112;
            // Tab indexes rise with each block, starting at 4 here, so keyboard order follows the
            // order in which fields are added.
            FieldInfo.TabIndex = 4;
            // Length is 300 for every field except User.
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "User";
            FieldInfo.Description = "Usuario";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 48;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 8;
            // User is the only field with a length other than 300, limited to 50.
            FieldInfo.Length = 50;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            // Fecha is the only field of type FECHA.
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.FECHA.ToString();
            FieldInfo.FieldName = "Fecha";
            FieldInfo.Description = "Fecha de la notificacion";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 80;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 12;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            // Valor is the first of eight NUMERO fields; the other seven are IdVariable, IdRegla,
            // Operador, Limite, Estatus, Nivel and IdReporte.
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.NUMERO.ToString();
            FieldInfo.FieldName = "Valor";
            FieldInfo.Description = "Valor";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 102;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 16;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.NUMERO.ToString();
            // IdVariable and IdRegla have the same names as two of the three arguments of
            // MarkNotificationNotificado.
            FieldInfo.FieldName = "IdVariable";
            FieldInfo.Description = "ID de la variable";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 124;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 20;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "NombreVariable";
            FieldInfo.Description = "Nombre de la variable";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 146;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 24;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "DescripcionVariable";
            FieldInfo.Description = "Descripcion de la variable";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 168;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 28;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.NUMERO.ToString();
            FieldInfo.FieldName = "IdRegla";
            FieldInfo.Description = "ID de la Regla";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 190;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 32;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "NombreRegla";
            FieldInfo.Description = "Nombre de la Regla";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 212;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 36;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "DescripcionRegla";
            FieldInfo.Description = "Descripcion de la Regla";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 234;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 40;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.NUMERO.ToString();
            FieldInfo.FieldName = "Operador";
            FieldInfo.Description = "Operador";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 256;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 44;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.NUMERO.ToString();
            FieldInfo.FieldName = "Limite";
            FieldInfo.Description = "Limite";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 278;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 48;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.NUMERO.ToString();
            FieldInfo.FieldName = "Estatus";
            FieldInfo.Description = "Estatus";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 300;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 52;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.NUMERO.ToString();
            FieldInfo.FieldName = "Nivel";
            FieldInfo.Description = "Nivel";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 322;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 56;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.NUMERO.ToString();
            FieldInfo.FieldName = "IdReporte";
            FieldInfo.Description = "ID de reporte asociado";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 344;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 60;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            // Five key/value text pairs follow. The first pair has no numeric suffix on its field
            // names, while the next four end in 2 to 5, so any code that builds these names in a
            // loop must handle the first pair separately.
            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "ClaveParametro";
            FieldInfo.Description = "Clave del parametro 1";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 366;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 64;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "ValorParametro";
            FieldInfo.Description = "Valor del parametro 1";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 388;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 68;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);
            
            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "ClaveParametro2";
            FieldInfo.Description = "Clave del parametro 2";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 410;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 72;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "ValorParametro2";
            FieldInfo.Description = "Valor del parametro 2";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 432;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 76;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "ClaveParametro3";
            FieldInfo.Description = "Clave del parametro 3";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 456;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 80;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "ValorParametro3";
            FieldInfo.Description = "Valor del parametro 3";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 478;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 84;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "ClaveParametro4";
            FieldInfo.Description = "Clave del parametro 4";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 500;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 92;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "ValorParametro4";
            FieldInfo.Description = "Valor del parametro 4";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 522;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 96;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "ClaveParametro5";
            FieldInfo.Description = "Clave del parametro 5";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 544;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 100;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.TEXTO.ToString();
            FieldInfo.FieldName = "ValorParametro5";
            FieldInfo.Description = "Valor del parametro 5";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 566;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 104;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            FieldInfo = new CLS_Template_Fields();
            FieldInfo.SectionType = char.Parse(TellMeCore.Resources.ENUM_eBook_SectionType.E.ToString());
            // Procesado is the only SINO field and the last one added.
            FieldInfo.FieldType = TellMeCore.Resources.ENUM_eBook_FieldType.SINO.ToString();
            FieldInfo.FieldName = "Procesado";
            FieldInfo.Description = "Procesado?";
            FieldInfo.Coord_X = 5;
            FieldInfo.Coord_Y = 588;
            FieldInfo.Width = 112;
            FieldInfo.TabIndex = 108;
            FieldInfo.Length = 300;
            FieldInfo.ActualizaChecka = true;
            FieldCollection.Add(FieldInfo);

            // The collection is returned as built, with no sorting, so callers see the fields in
            // the order they were added above.
            return FieldCollection;
        }
        /// <summary>
        /// Chooses between insert and update using Id alone. An Id of 0 means a new record and goes
        /// to Insert; any other value, including a negative one, goes to Update. The int returned
        /// is whatever the data layer returns for that call, and this method does not interpret it.
        /// </summary>
        public int Save(CLS_NotificacionExternaInfo NotificacionExternaInfo)
        {
            try
            {
                if (NotificacionExternaInfo != null)
                {
                    if (NotificacionExternaInfo.Id == 0)
                    {
                        return this.NotificacionExternaDAL.Insert(NotificacionExternaInfo);
                    }
                    else
                    {
                        return this.NotificacionExternaDAL.Update(NotificacionExternaInfo);
                    }
                }
                else
                {
                    // Null input is rejected here, but the throw is caught by the handler below.
                    // The caller therefore receives "Save: No recibí el parámetro correcto para
                    // guardar los datos." as the message.
                    throw new System.Exception("No recibí el parámetro correcto para guardar los datos.");
                }
            }
            catch (System.Exception ex)
            {
                // Only the message text survives the rethrow; the original exception type and
                // stack trace are not kept. Each layer adds its own prefix, so a data-layer error
                // "X" reaches the caller as "Save: X".
                throw new System.Exception($"Save: {ex.Message}");
            }
        }
        /// <summary>
        /// Takes a long Id, while Save tests the entity's Id against 0. Whatever object the data
        /// layer returns for that Id is passed back unchanged.
        /// </summary>
        public CLS_NotificacionExternaInfo GetEntityObject(long Id)
        {
            try
            {
                return this.NotificacionExternaDAL.GetEntityObject(Id);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception($"GetEntityObject: {ex.Message}");
            }
        }
        /// <summary>
        /// Returns the data layer's list as it is, with no filtering, sorting or copying at this
        /// level.
        /// </summary>
        public List<CLS_NotificacionExternaInfo> GetEntityObjects()
        {
            try
            {
                return this.NotificacionExternaDAL.GetEntityObjects();
            }
            catch (System.Exception ex)
            {
                throw new System.Exception($"GetEntityObject: {ex.Message}");
            }
        }
        /// <summary>
        /// All three ids are forwarded unchanged; nothing at this level checks them for zero or
        /// negative values.
        /// </summary>
        public void MarkNotificationNotificado(int idNotificacionExterna, int IdVariable, int IdRegla)
        {
            try
            {
                this.NotificacionExternaDAL.MarkNotificationNotificado(idNotificacionExterna, IdVariable, IdRegla);
            }
            catch (System.Exception ex)
            {
                // The prefix identifies this method, so a failure in the data layer reaches the
                // caller as "MarkNotificationNotificado: " followed by the original text.
                throw new System.Exception($"MarkNotificationNotificado: {ex.Message}");
            }

        }
        /// <summary>
        /// Which records count as not notified is decided entirely by the data layer; this method
        /// only adds the error prefix when that call fails.
        /// </summary>
        public List<CLS_NotificacionExternaInfo> GetAllRegistersNotNotified()
        {
            try
            {
                return this.NotificacionExternaDAL.GetAllRegistersNotNotified();
            }
            catch (System.Exception ex)
            {
                throw new System.Exception($"GetAllRegistersNotNotified: {ex.Message}");
            }
        }
    }
}
