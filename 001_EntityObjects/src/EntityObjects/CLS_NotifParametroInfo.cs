/*
 * Holds one name/value parameter of a notification. Mostrar stays false unless
 * GetParametersNotification matches Nombre to one of the template's ExtraData fields.
 */
using System;

namespace EntityObjects
{
    public class CLS_NotifParametroInfo
    {


        public class FieldNames{
            public const string Nombre = "Nombre";
            public const string Valor = "Valor";
          
           


        }

        public CLS_NotifParametroInfo() {
            
        }


        public string Nombre { set; get; }
        public string Valor { set; get; }
        public Boolean Mostrar { set; get; }
       


    }
}
