// Stand-in for DevExpress.Web: the client-side event handlers of a control (JavaScript function texts by
// event name), written into the control's client object as { Name: handler, ... }.
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Web.Internal;

namespace DevExpress.Web
{
    public class ClientSideEventsBase
    {
        readonly Dictionary<string, string> handlers = new Dictionary<string, string>();

        protected string GetEventHandler(string eventName)
        {
            string handler;
            return handlers.TryGetValue(eventName, out handler) ? handler : "";
        }

        protected void SetEventHandler(string eventName, string handler)
        {
            handlers[eventName] = handler ?? "";
        }

        protected virtual void AddEventNames(List<string> names)
        {
        }

        /// <summary>
        /// The handlers set, as a JavaScript object (the texts are functions, written as they are).
        /// </summary>
        internal string GetScript()
        {
            var names = new List<string>();
            AddEventNames(names);
            var script = new StringBuilder("{");
            foreach (string name in names)
            {
                string handler = GetEventHandler(name);
                if (handler.Length == 0)
                    continue;
                if (script.Length > 1)
                    script.Append(',');
                script.Append(Json.Quote(name)).Append(':').Append(handler);
            }
            return script.Append('}').ToString();
        }
    }

    public class CallbackClientSideEventsBase : ClientSideEventsBase
    {
        public string CustomDataCallback
        {
            get { return GetEventHandler("CustomDataCallback"); }
            set { SetEventHandler("CustomDataCallback", value); }
        }

        protected override void AddEventNames(List<string> names)
        {
            base.AddEventNames(names);
            names.Add("CustomDataCallback");
        }
    }

    public class CustomDataCallbackEventArgs : EventArgs
    {
        public CustomDataCallbackEventArgs(string parameter)
        {
            Parameter = parameter;
        }
        public string Parameter { get; private set; }
        public object Result { get; set; }
    }

    public delegate void CustomDataCallbackEventHandler(object sender, CustomDataCallbackEventArgs e);

    public class CustomJSPropertiesEventArgs : EventArgs
    {
        public CustomJSPropertiesEventArgs(Dictionary<string, object> properties)
        {
            Properties = properties;
        }
        public Dictionary<string, object> Properties { get; private set; }
    }

    public delegate void CustomJSPropertiesEventHandler(object sender, CustomJSPropertiesEventArgs e);
}
