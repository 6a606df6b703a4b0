namespace TellMeCore.TellMeServices {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class NotificationPurchase {
        
        private int idField;
        
        private System.DateTime fechaField;
        
        private string facturaField;
        
        private int sMSCompradosField;
        
        private int sMSConsumidosField;
        
        private int wACompradosField;
        
        private int wAConsumidosField;
        
        private int llamadasCompradasField;
        
        private int llamadasConsumidasField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Fecha {
            get {
                return this.fechaField;
            }
            set {
                this.fechaField = value;
            }
        }
        
        /// <remarks/>
        public string Factura {
            get {
                return this.facturaField;
            }
            set {
                this.facturaField = value;
            }
        }
        
        /// <remarks/>
        public int SMSComprados {
            get {
                return this.sMSCompradosField;
            }
            set {
                this.sMSCompradosField = value;
            }
        }
        
        /// <remarks/>
        public int SMSConsumidos {
            get {
                return this.sMSConsumidosField;
            }
            set {
                this.sMSConsumidosField = value;
            }
        }
        
        /// <remarks/>
        public int WAComprados {
            get {
                return this.wACompradosField;
            }
            set {
                this.wACompradosField = value;
            }
        }
        
        /// <remarks/>
        public int WAConsumidos {
            get {
                return this.wAConsumidosField;
            }
            set {
                this.wAConsumidosField = value;
            }
        }
        
        /// <remarks/>
        public int LlamadasCompradas {
            get {
                return this.llamadasCompradasField;
            }
            set {
                this.llamadasCompradasField = value;
            }
        }
        
        /// <remarks/>
        public int LlamadasConsumidas {
            get {
                return this.llamadasConsumidasField;
            }
            set {
                this.llamadasConsumidasField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class NotificationRemaining {
        
        private int sMSRemainingField;
        
        private int wARemainingField;
        
        private int callRemainingField;
        
        /// <remarks/>
        public int SMSRemaining {
            get {
                return this.sMSRemainingField;
            }
            set {
                this.sMSRemainingField = value;
            }
        }
        
        /// <remarks/>
        public int WARemaining {
            get {
                return this.wARemainingField;
            }
            set {
                this.wARemainingField = value;
            }
        }
        
        /// <remarks/>
        public int CallRemaining {
            get {
                return this.callRemainingField;
            }
            set {
                this.callRemainingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class AuthSoapHd : System.Web.Services.Protocols.SoapHeader {
        
        private string userNameField;
        
        private string passwordField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }


}
