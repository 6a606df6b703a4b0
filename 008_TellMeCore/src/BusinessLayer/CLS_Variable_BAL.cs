/*
 * Business layer for variable records, built around one CLS_Variable_DAL instance that the
 * constructor creates and every instance method shares. GetBookStructure and GetTemplateFields
 * describe the "TMVariables" book: its fields, types and screen positions. GetVariableWithStatus
 * merges stored variables with the monitor's XML status data. GetData builds a display table of
 * the variables the current global user may see, working out each row's next run time the same way
 * as the static getNextUpdateVariable and getDay. Most methods catch any exception and throw a new
 * one whose message is a method label plus the original message.
 */
#region Librerias
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;
using TellMeCore.EntityObjects;

#endregion Librerias

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Instance methods reach the database only through the data-layer field set in the
    /// constructor. The static helpers getNextUpdateVariable and getDay use no instance state and
    /// need no object.
    /// </summary>
    public class CLS_Variable_BAL
    {
        #region Variables
        /// <summary>
        /// Referencia a la capa de datos 
        /// </summary>
        private DataLayer.CLS_Variable_DAL VariableDAL;
        /// <summary>
        /// Conexión hacia la base de datos
        /// </summary>
        public string ConnectionString { get; set; }
        /// <summary>
        /// Versión del template
        /// </summary>
        public const string TemplateVersion = "1.0.1.7";
        /// <summary>
        /// GetBookStructure uses this value twice: as the book's Name and as the template's
        /// Description.
        /// </summary>
        public const string BookName = "TMVariables";
        #endregion Variables

        #region Constructores
        public CLS_Variable_BAL()
        {
            // The one data-layer object reused by every instance call below; a CLS_Variable_BAL
            // built any other way would have a null field and fail on first use.
            VariableDAL = new DataLayer.CLS_Variable_DAL();
        }
        #endregion Constructores

        #region Methods
        #region Book Structure
        /// <summary>
        /// Assembles the book description from fixed values: name TMVariables, a fixed description
        /// text, status Activo, and a template carrying TemplateVersion and the field list. The
        /// caller supplies AssemblyName, which goes unchanged into the CLS_BookStructure
        /// constructor together with the literal "Book".
        /// </summary>
        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_BookInfo BookInfo = new LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_BookInfo();
                BookInfo.Name = BookName;
                BookInfo.Description = "Book para las Variables";
                BookInfo.Status = LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_BookInfo.eStatus.Activo;

                CLS_Template template = new CLS_Template();
                template.Version = TemplateVersion;
                template.Description = BookName;
                // GetTemplateFields builds new field objects on every call, so each returned
                // structure has its own field collection.
                template.Fields = GetTemplateFields();
                return new CLS_BookStructure(AssemblyName, BookInfo, "Book", template);
            }
            catch (Exception ex)
            {
                // Only the message text is carried over; the caller sees "GetBookStructure: " plus
                // the original message, and the original exception type and stack trace are
                // replaced.
                throw new Exception(string.Format("GetBookStructure: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Returns the book's field layout in a fixed order: 20 header fields (section 'E') and
        /// then 3 detail fields (section 'D'). Header fields share one column at X 5, width 112,
        /// with Y going up by 22 from 26 to 444, and TabIndex rising mostly by 4. There is no
        /// try/catch here, so any exception reaches GetBookStructure, which wraps it. The Add order
        /// is the order of the collection, so a field inserted in the middle needs the Y and
        /// TabIndex values after it moved to keep the spacing.
        /// </summary>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            CLS_Template_Field_Collection template_Field_Collection = new CLS_Template_Field_Collection();

            //HEADER

            CLS_Template_Fields template_Field = new CLS_Template_Fields();
            template_Field = new CLS_Template_Fields();
            // char.Parse on a one-character string returns that character, here 'E' for a header
            // field. The detail fields further down use 'D'.
            template_Field.SectionType = char.Parse("E");
            // Only two field types appear in this method, "TEXTO" and "NUMERO".
            template_Field.FieldType = "TEXTO";
            template_Field.FieldName = "Name";
            template_Field.Description = "Nombre de la variables";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 26;
            template_Field.Width = 112;
            template_Field.TabIndex = 4;
            template_Field.Length = 500;
            // Every field added in this method has ActualizaChecka set to true.
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "TEXTO";
            template_Field.FieldName = "Description";
            template_Field.Description = "Descripcion";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 48;
            template_Field.Width = 112;
            template_Field.TabIndex = 8;
            template_Field.Length = 5000;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "TEXTO";
            template_Field.FieldName = "Clave";
            template_Field.Description = "Clave";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 70;
            template_Field.Width = 112;
            template_Field.TabIndex = 12;
            template_Field.Length = 50;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "TEXTO";
            template_Field.FieldName = "StoreProcedure";
            template_Field.Description = "Procedimiento Almacenado";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 92;
            template_Field.Width = 112;
            template_Field.TabIndex = 16;
            template_Field.Length = 500;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            // The name is spelled "Frecuency" here, in the CLS_VariableInfo property and in the
            // GetData column, so all three must change together.
            template_Field.FieldName = "Frecuency";
            template_Field.Description = "Frecuencia de peticiones";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 114;
            template_Field.Width = 112;
            template_Field.TabIndex = 20;
            template_Field.Length = 20;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            template_Field.FieldName = "Day";
            template_Field.Description = "Dia";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 136;
            template_Field.Width = 112;
            template_Field.TabIndex = 24;
            template_Field.Length = 20;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            template_Field.FieldName = "Hour";
            template_Field.Description = "Hora";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 158;
            template_Field.Width = 112;
            template_Field.TabIndex = 28;
            template_Field.Length = 20;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            // Defined as a number here, although GetData shows it as the name of the matching
            // TipoRecurso enum member.
            template_Field.FieldName = "Resource";
            template_Field.Description = "Recurso";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 180;
            template_Field.Width = 112;
            template_Field.TabIndex = 32;
            template_Field.Length = 200;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            template_Field.FieldName = "IdResource";
            template_Field.Description = "ID Recurso";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 202;
            template_Field.Width = 112;
            template_Field.TabIndex = 36;
            template_Field.Length = 20;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "TEXTO";
            template_Field.FieldName = "RelatedBook";
            template_Field.Description = "Book relacionado al trigger";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 224;
            template_Field.Width = 112;
            template_Field.TabIndex = 40;
            template_Field.Length = 500;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            // The three event fields and MultiValue are numeric in the template, but GetData puts
            // them into bool columns.
            template_Field.FieldName = "EventoInsert";
            template_Field.Description = "Representacion booleana del evento Insert";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 246;
            template_Field.Width = 112;
            template_Field.TabIndex = 44;
            template_Field.Length = 20;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            template_Field.FieldName = "EventoUpdate";
            template_Field.Description = "Representacion booleana del evento Update";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 268;
            template_Field.Width = 112;
            template_Field.TabIndex = 48;
            template_Field.Length = 20;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            template_Field.FieldName = "EventoDelete";
            template_Field.Description = "Representacion booleana del evento Delete";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 290;
            template_Field.Width = 112;
            template_Field.TabIndex = 52;
            template_Field.Length = 20;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            template_Field.FieldName = "MultiValue";
            template_Field.Description = "Expresa si se puede retornar mas de un valor.";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 312;
            template_Field.Width = 112;
            template_Field.TabIndex = 56;
            template_Field.Length = 20;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            template_Field.FieldName = "IdCalculatedReport";
            template_Field.Description = "Id del reporte que se calculado.";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 334;
            template_Field.Width = 112;
            template_Field.TabIndex = 60;
            template_Field.Length = 100;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            template_Field.FieldName = "FormatValue";
            template_Field.Description = "Indica el formato de la variable a mostrar.";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 356;
            template_Field.Width = 112;
            template_Field.TabIndex = 64;
            template_Field.Length = 20;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "TEXTO";
            template_Field.FieldName = "LabelValue";
            template_Field.Description = "Etiqueta del valor a mostrarse.";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 378;
            template_Field.Width = 112;
            template_Field.TabIndex = 68;
            template_Field.Length = 500;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "NUMERO";
            // The template calls this field NotificationGroup, while GetData writes the same
            // property into a column named NotificationIndividual.
            template_Field.FieldName = "NotificationGroup";
            template_Field.Description = "Notificación individual.";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 400;
            template_Field.Width = 112;
            template_Field.TabIndex = 72;
            template_Field.Length = 20;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "TEXTO";
            template_Field.FieldName = "StatusScript";
            template_Field.Description = "Script";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 422;
            template_Field.Width = 112;
            template_Field.TabIndex = 74;
            template_Field.Length = 5000;
            // Hide is set on three fields only: StatusScript, GroupLabelId and InfoAdicional.
            template_Field.Hide = true;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("E");
            template_Field.FieldType = "TEXTO";
            template_Field.FieldName = "GroupLabelId";
            template_Field.Description = "Etiqueta identificador por grupo";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 444;
            template_Field.Width = 112;
            template_Field.TabIndex = 78;
            template_Field.Length = 500;
            template_Field.Hide = true;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);
            //DETAILS

            template_Field = new CLS_Template_Fields();
            // The detail section starts here. Posicion, Nombre and InfoAdicional are the only
            // fields marked with 'D'.
            template_Field.SectionType = char.Parse("D");
            template_Field.FieldType = "NUMERO";
            template_Field.FieldName = "Posicion";
            template_Field.Description = "Posicion";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 444;
            template_Field.Width = 112;
            template_Field.TabIndex = 72;
            template_Field.Length = 50;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("D");
            template_Field.FieldType = "TEXTO";
            template_Field.FieldName = "Nombre";
            template_Field.Description = "Nombre";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 466;
            template_Field.Width = 112;
            template_Field.TabIndex = 76;
            template_Field.Length = 500;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);


            template_Field = new CLS_Template_Fields();
            template_Field.SectionType = char.Parse("D");
            template_Field.FieldType = "NUMERO";
            template_Field.FieldName = "InfoAdicional";
            template_Field.Description = "Agregar a información adicional?";
            template_Field.Coord_X = 5;
            template_Field.Coord_Y = 488;
            template_Field.Width = 112;
            template_Field.TabIndex = 80;
            template_Field.Length = 50;
            template_Field.Hide = true;
            template_Field.ActualizaChecka = true;
            template_Field_Collection.Add(template_Field);

            return template_Field_Collection;
        }
        #endregion Book Structure

        /// <summary>
        /// Guarda los datos del objeto en la base de datos.
        /// </summary>
        /// <param name="VariableInfo">Información en forma de objeto.</param>
        /// <returns>Número de registros afectados.</returns>
        public int Save(CLS_VariableInfo VariableInfo)
        {
            // Chooses between insert and update from the Id and returns whatever count the data
            // layer reports.
            try
            {
                if (VariableInfo != null)
                {
                    // When Id is 0, the data layer is asked for the record stored under Id 0. The
                    // Id of any object it returns is copied back; a null result leaves the Id at
                    // 0.
                    if (VariableInfo.Id == 0)
                    {
                        CLS_VariableInfo entityObject = VariableDAL.GetEntityObject((long)VariableInfo.Id);
                        VariableInfo.Id = entityObject == null ? 0 : entityObject.Id;
                    }

                    // An Id still at 0 leads to Insert. Any other value, including a negative one,
                    // leads to Update.
                    if (VariableInfo.Id == 0)
                    {
                        return VariableDAL.Insert(VariableInfo);
                    }
                    else
                    {
                        return VariableDAL.Update(VariableInfo);
                    }
                }
                // Reached only when the argument is null. The catch below catches this exception
                // as well, so the caller gets "Save: No recibí el parámetro correcto para guardar
                // los datos.".
                throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
            {
                // Every failure, including the null-argument case above, comes out as a plain
                // Exception with "Save: " in front of the original message.
                throw new Exception(string.Format("Save: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Elimina lógicamente el objeto en base al Id del objeto.
        /// </summary>
        /// <param name="Id">Id del objeto.</param>
        /// <returns>Número de registros afectados.</returns>
        public int DeleteLogic(int Id)
        {
            try
            {
                // Forwards the Id unchanged. Whatever the logical delete involves happens in the
                // data layer, and its row count is returned as is.
                return VariableDAL.DeleteLogic(Id);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeleteLogic: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Obtiene el objeto en base al Id del objeto.
        /// </summary>
        /// <param name="Id">Id del objeto.</param>
        /// <returns>Retorn el objeto rellenado con los datos de la base de datos.</returns>
        public CLS_VariableInfo GetEntityObject(long Id)
        {
            try
            {
                // A null result from the data layer is passed straight to the caller.
                return VariableDAL.GetEntityObject(Id);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Obtiene el objeto en base a un DataRow.
        /// </summary>
        /// <param name="row">DataRow conteniendo la información del objeto.</param>
        /// <returns>Retorna el objeto rellenado con los datos de la base de datos.</returns>
        public CLS_VariableInfo GetEntityObjectByRow(DataRow row)
        {
            try
            {
                // The DataRow argument selects the data layer's row-mapping overload of
                // GetEntityObject instead of the Id lookup.
                return VariableDAL.GetEntityObject(row);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectByRow: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the data layer's full list unfiltered; GetData uses a different,
        /// permission-based query.
        /// </summary>
        public List<CLS_VariableInfo> GetEntityObjects()
        {
            try
            {
                return VariableDAL.GetEntityObjects();
            }
            catch (Exception ex)
            {
                // Failures carry the same "GetEntityObject" label as the single-record lookup, so
                // the label alone does not show which of the two failed.
                throw new Exception(string.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Joins every stored variable with the monitor's XML status list by Id and formats
        /// schedule fields for display. Returns null unless both sources have at least one entry.
        /// </summary>
        public List<CLS_MonitorInfo> GetVariableWithStatus()
        {
            try
            {
                CLS_MonitorProcess_BAL monitorBAL = new CLS_MonitorProcess_BAL();
                // In each tuple, Item1 is matched against a variable's Id, Item2 fills Siguiente
                // and Item3 fills Mensaje.
                List<Tuple<short, DateTime, string>> xmlData = monitorBAL.LoadXmlVariables();
                List<CLS_VariableInfo> allVariables = VariableDAL.GetEntityObjects();
                List<CLS_MonitorInfo> monitorInfoList = null;

                // With variables in the database but an empty or missing XML list, the result is
                // null, not a list without status.
                if ((allVariables != null && allVariables.Count > 0) && (xmlData != null && xmlData.Count > 0))
                {
                    monitorInfoList = new List<CLS_MonitorInfo>();
                    foreach (CLS_VariableInfo variableInfo in allVariables)
                    {
                        // Find returns the first tuple whose short Id equals the variable's Id, or
                        // null when none does; later tuples with the same Id are ignored.
                        Tuple<short, DateTime, string> variableXml = xmlData.Find(x => x.Item1 == variableInfo.Id);
                        CLS_MonitorInfo monitorInfo = new CLS_MonitorInfo();
                        monitorInfo.Id = variableInfo.Id;
                        monitorInfo.Nombre = variableInfo.Name;
                        // Enum.GetName returns null for a value that matches no member, so
                        // Frecuencia or Dia can be null.
                        monitorInfo.Frecuencia = Enum.GetName(typeof(CLS_VariableInfo.Frecuencia), variableInfo.Frecuency);
                        monitorInfo.Dia = Enum.GetName(typeof(CLS_VariableInfo.Dias), variableInfo.Day);
                        // Variables that run every hour, immediately or on request have no fixed
                        // time, so Hora stays empty for them. Otherwise the decimal hour is turned
                        // into text with '.' replaced by ':'. This relies on double.ToString
                        // writing '.' as the decimal separator, which depends on the current
                        // culture.
                        monitorInfo.Hora = (variableInfo.Frecuency == CLS_VariableInfo.Frecuencia.CadaHora || variableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata || variableInfo.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud)
                            ? string.Empty : variableInfo.Hour.ToString().Replace(".", ":");
                        // Pads Hora into H:MM form. Examples: 14 becomes "14", then "14:00". 9.3
                        // becomes "9:3", then "9:30". 8.45 becomes "8:45" and stays that way. An
                        // empty Hora stays empty.
                        monitorInfo.Hora = string.IsNullOrEmpty(monitorInfo.Hora.ToString()) ? string.Empty : (!monitorInfo.Hora.ToString().Contains(":") ? monitorInfo.Hora.ToString() + ":00" : (monitorInfo.Hora.ToString().Split(':')[1].Length == 1 ? monitorInfo.Hora.ToString() + "0" : monitorInfo.Hora.ToString()));
                        if (variableXml != null)
                        {
                            // DateTime.MaxValue in the XML data is shown as an empty string. Other
                            // times use the full month name and a 12-hour clock, e.g. "March 05 -
                            // 02:30 PM" in an English culture.
                            monitorInfo.Siguiente = variableXml.Item2 == DateTime.MaxValue ? string.Empty : variableXml.Item2.ToString("MMMM dd - hh:mm tt");
                            monitorInfo.Mensaje = variableXml.Item3;
                        }
                        // A variable with no matching XML entry is still added, with Siguiente and
                        // Mensaje left unset.
                        monitorInfoList.Add(monitorInfo);
                    }
                }
                return monitorInfoList;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetVariableWithStatus: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene todos los objetos de la base de datos que ha definido el usuario y los guarda en un datatable
        /// definido por el cliente.
        /// </summary>
        /// <returns>Retorna un DataTable con los objetos en sus columnas y filas.</returns>
        public DataTable GetData(bool todasVariables)
        {
            try
            {
                DataTable ret = null;
                int UserId = LORVAVEX.EVRERA.GLOBAL.gUsuario.ID;
                List<int> groupIds = LORVAVEX.EVRERA.GLOBAL.gUsuario.GroupsIds;
                // With more than one id in GroupsIds, the ids are joined with commas, e.g. [3, 7]
                // gives "3,7". With one id, no ids or null, the single GroupId is used instead.
                string groupIdString = (groupIds != null && groupIds.Count > 1) ? String.Join(",", groupIds) : LORVAVEX.EVRERA.GLOBAL.gUsuario.GroupId.ToString();
                int puesto = LORVAVEX.EVRERA.GLOBAL.gUsuario.Puesto;

                // todasVariables and the current user's Id, group string and position go to the
                // data layer, which decides which variables are returned.
                List<CLS_VariableInfo> lstVariableInfo = VariableDAL.GetAllowedEntityObjects(todasVariables, UserId, groupIdString , puesto);

                // No permitted variables means null is returned, not an empty table.
                if (lstVariableInfo != null && lstVariableInfo.Count > 0)
                {
                    // The columns are built on every call. Their names and types are what callers
                    // index by, so renaming one means changing every reader of this table.
                    ret = new DataTable();
                    ret.Columns.Add("Id", typeof(int));
                    ret.Columns.Add("Name", typeof(string));
                    ret.Columns.Add("Clave", typeof(string));
                    ret.Columns.Add("StoreProcedure", typeof(string));
                    ret.Columns.Add("Frecuency", typeof(string));
                    ret.Columns.Add("Day", typeof(string));
                    ret.Columns.Add("Hour", typeof(string));
                    ret.Columns.Add("Resource", typeof(string));
                    ret.Columns.Add("IdResource", typeof(string));
                    ret.Columns.Add("Description", typeof(string));
                    ret.Columns.Add("RelatedBook", typeof(string));
                    ret.Columns.Add("EventoInsert", typeof(bool));
                    ret.Columns.Add("EventoUpdate", typeof(bool));
                    ret.Columns.Add("EventoDelete", typeof(bool));
                    ret.Columns.Add("MultiValue", typeof(bool));
                    // Filled from the NotificationGroup property, despite the column name.
                    ret.Columns.Add("NotificationIndividual", typeof(bool));
                    ret.Columns.Add("IdCalculatedReport", typeof(string));
                    ret.Columns.Add("Next", typeof(DateTime));
                    ret.Columns.Add("Msg", typeof(string));

                    foreach (CLS_VariableInfo variableInfo in lstVariableInfo)
                    {
                        DataRow row = ret.NewRow();
                        row["Id"] = variableInfo.Id;
                        row["Name"] = variableInfo.Name;
                        row["Clave"] = variableInfo.Clave;
                        row["StoreProcedure"] = variableInfo.StoreProcedure;
                        row["Frecuency"] = Enum.GetName(typeof(CLS_VariableInfo.Frecuencia), variableInfo.Frecuency);
                        row["Day"] = Enum.GetName(typeof(CLS_VariableInfo.Dias), variableInfo.Day);
                        row["Hour"] = (variableInfo.Frecuency == CLS_VariableInfo.Frecuencia.CadaHora || variableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata || variableInfo.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud)
                            ? string.Empty : variableInfo.Hour.ToString().Replace(".", ":");
                        // The same H:MM padding as in GetVariableWithStatus: 14 gives "14:00" and
                        // 9.3 gives "9:30".
                        row["Hour"] = string.IsNullOrEmpty(row["Hour"].ToString()) ? string.Empty : (!row["Hour"].ToString().Contains(":") ? row["Hour"].ToString() + ":00" : (row["Hour"].ToString().Split(':')[1].Length == 1 ? row["Hour"].ToString() + "0" : row["Hour"].ToString()));
                        // Resource is shown by its TipoRecurso member name, or DBNull when no
                        // member matches, since GetName returns null.
                        row["Resource"] = Enum.GetName(typeof(CLS_VariableInfo.TipoRecurso), variableInfo.Resource);
                        row["IdResource"] = variableInfo.IdResource;
                        row["Description"] = variableInfo.Description;
                        row["RelatedBook"] = variableInfo.RelatedBook;
                        row["EventoInsert"] = variableInfo.EventoInsert;
                        row["EventoUpdate"] = variableInfo.EventoUpdate;
                        row["EventoDelete"] = variableInfo.EventoDelete;
                        row["MultiValue"] = variableInfo.MultiValue;
                        row["NotificationIndividual"] = variableInfo.NotificationGroup;
                        row["IdCalculatedReport"] = variableInfo.IdCalculatedReport;
                        // Next is the run time after now for each frequency. Weekly and monthly
                        // variables go to getDay; every other frequency without its own case gets
                        // one hour from now.
                        switch (variableInfo.Frecuency)
                        {
                            case CLS_VariableInfo.Frecuencia.CadaHora:
                                // At minute 0 the current moment is used, seconds included.
                                // Otherwise the time moves to the top of the next hour, e.g. 10:25
                                // becomes 11:00.
                                if (DateTime.Now.Minute == 0)
                                    row["Next"] = DateTime.Now;
                                else
                                    row["Next"] = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0).AddHours(1);
                                break;
                            case CLS_VariableInfo.Frecuencia.Diario:
                                // Minutes come from at most the first two digits after the decimal
                                // point. A single digit counts as tens: 9.3 gives "3", then "30",
                                // then 30 minutes. 9.05 gives 5 minutes, and 9.123 gives 12.
                                int timeMin = 0;
                                if (variableInfo.Hour.ToString().Contains("."))
                                {
                                    string timeString = System.Text.RegularExpressions.Regex.Match(variableInfo.Hour.ToString(), @"[\.]([0-9]{1,2})").Groups[1].ToString();
                                    timeString = (timeString.ToString().Length == 1) ? timeString + "0" : timeString;
                                    timeMin = int.Parse(timeString);
                                }

                                // The cast drops the fraction, e.g. 9.3 gives hour 9. An hour of
                                // 24 or more, or minutes of 60 or more (e.g. 9.75 gives 75), makes
                                // the DateTime constructor throw, and the catch below wraps that
                                // exception.
                                DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)variableInfo.Hour, timeMin, 0);
                                // A time today that is not after now moves to tomorrow. At 10:00
                                // with Hour 9.3 this gives 09:30 tomorrow; with Hour 18 it gives
                                // 18:00 today.
                                row["Next"] = (((dt - DateTime.Now).TotalMinutes <= 0) ? dt.AddDays(1) : dt);
                                break;
                            case CLS_VariableInfo.Frecuencia.Semanal:
                                // Both weekly and monthly variables go through getDay; the Day
                                // value alone decides between a weekday and a day of the month.
                                row["Next"] = getDay(variableInfo.Day, variableInfo.Hour);
                                break;
                            case CLS_VariableInfo.Frecuencia.Mensual:
                                row["Next"] = getDay(variableInfo.Day, variableInfo.Hour);
                                break;
                            default:
                                row["Next"] = DateTime.Now.AddHours(1);
                                break;
                        }
                        ret.Rows.Add(row);
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetData: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Works out the next run time the same way as the Next column in GetData, with two
        /// differences. Hourly variables always get the top of the next hour, even at minute 0:
        /// 10:00:30 gives 11:00. A null argument gets the default of one hour from now.
        /// </summary>
        public static DateTime getNextUpdateVariable(CLS_VariableInfo variableInfo)
        {
            try
            {
                if (variableInfo != null)
                {
                    switch (variableInfo.Frecuency)
                    {
                        case CLS_VariableInfo.Frecuencia.CadaHora:
                            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0).AddHours(1);
                        case CLS_VariableInfo.Frecuencia.Diario:
                            int timeMin = 0;
                            if (variableInfo.Hour.ToString().Contains("."))
                            {
                                string timeString = System.Text.RegularExpressions.Regex.Match(variableInfo.Hour.ToString(), @"[\.]([0-9]{1,2})").Groups[1].ToString();
                                timeString = (timeString.ToString().Length == 1) ? timeString + "0" : timeString;
                                timeMin = int.Parse(timeString);
                            }

                            DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)variableInfo.Hour, timeMin, 0);
                            return ((dt - DateTime.Now).TotalMinutes <= 0) ? dt.AddDays(1) : dt;
                        case CLS_VariableInfo.Frecuencia.Semanal:
                            return getDay(variableInfo.Day, variableInfo.Hour);
                        case CLS_VariableInfo.Frecuencia.Mensual:
                            return getDay(variableInfo.Day, variableInfo.Hour);
                    }
                }
                // Reached for a null argument and for any frequency without its own case.
                return DateTime.Now.AddHours(1);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getNextUpdateVariable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the first moment after now at time Hora on a day matching Dia. Hora is a decimal
        /// hour, with minutes read from the fraction as in GetData. If Dia is NA, the result is
        /// simply the next occurrence of that time of day.
        /// </summary>
        public static DateTime getDay(CLS_VariableInfo.Dias Dia, double Hora)
        {
            try
            {
                int timeMin = 0;
                // Same minute parsing as above: 7.5 gives 50 minutes, and 7.05 gives 5.
                if (Hora.ToString().Contains("."))
                {
                    string timeString = System.Text.RegularExpressions.Regex.Match(Hora.ToString(), @"[\.]([0-9]{1,2})").Groups[1].ToString();
                    timeString = (timeString.ToString().Length == 1) ? timeString + "0" : timeString;
                    timeMin = int.Parse(timeString);
                }
                DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)Hora, timeMin, 0);
                // Moves the start to tomorrow when today's time at Hora, minutes included, is not
                // later than now.
                if ((dt - DateTime.Now).TotalMinutes <= 0)
                {
                    dt = dt.AddDays(1);
                }
                // A switch on a bool. Only the false case, a real day rule, enters the search
                // loop; NA skips to the final return with today's or tomorrow's time.
                switch (Dia == CLS_VariableInfo.Dias.NA)
                {
                    case false:
                        // Moves forward one day at a time from the starting date until the day
                        // rule matches. Example: on a Wednesday at 10:00, Lunes with Hora 9 starts
                        // at Thursday 09:00, then checks Friday, Saturday and Sunday, and returns
                        // Monday 09:00.
                        while (true)
                        {
                            switch (Dia)
                            {
                                case CLS_VariableInfo.Dias.Lunes:
                                    if (dt.DayOfWeek == DayOfWeek.Monday)
                                        return dt;
                                    break;
                                case CLS_VariableInfo.Dias.Martes:
                                    if (dt.DayOfWeek == DayOfWeek.Tuesday)
                                        return dt;
                                    break;
                                case CLS_VariableInfo.Dias.Miercoles:
                                    if (dt.DayOfWeek == DayOfWeek.Wednesday)
                                        return dt;
                                    break;
                                case CLS_VariableInfo.Dias.Jueves:
                                    if (dt.DayOfWeek == DayOfWeek.Thursday)
                                        return dt;
                                    break;
                                case CLS_VariableInfo.Dias.Viernes:
                                    if (dt.DayOfWeek == DayOfWeek.Friday)
                                        return dt;
                                    break;
                                case CLS_VariableInfo.Dias.Sabado:
                                    if (dt.DayOfWeek == DayOfWeek.Saturday)
                                        return dt;
                                    break;
                                case CLS_VariableInfo.Dias.Domingo:
                                    if (dt.DayOfWeek == DayOfWeek.Sunday)
                                        return dt;
                                    break;
                                // Day-of-month rules match on the date alone: day 1 for InicioMes
                                // and day 15 for MitadMes. Starting from January 20, InicioMes
                                // returns February 1.
                                case CLS_VariableInfo.Dias.InicioMes:
                                    if (dt.Day == 1)
                                        return dt;
                                    break;
                                case CLS_VariableInfo.Dias.MitadMes:
                                    if (dt.Day == 15)
                                        return dt;
                                    break;
                                case CLS_VariableInfo.Dias.FinMes:
                                    // DaysInMonth takes leap years into account, so in a leap year
                                    // FinMes finds February 29.
                                    if (dt.Day == DateTime.DaysInMonth(dt.Year, dt.Month))
                                        return dt;
                                    break;
                            }
                            // The time of day stays the same as the date moves forward.
                            dt = dt.AddDays(1);
                        }
                }
                return dt;
            }
            catch (Exception ex)
            {
                // The label in the message is "getDayOfDate", not the method's own name.
                throw new Exception(string.Format("getDayOfDate: {0}", ex.Message));
            }
        }

        public DataTable GetSimpleHelpTable()
        {
            try
            {
                // Forwards to the data layer and returns its table unchanged.
                return VariableDAL.GetSimpleHelpTable();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetSimpleHelpTable: {0}", ex.Message));
            }
        }
        public DataTable GetBooksHelpTable()
        {
            try
            {
                // Forwards to the data layer; the same error-wrapping pattern applies.
                return VariableDAL.GetBooksHelpTable();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetBooksHelpTable: {0}", ex.Message));
            }
        }

        public DataTable GetMenu()
        {
            try
            {
                // Returns the data layer's menu table as is, including null if it returns null.
                return VariableDAL.GetMenu();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetMenu: {0}", ex.Message));
            }
        }
        public string GetProcedure(string StoreProcedureName)
        {
            try
            {
                // The procedure name is passed unchanged, and the string the data layer returns
                // goes straight back to the caller.
                return VariableDAL.GetProcedure(StoreProcedureName);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetProcedure: {0}", ex.Message));
            }
        }

        public void SaveProcedure(bool IsNewSp, string ProcedureName, string ScriptSQL)
        {
            try
            {
                // IsNewSp, ProcedureName and ScriptSQL all reach the data layer unchanged; this
                // layer adds only the "SaveProcedure" error label.
                VariableDAL.SaveProcedure(IsNewSp, ProcedureName, ScriptSQL);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("SaveProcedure: {0}", ex.Message));
            }
        }



        public void SaveTrigger(int IdVariable, string Accion, string TableName, string procedureName, string Eventos, bool multiValor)
        {
            try
            {
                // All six arguments are forwarded in the same order. How Accion, Eventos and
                // multiValor are used is up to the data layer.
                VariableDAL.SaveTrigger(IdVariable, Accion, TableName, procedureName, Eventos, multiValor);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("SaveTrigger: {0}", ex.Message));
            }
        }

        public void deleteTrigger(string triggerName)
        {
            try
            {
                // The BAL method name starts with a lower-case letter, and its error label
                // "deleteTrigger" matches it; the data-layer call is DeleteTrigger.
                VariableDAL.DeleteTrigger(triggerName);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("deleteTrigger: {0}", ex.Message));
            }
        }

        public void DeleteSP(string StoreProcedure)
        {
            try
            {
                // The name is passed unchanged to the data layer's DeleteSP.
                VariableDAL.DeleteSP(StoreProcedure);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeleteSP: {0}", ex.Message));
            }
        }

        public bool CheckIfATriggerExist(string triggerName)
        {
            try
            {
                // Returns the data layer's answer directly. A failed check throws instead of
                // returning false.
                return VariableDAL.CheckIfATriggerExist(triggerName);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("CheckIfATriggerExist: {0}", ex.Message));
            }
        }

        public int GetLastId()
        {
            try
            {
                // Forwards to the data layer and returns its integer unchanged.
                return VariableDAL.GetLastId();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetLastId: {0}", ex.Message));
            }
        }

        public string TestScript(string SQL)
        {
            try
            {
                // The SQL text goes to the data layer unchanged, and the string it produces is
                // returned; failures come back labelled "TestScript".
                return VariableDAL.TestScript(SQL);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("TestScript: {0}", ex.Message));
            }
        }
        #endregion Methods
    }
}
