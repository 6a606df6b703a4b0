/*
 * Holds one entry of a notification's history, as returned by GetLogsByGroupNotify. FieldNames
 * maps Id, Fecha and Valor to "NUM_DOC", "DateUpdate" and "Value"; Identificador and Parametros
 * have no entry.
 */
using System;
using System.Collections.Generic;

namespace EntityObjects
{
    public class CLS_NotifBitacoraInfo
    {

        public int Id {set; get;}
        public DateTime Fecha { get; set; }
        public string Valor { set; get; }
        public string Identificador { set; get; }
        public List<CLS_NotifParametroInfo> Parametros { set; get; }



        public class FieldNames {
            public const string Id = "NUM_DOC";
            public const string Fecha = "DateUpdate";
            public const string Valor = "Value";
            
        }


    }
}
