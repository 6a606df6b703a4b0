/*
 * Describes and serves the "TMVariables" book. GetBookStructure wraps a fixed list of template
 * fields in a CLS_BookStructure. Most instance methods pass straight through to a CLS_Variable_DAL
 * created in the constructor, and any failure is rethrown as a new Exception whose message starts
 * with a method label. GetData and GetVariableWithStatus turn stored variables into display rows:
 * they format the numeric Hour as clock text and work out a next run from the variable's
 * frequency. The static getNextUpdateVariable and getDay hold the scheduling arithmetic: the
 * hour's fractional digits become minutes, a time not later than now moves to tomorrow, and day
 * rules search forward one day at a time. GetData reads the signed-in user from GLOBAL.gUsuario,
 * so that user must be set before it is called.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using LORVAVEX.EVRERA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    public class CLS_Variable_BAL
    {
        /// <summary>
        /// Assigned once in the constructor and shared by every instance method that reads or
        /// writes variables; the static scheduling and text helpers never touch it.
        /// </summary>
        CLS_Variable_DAL VariableDAL;
        public string ConnectionString { get; set; }

        public CLS_Variable_BAL()
        {
            VariableDAL = new CLS_Variable_DAL();
        }

        #region Structure Information

        /// <summary>
        /// Copied into the template's Version in GetBookStructure, so the version carried by the
        /// book structure changes only when this constant does.
        /// </summary>
        public const string TemplateVersion = "1.0.2.4";
        /// <summary>
        /// Used twice in GetBookStructure, as the book's Name and as the template's Description.
        /// </summary>
        public const string BookName = "TMVariables";

        /// <summary>
        /// Builds book info marked Activo and a template holding a fresh GetTemplateFields result,
        /// then hands both to CLS_BookStructure with AssemblyName and the literal "Book". As in
        /// every wrapper here, the catch keeps only the original message, prefixed with the method
        /// label; the original exception type and stack are not passed on.
        /// </summary>
        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para las Variables";
                bkInfo.Status = CLS_BookInfo.eStatus.Activo;

                CLS_Template Template = new CLS_Template();
                Template.Version = TemplateVersion;
                Template.Description = BookName;
                Template.Fields = GetTemplateFields();

                return new CLS_BookStructure(AssemblyName, bkInfo, "Book", Template);
            }
            catch (Exception ex)
                { throw new Exception($"GetBookStructure: {ex.Message}"); }
        }

        /// <summary>
        /// Returns a new collection on each call, with 30 fields in a fixed order: the first 26 use
        /// SectionType 'E' and the last four use 'D'. Coord_Y climbs by 22 from 26 to 334, then
        /// jumps to 444 and 486, and climbs by 20 from 506 to 746. TabIndex rises in the same
        /// order. GroupLabelId, InfoAdicional and Tipo are the only fields with Hide set.
        /// </summary>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            CLS_Template_Field_Collection Fields = new CLS_Template_Field_Collection();

            // Each field starts from its own new CLS_Template_Fields, so setting properties on the
            // next field cannot change an entry already added.
            CLS_Template_Fields fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "Name"; fld.Description = "Nombre de la variables";
            fld.Coord_X = 5; fld.Coord_Y = 26; fld.Width = 112; fld.TabIndex = 4; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "Description"; fld.Description = "Descripcion";
            fld.Coord_X = 5; fld.Coord_Y = 48; fld.Width = 112; fld.TabIndex = 8; fld.Length = 5000; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "Clave"; fld.Description = "Clave";
            fld.Coord_X = 5; fld.Coord_Y = 70; fld.Width = 112; fld.TabIndex = 12; fld.Length = 50; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "StoreProcedure"; fld.Description = "Procedimiento Almacenado";
            fld.Coord_X = 5; fld.Coord_Y = 92; fld.Width = 112; fld.TabIndex = 16; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            // Frecuency, Day and Hour are stored as NUMERO. The code below reads the first two as
            // the Frecuencia and Dias enums, and reads Hour as a number whose fractional digits
            // hold the minutes.
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "Frecuency"; fld.Description = "Frecuencia de peticiones";
            fld.Coord_X = 5; fld.Coord_Y = 114; fld.Width = 112; fld.TabIndex = 20; fld.Length = 20; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "Day"; fld.Description = "Dia";
            fld.Coord_X = 5; fld.Coord_Y = 136; fld.Width = 112; fld.TabIndex = 24; fld.Length = 20; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "Hour"; fld.Description = "Hora";
            fld.Coord_X = 5; fld.Coord_Y = 158; fld.Width = 112; fld.TabIndex = 28; fld.Length = 20; fld.ActualizaChecka = true;
            Fields.Add(fld);

            // Resource, IdResource, MultiValue, IdCalculatedReport and GroupLabelId come from 008's template:
            // the web service (ReportsService) reads them.
            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "Resource"; fld.Description = "Recurso";
            fld.Coord_X = 5; fld.Coord_Y = 180; fld.Width = 112; fld.TabIndex = 32; fld.Length = 200; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "IdResource"; fld.Description = "ID Recurso";
            fld.Coord_X = 5; fld.Coord_Y = 202; fld.Width = 112; fld.TabIndex = 36; fld.Length = 20; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "RelatedBook"; fld.Description = "Book relacionado al trigger";
            fld.Coord_X = 5; fld.Coord_Y = 224; fld.Width = 112; fld.TabIndex = 40; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            // The three Evento flags are numbers in the template but are written into bool columns
            // by GetData.
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "EventoInsert"; fld.Description = "Representacion booleana del evento Insert";
            fld.Coord_X = 5; fld.Coord_Y = 246; fld.Width = 112; fld.TabIndex = 44; fld.Length = 20; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "EventoUpdate"; fld.Description = "Representacion booleana del evento Update";
            fld.Coord_X = 5; fld.Coord_Y = 268; fld.Width = 112; fld.TabIndex = 48; fld.Length = 20; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "EventoDelete"; fld.Description = "Representacion booleana del evento Delete";
            fld.Coord_X = 5; fld.Coord_Y = 290; fld.Width = 112; fld.TabIndex = 52; fld.Length = 20; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "MultiValue"; fld.Description = "Expresa si se puede retornar mas de un valor.";
            fld.Coord_X = 5; fld.Coord_Y = 312; fld.Width = 112; fld.TabIndex = 56; fld.Length = 20; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "IdCalculatedReport"; fld.Description = "Id del reporte que se calculado.";
            fld.Coord_X = 5; fld.Coord_Y = 334; fld.Width = 112; fld.TabIndex = 60; fld.Length = 100; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "GroupLabelId"; fld.Description = "Etiqueta identificador por grupo";
            fld.Coord_X = 5; fld.Coord_Y = 444; fld.Width = 112; fld.TabIndex = 78; fld.Length = 500; fld.Hide = true; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "TipoConfiguracion"; fld.Description = "Indica que tipo de configuracion de la variable";
            fld.Coord_X = 5; fld.Coord_Y = 486; fld.Width = 112; fld.TabIndex = 86; fld.Length = 20; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "CampoIdentificador"; fld.Description = "Indica el identificador unico de la variable";
            fld.Coord_X = 5; fld.Coord_Y = 506; fld.Width = 112; fld.TabIndex = 90; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "HostCorreo"; fld.Description = "Host de servidor de correos";
            fld.Coord_X = 5; fld.Coord_Y = 526; fld.Width = 112; fld.TabIndex = 92; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "PuertoCorreo"; fld.Description = "Puerto para acceder al servidor de correos";
            fld.Coord_X = 5; fld.Coord_Y = 546; fld.Width = 112; fld.TabIndex = 94; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "UsuarioCorreo"; fld.Description = "Usuario para acceder a la cuenta de correo";
            fld.Coord_X = 5; fld.Coord_Y = 566; fld.Width = 112; fld.TabIndex = 95; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "PassCorreo"; fld.Description = "Contraseña para acceder a la cuenta de correo";
            fld.Coord_X = 5; fld.Coord_Y = 586; fld.Width = 112; fld.TabIndex = 96; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "CarpetaCorreo"; fld.Description = "Carpeta donde recuperar los correos";
            fld.Coord_X = 5; fld.Coord_Y = 606; fld.Width = 112; fld.TabIndex = 97; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "TEXTO"; fld.FieldName = "CarpetaCorreo2"; fld.Description = "Carpeta 2 donde recuperar los correos";
            fld.Coord_X = 5; fld.Coord_Y = 626; fld.Width = 112; fld.TabIndex = 97; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "EstatusCorreo"; fld.Description = "Estatus de los correos dentro de las carpetas";
            fld.Coord_X = 5; fld.Coord_Y = 646; fld.Width = 112; fld.TabIndex = 98; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'E'; fld.FieldType = "NUMERO"; fld.FieldName = "IdProject"; fld.Description = "Id del Proyecto a consultar";
            fld.Coord_X = 5; fld.Coord_Y = 666; fld.Width = 112; fld.TabIndex = 98; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            // From this field on, SectionType switches from 'E' to 'D'.
            fld.SectionType = 'D'; fld.FieldType = "NUMERO"; fld.FieldName = "Posicion"; fld.Description = "Posicion";
            fld.Coord_X = 5; fld.Coord_Y = 686; fld.Width = 112; fld.TabIndex = 99; fld.Length = 50; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'D'; fld.FieldType = "TEXTO"; fld.FieldName = "Nombre"; fld.Description = "Nombre";
            fld.Coord_X = 5; fld.Coord_Y = 706; fld.Width = 112; fld.TabIndex = 100; fld.Length = 500; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'D'; fld.FieldType = "NUMERO"; fld.FieldName = "InfoAdicional"; fld.Description = "Agregar a información adicional?";
            fld.Coord_X = 5; fld.Coord_Y = 726; fld.Width = 112; fld.TabIndex = 101; fld.Length = 50; fld.Hide = true; fld.ActualizaChecka = true;
            Fields.Add(fld);

            fld = new CLS_Template_Fields();
            fld.SectionType = 'D'; fld.FieldType = "TEXTO"; fld.FieldName = "Tipo"; fld.Description = "Tipo";
            fld.Coord_X = 5; fld.Coord_Y = 746; fld.Width = 112; fld.TabIndex = 102; fld.Length = 50; fld.Hide = true; fld.ActualizaChecka = true;
            Fields.Add(fld);

            return Fields;
        }
        #endregion

        #region Basic Methods

        /// <summary>
        /// Este metodo es el encargado de guardar la informacion
        /// </summary>
        /// <param name="VariableInfo"></param>
        /// <returns>Identificador de la Variable</returns>
        public int Save(CLS_VariableInfo VariableInfo)
        {
            try
            {
                // A null argument throws inside the try, so the caller receives it through the
                // catch as "Save: " followed by the Spanish message.
                if (VariableInfo != null)
                {
                    //Revisamos si el Id es 0, para saber si es un INSERT o un UPDATE
                    if (VariableInfo.Id == 0)
                        return VariableDAL.Insert(VariableInfo);
                    else
                    {
                        // Only Insert's return value is used. On update, the existing Id is
                        // returned, so both branches give the caller the variable's identifier.
                        VariableDAL.Update(VariableInfo);
                        return VariableInfo.Id;
                    }
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");

            } catch (Exception ex)
                { throw new Exception($"Save: {ex.Message}"); }
        }

        /// <summary>
        /// Este metodo se encarga de eliminar un registro de la tabla, pasando su Id
        /// </summary>
        /// <param name="Id">Indentificador de la tabla</param>
        /// <returns></returns>
        public int DeleteLogic(Int32 Id)
        {
            // Returns the DAL's result unchanged; this layer adds no check on Id.
            try { return VariableDAL.DeleteLogic(Id); }
            catch (Exception ex)
                { throw new Exception($"DeleteLogic: {ex.Message}"); }
        }

        /// <summary>
        /// Este metodo recibe un Id y devuelve un objeto
        /// </summary>
        /// <param name="Id">Indentificador de la tabla</param>
        /// <returns></returns>
        public CLS_VariableInfo GetEntityObject(long Id)
        {
            // Passes the long id straight to the DAL; a lookup failure surfaces as a message
            // starting with "GetEntityObject:".
            try { return VariableDAL.GetEntityObject(Id); }
            catch (Exception ex)
                { throw new Exception($"GetEntityObject: {ex.Message}"); }
        }

        /// <summary>
        /// Este metodo recibe un DataRow y devuelve un Objeto. Es util cuando se hizo una Proyeccion
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public CLS_VariableInfo GetEntityObjectByRow(DataRow row)
        {
            // Calls the same DAL method name as GetEntityObject, resolved to its DataRow overload
            // by the argument type.
            try { return VariableDAL.GetEntityObject(row); }
            catch (Exception ex)
                { throw new Exception($"GetEntityObjectByRow: {ex.Message}"); }
        }

        /// <summary>
        /// Este metodo se encarga de obtener los registros de la Entidad
        /// </summary>
        /// <returns></returns>
        public List<CLS_VariableInfo> GetEntityObjects()
        {
            // Returns the full list as the DAL gives it, with no per-user filtering at this layer;
            // GetData uses GetAllowedEntityObjects for the user-limited list.
            try { return VariableDAL.GetEntityObjects(); }
            catch (Exception ex)
                { throw new Exception($"GetEntityObject: {ex.Message}"); }
        }

        /// <summary>
        /// Builds one CLS_MonitorInfo per stored variable and joins each to the tuple from
        /// CLS_XMLConfigVariables whose Item1 equals its Id. Item2 is read as the next run and
        /// Item3 as the message. It returns null rather than an empty list when either source is
        /// null or empty, so an empty XML list hides every variable.
        /// </summary>
        public List<CLS_MonitorInfo> GetVariableWithStatus()
        {
            try
            {
                var producedVariables = CLS_XMLConfigVariables.LoadXmlVariables();
                var variableInfos = VariableDAL.GetEntityObjects();
                List<CLS_MonitorInfo> lstVariableInfo = null;

                if (variableInfos != null && variableInfos.Count > 0 && producedVariables != null && producedVariables.Count > 0)
                {
                    lstVariableInfo = new List<CLS_MonitorInfo>();
                    foreach (CLS_VariableInfo variableInfo in variableInfos)
                    {
                        // Find gives null when no tuple has this Id. That variable is still
                        // listed, only without Siguiente and Mensaje.
                        var producedVar = producedVariables.Find(x => x.Item1 == variableInfo.Id);
                        // Hora is left empty for CadaHora, Inmediata and PorSolicitud, which have
                        // no fixed clock time. Otherwise the number's text has '.' swapped for
                        // ':', so 9.3 becomes "9:3".
                        CLS_MonitorInfo monitorInfo = new CLS_MonitorInfo()
                        {
                            Id = variableInfo.Id,
                            Nombre = variableInfo.Name,
                            Frecuencia = Enum.GetName(typeof(CLS_VariableInfo.Frecuencia), variableInfo.Frecuency),
                            Dia = Enum.GetName(typeof(CLS_VariableInfo.Dias), variableInfo.Day),
                            Hora = variableInfo.Frecuency == CLS_VariableInfo.Frecuencia.CadaHora || variableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata || variableInfo.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud ? string.Empty : variableInfo.Hour.ToString().Replace(".", ":")
                        };

                        // Pads the clock text. With no colon it is a whole hour, so "14" becomes
                        // "14:00". A single digit after the colon gets a trailing zero, so "9:3"
                        // becomes "9:30". "9:45" is kept as is, and an empty string stays empty.
                        monitorInfo.Hora = string.IsNullOrEmpty(monitorInfo.Hora.ToString()) ? string.Empty : !monitorInfo.Hora.ToString().Contains(':') ? $"{monitorInfo.Hora.ToString()}:00" : monitorInfo.Hora.ToString().Split(':')[1].Length == 1 ? monitorInfo.Hora.ToString() + "0" : monitorInfo.Hora.ToString();

                        if (producedVar != null)
                        {
                            // DateTime.MaxValue is treated as no scheduled run and shown empty.
                            // Any other value is formatted as full month name, two-digit day, then
                            // 12-hour time with AM/PM, using the current culture's names.
                            monitorInfo.Siguiente = producedVar.Item2 == DateTime.MaxValue ? string.Empty : producedVar.Item2.ToString("MMMM dd - hh:mm tt");
                            monitorInfo.Mensaje = producedVar.Item3;
                        }
                        lstVariableInfo.Add(monitorInfo);
                    }
                }
                // May be null; callers get null both when there are no variables and when the XML
                // list is empty.
                return lstVariableInfo;
            }
            catch (Exception ex) { throw new Exception($"GetVariableWithStatus: {ex.Message}"); }
        }
        /// <summary>
        /// Este metodo se encarga de obtener los resgitros de la Entidad
        /// </summary>
        /// <returns>TABLA</returns>
        public DataTable GetData(bool todasVariables)
        {
            try
            {
                DataTable tblVariables = null;
                // The user's ID, group ids and Puesto decide which variables
                // GetAllowedEntityObjects returns; todasVariables is passed along unchanged.
                int VarId = GLOBAL.gUsuario.ID;
                var groupIds = GLOBAL.gUsuario.GroupsIds;
                // More than one group id is sent as a comma-separated list, so ids 3 and 7 become
                // "3,7". With one id, none or a null list, the single GroupId is sent instead.
                var groupsid = groupIds != null && groupIds.Count > 1 ? String.Join(",", groupIds) : GLOBAL.gUsuario.GroupId.ToString();
                var PuestoId = GLOBAL.gUsuario.Puesto;
                List<CLS_VariableInfo> lstVariableInfo = VariableDAL.GetAllowedEntityObjects(todasVariables, VarId, groupsid, PuestoId);
                // When no variable is allowed, the method returns null rather than an empty table,
                // so callers need a null check.
                if (lstVariableInfo != null && lstVariableInfo.Count > 0)
                {
                    tblVariables = new DataTable();
                    #region Columnas
                    // Frecuency, Day and Hour are string columns because they receive enum names
                    // and formatted clock text, not the raw numbers. PuertoCorreo and IdProject
                    // stay int, and the three Evento columns are bool.
                    tblVariables.Columns.Add("Id", typeof(int));
                    tblVariables.Columns.Add("Name", typeof(string));
                    tblVariables.Columns.Add("Clave", typeof(string));
                    tblVariables.Columns.Add("StoreProcedure", typeof(string));
                    tblVariables.Columns.Add("Frecuency", typeof(string));
                    tblVariables.Columns.Add("Day", typeof(string));
                    tblVariables.Columns.Add("Hour", typeof(string));
                    tblVariables.Columns.Add("Description", typeof(string));
                    tblVariables.Columns.Add("RelatedBook", typeof(string));
                    tblVariables.Columns.Add("EventoInsert", typeof(bool));
                    tblVariables.Columns.Add("EventoUpdate", typeof(bool));
                    tblVariables.Columns.Add("EventoDelete", typeof(bool));
                    tblVariables.Columns.Add("CampoIdentificador", typeof(string));
                    tblVariables.Columns.Add("TipoConfiguracion", typeof(string));
                    tblVariables.Columns.Add("HostCorreo", typeof(string));
                    tblVariables.Columns.Add("PuertoCorreo", typeof(int));
                    tblVariables.Columns.Add("UsuarioCorreo", typeof(string));
                    tblVariables.Columns.Add("CarpetaCorreo", typeof(string));
                    tblVariables.Columns.Add("CarpetaCorreo2", typeof(string));
                    tblVariables.Columns.Add("StatusCorreo", typeof(string));
                    tblVariables.Columns.Add("IdProject", typeof(int));
                    tblVariables.Columns.Add("Next", typeof(DateTime));
                    tblVariables.Columns.Add("Msg", typeof(string));
                    #endregion

                    foreach (CLS_VariableInfo VariableInfo in lstVariableInfo)
                    {
                        DataRow row = tblVariables.NewRow();

                        row["Id"] = VariableInfo.Id;
                        row["Name"] = VariableInfo.Name;
                        row["Clave"] = VariableInfo.Clave;
                        // Inmediata variables show an empty StoreProcedure even when one is
                        // stored.
                        row["StoreProcedure"] = VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata ? string.Empty : VariableInfo.StoreProcedure;
                        // Enum.GetName returns null when the stored number matches no named member
                        // of the enum.
                        row["Frecuency"] = Enum.GetName(typeof(CLS_VariableInfo.Frecuencia), VariableInfo.Frecuency);
                        row["Day"] = Enum.GetName(typeof(CLS_VariableInfo.Dias), VariableInfo.Day);
                        // Same Hour formatting as GetVariableWithStatus: 8.5 becomes "8:5" here,
                        // and the next line pads it.
                        row["Hour"] = VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.CadaHora || VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata || VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud ? string.Empty : VariableInfo.Hour.ToString().Replace(".", ":");
                        // Completes the padding: "8:5" becomes "8:50", "14" becomes "14:00", and
                        // the empty text of frequencies without a fixed time stays empty.
                        row["Hour"] = String.IsNullOrEmpty(row["Hour"].ToString()) ? String.Empty : !row["Hour"].ToString().Contains(':') ? $"{row["Hour"].ToString()}:00" : row["Hour"].ToString().Split(':')[1].Length == 1 ? row["Hour"].ToString() + "0" : row["Hour"].ToString();
                        row["Description"] = VariableInfo.Description;
                        row["RelatedBook"] = VariableInfo.RelatedBook;
                        row["EventoInsert"] = VariableInfo.EventoInsert;
                        row["EventoUpdate"] = VariableInfo.EventoUpdate;
                        row["EventoDelete"] = VariableInfo.EventoDelete;
                        row["CampoIdentificador"] = VariableInfo.CampoIdentificador;
                        row["TipoConfiguracion"] = VariableInfo.TipoConfiguracion;
                        row["HostCorreo"] = VariableInfo.HostCorreo;
                        row["PuertoCorreo"] = VariableInfo.PuertoCorreo;
                        row["UsuarioCorreo"] = VariableInfo.UsuarioCorreo;
                        row["CarpetaCorreo"] = VariableInfo.CarpetaCorreo;
                        row["CarpetaCorreo2"] = VariableInfo.CarpetaCorreo2;
                        row["StatusCorreo"] = VariableInfo.StatusCorreo;
                        row["IdProject"] = VariableInfo.IdProject;

                        // Next is computed from the clock at the moment of the call, not read from
                        // storage, so two calls a minute apart can differ.
                        switch (VariableInfo.Frecuency)
                        {
                            case CLS_VariableInfo.Frecuencia.CadaHora:
                                // At minute 0 the current moment itself is used; otherwise it is
                                // the next top of the hour, so 10:25 gives 11:00.
                                // getNextUpdateVariable has no minute-0 case and always moves to
                                // the next hour.
                                row["Next"] = DateTime.Now.Minute == 0 ? DateTime.Now : new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0).AddHours(1);
                                break;

                            case CLS_VariableInfo.Frecuencia.Diario:
                                int minuto = 0;
                                // The fraction of Hour is read as minutes. The regex keeps the
                                // first one or two digits after the '.', and a single digit gets a
                                // trailing zero, so 8.5 gives 50 and 8.05 gives 5. Only fractions
                                // that read as 0–59 work: 8.75 gives 75, the DateTime constructor
                                // below throws, and the caller sees a "GetData:" message.
                                if (VariableInfo.Hour.ToString().Contains("."))
                                {
                                    string Minutos = Regex.Match(VariableInfo.Hour.ToString(), @"[\.]([0-9]{1,2})").Groups[1].ToString();
                                    Minutos = Minutos.ToString().Length == 1 ? Minutos + "0" : Minutos;
                                    minuto = int.Parse(Minutos);
                                }
                                // The cast drops the fraction, so Hour 8.5 contributes hour 8; the
                                // whole part must fall between 0 and 23.
                                var next = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)VariableInfo.Hour, minuto, 0);
                                // A time not later than now moves to tomorrow, so at 9:00 a
                                // variable set to 8.5 gets tomorrow at 8:50, while one set to 9.3
                                // gets today at 9:30.
                                row["Next"] = (next - DateTime.Now).TotalMinutes <= 0 ? next.AddDays(1) : next;
                                break;

                            case CLS_VariableInfo.Frecuencia.Semanal:
                                // Weekly and monthly both defer to getDay. Which dates match
                                // depends only on Day, not on which of the two frequencies is set.
                                row["Next"] = getDay(VariableInfo.Day, VariableInfo.Hour);
                                break;

                            case CLS_VariableInfo.Frecuencia.Mensual:
                                row["Next"] = getDay(VariableInfo.Day, VariableInfo.Hour);
                                break;

                            default:
                                // Every other frequency, including Inmediata and PorSolicitud,
                                // shows one hour from now.
                                row["Next"] = DateTime.Now.AddHours(1);
                                break;
                        }
                        tblVariables.Rows.Add(row);
                    }
                }
                return tblVariables;
            }
            catch (Exception ex) { throw new Exception($"GetData: {ex.Message}"); }
        }

        /// <summary>
        /// Obtiene los datos para ayudas sencillas en la entidad Variable
        /// </summary>
        /// <returns></returns>
        public DataTable GetSimpleHelpTable()
        {
            // Passes through to the DAL; this layer only relabels errors.
            try { return VariableDAL.GetSimpleHelpTable(); }
            catch (Exception ex)
                { throw new Exception($"GetSimpleHelpTable: {ex.Message}"); }
        }

        /// <summary>
        /// Obtiene un DataTable con los Books con que cuenta la empresa
        /// </summary>
        /// <returns></returns>
        public DataTable GetBooksHelpTable()
        {
            // Passes through to the DAL and returns its table unchanged.
            try { return VariableDAL.GetBooksHelpTable(); }
            catch (Exception ex)
                { throw new Exception($"GetBooksHelpTable: {ex.Message}"); }
        }

        /// <summary>
        /// Obtener los Procedimientos almacenados generados por TellMe
        /// </summary>
        /// <returns></returns>
        public DataTable GetMenu()
        {
            // Passes through to the DAL; no filtering or sorting is added here.
            try { return VariableDAL.GetMenu(); }
            catch (Exception ex)
                { throw new Exception($"GetMenu: {ex.Message}"); }
        }

        /// <summary>
        /// Obtiene el Script que contiene un procedimiento almacenado
        /// </summary>
        /// <param name="StoreProcedureName">Nombre del Procedimiento Almacenado</param>
        /// <returns></returns>
        public string GetProcedure(string StoreProcedureName)
        {
            // Returns the DAL's script text for the given name; the name is not cleaned here.
            try { return VariableDAL.GetProcedure(StoreProcedureName); }
            catch (Exception ex)
                { throw new Exception($"GetProcedure: {ex.Message}"); }
        }

        /// <summary>
        /// Obtiene los Books que se usaran en un Procedimiento Almacenado
        /// </summary>
        /// <param name="StoredProcedure">Procedimiento Almacenado</param>
        /// <returns></returns>
        public List<string> GetBooksFromStoredProcedure(string StoredProcedure)
        {
            // Passes the procedure text to the DAL and returns its list as given.
            try { return VariableDAL.GetBooksFromStoredProcedure(StoredProcedure); }
            catch (Exception ex)
                { throw new Exception("GetBooksFromStoredProcedure: " + ex.Message); }
        }

        /// <summary>
        /// Obtiene las tablas de los Books usados en un Procedimiento Almacenado
        /// </summary>
        /// <param name="StoredProcedure">Procedimiento Almacenado</param>
        /// <returns></returns>
        public DataTable GetBookTablesFromStoredProcedure(string StoredProcedure)
        {
            // Like GetBooksFromStoredProcedure, but returns the DAL's table form.
            try { return VariableDAL.GetBookTablesFromStoredProcedure(StoredProcedure);  }
            catch(Exception ex)
                { throw new Exception("GetBookTablesFromStoredProcedure: " + ex.Message); }
        }

        /// <summary>
        /// Guarda un procedimiento almacenado
        /// </summary>
        /// <param name="ScriptSQL">Script SQL</param>
        public void SaveProcedure(bool IsNewSp, string ProcedureName, string ScriptSQL)
        {
            // All three arguments reach the DAL as given. Cleaning a procedure name with
            // RemoveUnsupportedCharecters is up to the caller.
            try { VariableDAL.SaveProcedure(IsNewSp, ProcedureName, ScriptSQL); }
            catch (Exception ex)
                { throw new Exception($"SaveProcedure: {ex.Message}"); }
        }

        /// <summary>
        /// Realiza los TRIGGER
        /// </summary>
        /// <param name="Variable">Informacion de la Variable</param>
        /// <param name="Accion">Que hara el Trigger: Crear o Eliminar</param>
        /// <param name="TableName">Nombre de la Tabla que va a Monitorear</param>
        /// <param name="Eventos">En que eventos socpara el Trigger: Insert, Update, Delete</param>
        public void SaveTrigger(CLS_VariableInfo Variable, string Accion, string TableName, string Eventos)
        {
            // Accion, TableName and Eventos reach the DAL unchanged, together with the whole
            // Variable.
            try { VariableDAL.SaveTrigger(Variable, Accion, TableName, Eventos); }
            catch (Exception ex)
                { throw new Exception($"SaveTrigger: {ex.Message}"); }
        }

        /// <summary>
        /// Eliminar un TRIGGER
        /// </summary>
        /// <param name="triggerName"></param>
        public void DeleteTrigger(string triggerName)
        {
            // Passes the trigger name through; errors come back labelled "deleteTrigger:".
            try { VariableDAL.DeleteTrigger(triggerName); }
            catch (Exception ex)
                { throw new Exception($"deleteTrigger: {ex.Message}"); }
        }

        /// <summary>
        /// Eliminar un procedimiento almacenado
        /// </summary>
        /// <param name="StoreProcedure">Nombre del Procedimiento Almacenado</param>
        public void DeleteSP(string StoreProcedure)
        {
            // Targets the system connection string from GLOBAL.CONFIG; the overload below lets the
            // caller pick the database.
            try { VariableDAL.DeleteSP(StoreProcedure, GLOBAL.CONFIG.SystemConnectionString); }
            catch (Exception ex)
                { throw new Exception($"DeleteSP: {ex.Message}"); }
        }

        /// <summary>
        /// Eliminar un procedimiento almacenado
        /// </summary>
        /// <param name="StoreProcedure">Nombre del Procedimiento Almacenado</param>
        public void DeleteSP(string StoreProcedure, string ConnectionString)
        {
            // Same call as above, with the connection string supplied by the caller instead of
            // GLOBAL.CONFIG.
            try { VariableDAL.DeleteSP(StoreProcedure, ConnectionString); }
            catch (Exception ex)
                { throw new Exception($"DeleteSP: {ex.Message}"); }
        }

        /// <summary>
        /// Verifica si existe el TRIGGER
        /// </summary>
        /// <param name="triggerName">Nombre del TRIGGER</param>
        /// <returns></returns>
        public bool CheckIfATriggerExist(string triggerName)
        {
            // Returns the DAL's answer. A failed query throws rather than returning false.
            try { return VariableDAL.CheckIfATriggerExist(triggerName); }
            catch (Exception ex)
                { throw new Exception($"CheckIfATriggerExist: {ex.Message}"); }
        }

        public Int32 GetLastId()
        {
            // Returns the DAL's value as is.
            try { return VariableDAL.GetLastId(); }
            catch (Exception ex)
                { throw new Exception($"GetLastId: {ex.Message}"); }
        }

        public string TestScript(string SQL)
        {
            // Sends the SQL text unchanged to the DAL and returns its string result.
            try { return VariableDAL.TestScript(SQL); }
            catch (Exception ex)
                { throw new Exception($"TestScript: {ex.Message}"); }
        }


        public List<CLS_VariableDETInfo> GetFieldsByScript(string SQL)
        {
            // Returns the DAL's field list for the given SQL text.
            try { return VariableDAL.GetFieldsByScript(SQL); }
            catch (Exception ex)
                { throw new Exception($"GetFieldsByScript: {ex.Message}"); }
        }

        public List<string> GetFieldsByTableName(string tableName, bool OnlyBitColumns)
        {
            // OnlyBitColumns is passed through to the DAL unchanged.
            try { return VariableDAL.GetFieldsByTableName(tableName, OnlyBitColumns); }
            catch (Exception ex)
                { throw new Exception($"GetFieldsByTableName: {ex.Message}"); }
        }

        #endregion
        /// <summary>
        /// Returns the next run time for one variable, or null for Inmediata and PorSolicitud. A
        /// null variable, or a frequency not listed in the switch, falls through to one hour from
        /// now.
        /// </summary>
        public static DateTime? getNextUpdateVariable(CLS_VariableInfo variableInfo)
        {
            try
            {
                if (variableInfo != null)
                {
                    int minuto;
                    DateTime next;
                    switch (variableInfo.Frecuency)
                    {
                        case CLS_VariableInfo.Frecuencia.CadaHora:
                            // Always the top of the next hour, even at minute 0, so both 10:00 and
                            // 10:25 give 11:00.
                            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, 0, 0).AddHours(1);

                        case CLS_VariableInfo.Frecuencia.Diario:
                            // Same minute parsing and roll-to-tomorrow rule as GetData's Diario
                            // case: 8.5 gives 8:50, and a fraction that reads above 59 makes the
                            // constructor throw.
                            minuto = 0;
                            if (variableInfo.Hour.ToString().Contains("."))
                            {
                                string Minutos = Regex.Match(variableInfo.Hour.ToString(), @"[\.]([0-9]{1,2})").Groups[1].ToString();
                                Minutos = Minutos.ToString().Length == 1 ? Minutos + "0" : Minutos;
                                minuto = int.Parse(Minutos);
                            }
                            next = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)variableInfo.Hour, minuto, 0);
                            return (next - DateTime.Now).TotalMinutes <= 0 ? next.AddDays(1) : next;

                        case CLS_VariableInfo.Frecuencia.Semanal:
                            return getDay(variableInfo.Day, variableInfo.Hour);

                        case CLS_VariableInfo.Frecuencia.Mensual:
                            return getDay(variableInfo.Day, variableInfo.Hour);

                        case CLS_VariableInfo.Frecuencia.Inmediata:
                        // Neither frequency has a scheduled time, so callers of this DateTime?
                        // must handle null.
                        case CLS_VariableInfo.Frecuencia.PorSolicitud:
                            return null;
                    }
                }
                return DateTime.Now.AddHours(1);
            }
            catch (Exception ex) { throw new Exception($"getNextUpdateVariable: {ex.Message}"); }
        }

        /// <summary>
        /// Finds the first date at the given hour and minute that matches Dia. The search starts
        /// today, or tomorrow when today's time at Hora is not later than now. It then moves forward one
        /// day at a time. NoAplica returns that starting date without searching.
        /// </summary>
        public static DateTime getDay(CLS_VariableInfo.Dias Dia, double Hora)
        {
            try
            {
                // Minute parsing matches the Diario cases: 9.3 gives 30 and 9.05 gives 5.
                int minuto = 0;
                if (Hora.ToString().Contains("."))
                {
                    string Minutos = Regex.Match(Hora.ToString(), @"[\.]([0-9]{1,2})").Groups[1].ToString();
                    Minutos = Minutos.ToString().Length == 1 ? Minutos + "0" : Minutos;
                    minuto = int.Parse(Minutos);
                }
                var timeFromSecondsPart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, (int)Hora, minuto, 0);
                // Minutes are compared too. At 9:45 with Hora 9.3, today's 9:30 is past, so the
                // search starts from tomorrow at 9:30.
                if ((timeFromSecondsPart - DateTime.Now).TotalMinutes <= 0)
                    timeFromSecondsPart = timeFromSecondsPart.AddDays(1);

                if (Dia != CLS_VariableInfo.Dias.NoAplica)
                {
                    // Each pass checks the candidate against Dia and otherwise moves it one day,
                    // keeping its hour and minute. A weekday rule matches within seven passes;
                    // InicioMes, MitadMes and FinMes match within about a month.
                    while (true)
                    {
                        switch (Dia)
                        {
                            case CLS_VariableInfo.Dias.Lunes:
                                if (timeFromSecondsPart.DayOfWeek == DayOfWeek.Monday)
                                    return timeFromSecondsPart;
                                break;

                            case CLS_VariableInfo.Dias.Martes:
                                if (timeFromSecondsPart.DayOfWeek == DayOfWeek.Tuesday)
                                    return timeFromSecondsPart;
                                break;

                            case CLS_VariableInfo.Dias.Miercoles:
                                if (timeFromSecondsPart.DayOfWeek == DayOfWeek.Wednesday)
                                    return timeFromSecondsPart;
                                break;

                            case CLS_VariableInfo.Dias.Jueves:
                                if (timeFromSecondsPart.DayOfWeek == DayOfWeek.Thursday)
                                    return timeFromSecondsPart;
                                break;

                            case CLS_VariableInfo.Dias.Viernes:
                                if (timeFromSecondsPart.DayOfWeek == DayOfWeek.Friday)
                                    return timeFromSecondsPart;
                                break;

                            case CLS_VariableInfo.Dias.Sabado:
                                if (timeFromSecondsPart.DayOfWeek == DayOfWeek.Saturday)
                                    return timeFromSecondsPart;
                                break;

                            case CLS_VariableInfo.Dias.Domingo:
                                if (timeFromSecondsPart.DayOfWeek == DayOfWeek.Sunday)
                                    return timeFromSecondsPart;
                                break;

                            case CLS_VariableInfo.Dias.InicioMes:
                                if (timeFromSecondsPart.Day == 1)
                                    return timeFromSecondsPart;
                                break;

                            case CLS_VariableInfo.Dias.MitadMes:
                                if (timeFromSecondsPart.Day == 15)
                                    return timeFromSecondsPart;
                                break;

                            case CLS_VariableInfo.Dias.FinMes:
                                // The last day follows the month's length, so a 30-day month
                                // matches on the 30th, and February matches on the 28th, or the
                                // 29th in a leap year.
                                if (timeFromSecondsPart.Day == DateTime.DaysInMonth(timeFromSecondsPart.Year, timeFromSecondsPart.Month))
                                    return timeFromSecondsPart;
                                break;
                        }
                        timeFromSecondsPart = timeFromSecondsPart.AddDays(1);
                    }
                }
                // Reached only for NoAplica, which returns today or tomorrow at the given time
                // with no day search.
                return timeFromSecondsPart;
            }
            catch (Exception ex) { throw new Exception($"getDayOfDate: {ex.Message}"); }
        }

        // Ejecutar cuando se vaya a guardar un script.
        public static string RemoveUnsupportedCharecters(string SQLText)
        {
            try
            {
                // Upper-cases the text and keeps only A–Z, digits, '_' and '-'. Spaces, dots,
                // brackets and accented letters are dropped, so "sp Ventas.Día" becomes
                // "SPVENTASDA". Empty input gives an empty string; null input fails on ToUpper and
                // is rethrown with the method label.
                string allowedCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890_-";
                string Result = string.Empty;
                SQLText.ToUpper().ToList().ForEach(x => Result += allowedCharacters.Contains(x) ? x.ToString() : "");

                return Result;
            }
            catch (Exception ex)
                { throw new Exception($"RemoveUnsupportedCharecters: {ex.Message}"); }
        }

        /// <summary>
        /// Obtiene los correos configurados en el server de correos de la variable
        /// </summary>
        /// <param name="VariableInfo">Información de la variable</param>
        /// <returns></returns>
        public DataTable GetEmailsFromVariableConfig(CLS_VariableInfo VariableInfo)
        {
            // Hands the whole VariableInfo to the DAL and returns its table of emails.
            try { return VariableDAL.GetEmailsFromVariableConfig(VariableInfo); }
            catch (Exception ex)
                { throw new Exception($"GetEmailsFromVariableConfig: {ex.Message}"); }
        }

        /// <summary>
        /// Obtiene los campos de tipo email
        /// </summary>
        /// <returns></returns>
        public List<CLS_VariableDETInfo> GetEmailFields() {
            // Returns the DAL's list of email-type fields as given.
            try { return VariableDAL.GetEmailFields(); }
            catch(Exception ex)
                { throw new Exception($"GetEmailFields: {ex.Message}"); }
        }

    }
}
