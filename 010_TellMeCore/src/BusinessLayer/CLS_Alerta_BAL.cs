using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Capa de negocio de las reglas (book TMAlertas): estructura del book, acceso a los datos por
    /// medio de CLS_Alerta_DAL y evaluacion de las condiciones de una regla sobre una bitacora.
    /// </summary>
    public class CLS_Alerta_BAL
    {
        CLS_Alerta_DAL AlertaDAL;

        /// <summary>
        /// Cadena de conexion de los datos; un valor vacio conserva la del sistema (GLOBAL.CONFIG).
        /// </summary>
        public string ConnectionString
        {
            get { return AlertaDAL.ConnectionString; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    AlertaDAL.ConnectionString = value;
            }
        }

        public CLS_Alerta_BAL()
        {
            AlertaDAL = new CLS_Alerta_DAL();
        }

        #region Structure Information

        public const string TemplateVersion = "1.0.1.0";
        public const string BookName = CLS_Alerta_DAL.BookName;

        public CLS_BookStructure GetBookStructure(string AssemblyName)
        {
            try
            {
                CLS_BookInfo bkInfo = new CLS_BookInfo();
                bkInfo.Name = BookName;
                bkInfo.Description = "Book para las Reglas de las variables";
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

        /// <summary>
        /// Encabezado: la regla. Detalle: sus condiciones.
        /// </summary>
        public CLS_Template_Field_Collection GetTemplateFields()
        {
            try
            {
                CLS_Template_Field_Collection Fields = new CLS_Template_Field_Collection();

                Fields.Add(NewField('E', "TEXTO", "Name", "Nombre de la regla", 1, 500));
                Fields.Add(NewField('E', "TEXTO", "Description", "Descripcion", 2, 5000));
                Fields.Add(NewField('E', "TEXTO", "User", "Usuario asignado", 3, 100));
                Fields.Add(NewField('E', "NUMERO", "IdVariable", "Id de la variable", 4, 20));
                Fields.Add(NewField('E', "NUMERO", "Operator", "Operador", 5, 20));
                Fields.Add(NewField('E', "NUMERO", "Limite", "Limite", 6, 20));
                Fields.Add(NewField('E', "NUMERO", "Status", "Estatus", 7, 20));
                Fields.Add(NewField('E', "NUMERO", "Nivel", "Nivel", 8, 20));
                Fields.Add(NewField('E', "NUMERO", "Active", "Regla activa", 9, 20));
                Fields.Add(NewField('E', "NUMERO", "Shared", "Regla compartida", 10, 20));
                Fields.Add(NewField('E', "NUMERO", "IdTemplate", "Id de la plantilla de notificacion", 11, 20));
                Fields.Add(NewField('E', "NUMERO", "IdGroup", "Id del grupo asignado", 12, 20));
                Fields.Add(NewField('E', "NUMERO", "IdPuesto", "Id del puesto asignado", 13, 20));

                Fields.Add(NewField('D', "NUMERO", "Orden", "Orden de la condicion", 14, 20));
                Fields.Add(NewField('D', "TEXTO", "Campo", "Campo de la variable", 15, 500));
                Fields.Add(NewField('D', "TEXTO", "Valor", "Valor de comparacion", 16, 5000));
                Fields.Add(NewField('D', "NUMERO", "Operador", "Operador de comparacion", 17, 20));
                Fields.Add(NewField('D', "NUMERO", "OperadorUnion", "Union con la condicion anterior", 18, 20));

                return Fields;
            }
            catch (Exception ex)
            { throw new Exception(String.Format("GetTemplateFields: {0}", ex.Message)); }
        }

        private static CLS_Template_Fields NewField(char SectionType, string FieldType, string FieldName, string Description, int Posicion, int Length)
        {
            CLS_Template_Fields fld = new CLS_Template_Fields();
            fld.SectionType = SectionType; fld.FieldType = FieldType; fld.FieldName = FieldName; fld.Description = Description;
            fld.Coord_X = 5; fld.Coord_Y = 26 + (Posicion - 1) * 22; fld.Width = 112; fld.TabIndex = Posicion * 4; fld.Length = Length; fld.ActualizaChecka = true;
            return fld;
        }

        #endregion

        #region Basic Methods

        /// <summary>
        /// Guarda la regla con sus condiciones: Id 0 la registra, cualquier otro la actualiza.
        /// </summary>
        /// <returns>Identificador de la regla</returns>
        public int Save(CLS_AlertaInfo AlertaInfo)
        {
            try
            {
                if (AlertaInfo != null)
                {
                    if (AlertaInfo.Id == 0)
                        return AlertaDAL.Insert(AlertaInfo);
                    else
                    {
                        AlertaDAL.Update(AlertaInfo);
                        return AlertaInfo.Id;
                    }
                }
                else
                    throw new Exception("No recibí el parámetro correcto para guardar los datos.");
            }
            catch (Exception ex)
            { throw new Exception(String.Format("Save: {0}", ex.Message)); }
        }

        /// <summary>
        /// Elimina logicamente la regla; regresa 1 si se elimino.
        /// </summary>
        public int DeleteLogic(int Id)
        {
            try { return AlertaDAL.DeleteLogic(Id); }
            catch (Exception ex)
            { throw new Exception(String.Format("DeleteLogic: {0}", ex.Message)); }
        }

        public CLS_AlertaInfo GetEntityObject(int Id)
        {
            try { return AlertaDAL.GetEntityObject(Id); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObject: {0}", ex.Message)); }
        }

        public List<CLS_AlertaInfo> GetEntityObjects()
        {
            try { return AlertaDAL.GetEntityObjects(); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObjects: {0}", ex.Message)); }
        }

        public List<CLS_AlertaInfo> GetEntityObjectsByIdVariable(int IdVariable)
        {
            try { return AlertaDAL.GetEntityObjectsByIdVariable(IdVariable); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObjectsByIdVariable: {0}", ex.Message)); }
        }

        /// <summary>
        /// Reglas asignadas al usuario indicado.
        /// </summary>
        public List<CLS_AlertaInfo> GetEntityObjectsByUserName(string UserName)
        {
            try { return AlertaDAL.GetEntityObjectsByUserName(UserName); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetEntityObjectsByUserName: {0}", ex.Message)); }
        }

        /// <summary>
        /// Tabla de ayuda (NUM_DOC, Name, Description, IdVariable, User) con las reglas del usuario
        /// y las compartidas.
        /// </summary>
        public DataTable GetSimpleHelpTable(string UserName)
        {
            try { return AlertaDAL.GetSimpleHelpTable(UserName); }
            catch (Exception ex)
            { throw new Exception(String.Format("GetSimpleHelpTable: {0}", ex.Message)); }
        }

        #endregion

        #region Evaluacion de reglas

        /// <summary>
        /// Indica si los parametros de una bitacora cumplen las condiciones de una regla. Las
        /// condiciones se toman por Orden y se unen como en SQL: las unidas con And forman grupos
        /// que se cumplen completos, y basta un grupo de los separados por Or. La union de la
        /// primera condicion no cuenta. Una regla sin condiciones se cumple con cualquier
        /// bitacora; una condicion cuyo Campo no esta entre los parametros no se cumple.
        /// </summary>
        public static bool EvaluateRules(List<CLS_AlertaDETInfo> Condiciones, List<CLS_BitacoraParametroInfo> Parametros)
        {
            try
            {
                List<CLS_AlertaDETInfo> Ordenadas = Condiciones?.Where(x => x != null).OrderBy(x => x.Orden).ToList();
                if (Ordenadas == null || Ordenadas.Count == 0)
                    return true;

                bool Resultado = false;
                bool Grupo = true;
                for (int i = 0; i < Ordenadas.Count; i++)
                {
                    if (i > 0 && Ordenadas[i].OperadorUnion == CLS_AlertaDETInfo.Uniones.Or)
                    {
                        Resultado = Resultado || Grupo;
                        Grupo = true;
                    }
                    Grupo = Grupo && EvaluateCondition(Ordenadas[i], Parametros);
                }
                return Resultado || Grupo;
            }
            catch (Exception ex)
            { throw new Exception(String.Format("EvaluateRules: {0}", ex.Message)); }
        }

        /// <summary>
        /// Compara el parametro nombrado por Campo (sin distinguir mayusculas) con el Valor de la
        /// condicion. Similar acepta los comodines % y _ de LIKE (sin ellos busca el texto dentro
        /// del valor); EnLaLista recibe los valores separados por coma o punto y coma.
        /// </summary>
        private static bool EvaluateCondition(CLS_AlertaDETInfo Condicion, List<CLS_BitacoraParametroInfo> Parametros)
        {
            try
            {
                string Campo = Condicion.Campo?.Trim();
                if (string.IsNullOrEmpty(Campo) || Parametros == null)
                    return false;

                CLS_BitacoraParametroInfo Parametro = Parametros.FirstOrDefault(x => string.Equals(x?.Nombre?.Trim(), Campo, StringComparison.OrdinalIgnoreCase));
                if (Parametro == null)
                    return false;

                string Actual = (Parametro.Valor ?? string.Empty).Trim();
                string Esperado = (Condicion.Valor ?? string.Empty).Trim();

                switch (Condicion.Operador)
                {
                    case CLS_AlertaDETInfo.Operadores.Igual:
                        return CompareValues(Actual, Esperado) == 0;
                    case CLS_AlertaDETInfo.Operadores.Diferente:
                        return CompareValues(Actual, Esperado) != 0;
                    case CLS_AlertaDETInfo.Operadores.MayorQue:
                        return CompareValues(Actual, Esperado) > 0;
                    case CLS_AlertaDETInfo.Operadores.MenorQue:
                        return CompareValues(Actual, Esperado) < 0;
                    case CLS_AlertaDETInfo.Operadores.MayorIgual:
                        return CompareValues(Actual, Esperado) >= 0;
                    case CLS_AlertaDETInfo.Operadores.MenorIgual:
                        return CompareValues(Actual, Esperado) <= 0;
                    case CLS_AlertaDETInfo.Operadores.Similar:
                        return IsLike(Actual, Esperado);
                    case CLS_AlertaDETInfo.Operadores.EnLaLista:
                        return SplitList(Esperado).Any(x => CompareValues(Actual, x) == 0);
                    default:
                        return false;
                }
            }
            catch (Exception ex)
            { throw new Exception(String.Format("EvaluateCondition: {0}", ex.Message)); }
        }

        /// <summary>
        /// Compara como numeros (o valores si/no) cuando ambos lo son, como fechas cuando ambos lo
        /// son, y si no como texto sin distinguir mayusculas. Contra una fecha sin hora se compara
        /// solo el dia.
        /// </summary>
        private static int CompareValues(string Actual, string Esperado)
        {
            if (TryParseNumber(Actual, out decimal NumeroActual) && TryParseNumber(Esperado, out decimal NumeroEsperado))
                return NumeroActual.CompareTo(NumeroEsperado);

            if (TryParseDate(Actual, out DateTime FechaActual) && TryParseDate(Esperado, out DateTime FechaEsperada))
            {
                if (FechaEsperada.TimeOfDay == TimeSpan.Zero)
                    return FechaActual.Date.CompareTo(FechaEsperada.Date);
                return FechaActual.CompareTo(FechaEsperada);
            }

            return string.Compare(Actual, Esperado, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase);
        }

        private static bool TryParseNumber(string Valor, out decimal Numero)
        {
            if (bool.TryParse(Valor, out bool Logico))
            {
                Numero = Logico ? 1 : 0;
                return true;
            }
            return decimal.TryParse(Valor, NumberStyles.Float, CultureInfo.InvariantCulture, out Numero)
                || decimal.TryParse(Valor, NumberStyles.Float, CultureInfo.CurrentCulture, out Numero);
        }

        private static bool TryParseDate(string Valor, out DateTime Fecha)
        {
            return DateTime.TryParse(Valor, CultureInfo.CurrentCulture, DateTimeStyles.None, out Fecha)
                || DateTime.TryParse(Valor, CultureInfo.InvariantCulture, DateTimeStyles.None, out Fecha);
        }

        private static bool IsLike(string Actual, string Patron)
        {
            if (Patron.IndexOf('%') < 0 && Patron.IndexOf('_') < 0)
                return CultureInfo.CurrentCulture.CompareInfo.IndexOf(Actual, Patron, CompareOptions.IgnoreCase) >= 0;

            StringBuilder Expresion = new StringBuilder("^");
            foreach (char Caracter in Patron)
            {
                if (Caracter == '%') Expresion.Append(".*");
                else if (Caracter == '_') Expresion.Append('.');
                else Expresion.Append(Regex.Escape(Caracter.ToString()));
            }
            Expresion.Append('$');
            return Regex.IsMatch(Actual, Expresion.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        /// <summary>
        /// Valores de una lista como "a, b, c", "a;b" o "('a','b')".
        /// </summary>
        private static List<string> SplitList(string Lista)
        {
            string Texto = Lista.Trim();
            if (Texto.StartsWith("(") && Texto.EndsWith(")"))
                Texto = Texto.Substring(1, Texto.Length - 2);

            return Texto.Split(new[] { ',', ';' })
                .Select(x => x.Trim())
                .Select(x => x.Length >= 2 && ((x.StartsWith("'") && x.EndsWith("'")) || (x.StartsWith("\"") && x.EndsWith("\""))) ? x.Substring(1, x.Length - 2).Trim() : x)
                .Where(x => x.Length > 0)
                .ToList();
        }

        #endregion
    }
}
