// Stand-in for DevExpress.Web: the base of DevExpress controls whose UI is a JavaScript client (the
// dashboard). It keeps its properties in view state, registers the client's scripts and styles before the
// page renders (RegisterIncludeScripts, RegisterDefaultRenderCssFile, RegisterScriptBlocks), renders its
// root element with the child controls of CreateControlHierarchy, then a script that creates the client
// object: new <GetClientObjectClassName()>(clientId, <GetCreateClientObjectProperties as JSON>, <client
// events>), run only where that class is defined (the client bundles are placeholders here). Callbacks
// and postbacks come through ASP.NET's own ICallbackEventHandler and IPostBackEventHandler. On load it
// checks that web.config maps DefaultHandlerPath to a handler, when ShouldValidateHttpHandlerSection asks.
// The licence of GetLicenseType() is asked of its LicenseProvider (LicenseManager.IsValid); the stand-in has
// none, so the control renders a notice that DevExpress is not licensed for it, and works on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web
{
    public abstract class ASPxWebClientUIControl : ASPxWebControl, IPostBackEventHandler, ICallbackEventHandler
    {
        protected static readonly object EventCustomDataCallback = new object();
        protected static readonly object EventCustomJsProperties = new object();
        ClientSideEventsBase clientSideEvents;
        readonly Dictionary<string, object> jsProperties = new Dictionary<string, object>();

        /// <summary>
        /// Runs once per application before a control of this kind is used; the stand-in needs no set-up.
        /// </summary>
        public static void StaticInitialize()
        {
        }

        protected static bool UseDevExtremeFontHandler { get; set; } = true;

        protected virtual string DefaultHandlerPath { get { return "DX.ashx"; } }
        protected virtual bool IsHttpHandlerSectionVerified { get; set; }
        protected virtual string DisableHttpValidationPropertyDescription { get { return GetType().FullName + ".DisableHttpHandlerValidation"; } }

        protected virtual bool ShouldValidateHttpHandlerSection()
        {
            return !IsHttpHandlerSectionVerified && !DesignMode;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (ShouldValidateHttpHandlerSection())
            {
                ValidateHttpHandlerSection();
                IsHttpHandlerSectionVerified = true;
            }
        }

        void ValidateHttpHandlerSection()
        {
            if (string.Equals(ConfigurationManager.AppSettings[DisableHttpValidationPropertyDescription], "true", StringComparison.OrdinalIgnoreCase))
                return;
            var section = WebConfigurationManager.GetSection("system.web/httpHandlers") as HttpHandlersSection;
            if (section != null && section.Handlers.Cast<HttpHandlerAction>().Any(handler =>
                    handler.Path.EndsWith(DefaultHandlerPath, StringComparison.OrdinalIgnoreCase)))
                return;
            throw new InvalidOperationException(string.Format("The {0} handler is not registered in web.config (system.web/httpHandlers: " +
                "<add verb=\"GET,POST\" path=\"{0}\" type=\"DevExpress.Web.ASPxHttpHandlerModule, DevExpress.Web\" />). " +
                "To skip this check, set the appSettings key \"{1}\" to true.", DefaultHandlerPath, DisableHttpValidationPropertyDescription));
        }

        public virtual string ColorScheme
        {
            get { return (string)ViewState["ColorScheme"] ?? ""; }
            set { ViewState["ColorScheme"] = value; }
        }

        protected string UsefulColorScheme { get { return string.IsNullOrEmpty(ColorScheme) ? "light" : ColorScheme; } }

        public bool EncodeHtml
        {
            get { return GetBoolProperty("EncodeHtml", true); }
            set { SetBoolProperty("EncodeHtml", true, value); }
        }

        protected string ClientInstanceNameInternal
        {
            get { return GetStringProperty("ClientInstanceName", ""); }
            set { SetStringProperty("ClientInstanceName", "", value); }
        }

        protected ClientSideEventsBase ClientSideEventsInternal
        {
            get { return clientSideEvents ?? (clientSideEvents = CreateClientSideEvents()); }
        }

        protected Dictionary<string, object> JSPropertiesInternal { get { return jsProperties; } }

        protected HttpRequest Request { get { return Page != null ? Page.Request : HttpContext.Current.Request; } }

        protected bool GetBoolProperty(string name, bool defaultValue)
        {
            object value = ViewState[name];
            return value == null ? defaultValue : (bool)value;
        }

        protected void SetBoolProperty(string name, bool defaultValue, bool value)
        {
            if (value == defaultValue) ViewState.Remove(name); else ViewState[name] = value;
        }

        protected string GetStringProperty(string name, string defaultValue)
        {
            return (string)ViewState[name] ?? defaultValue;
        }

        protected void SetStringProperty(string name, string defaultValue, string value)
        {
            if (value == defaultValue) ViewState.Remove(name); else ViewState[name] = value;
        }

        protected object GetEnumProperty(string name, object defaultValue)
        {
            return ViewState[name] ?? defaultValue;
        }

        protected void SetEnumProperty(string name, object defaultValue, object value)
        {
            if (Equals(value, defaultValue)) ViewState.Remove(name); else ViewState[name] = value;
        }

        /// <summary>
        /// This always answers false, so every render follows the WebForms path. The DevExpress
        /// control answers true when it is rendered through its MVC extensions.
        /// </summary>
        protected bool IsMvcRender()
        {
            return false;
        }

        protected virtual Type GetLicenseType()
        {
            return GetType();
        }

        protected virtual ClientSideEventsBase CreateClientSideEvents()
        {
            return new ClientSideEventsBase();
        }

        protected virtual string GetClientObjectClassName()
        {
            return "ASPxClientControl";
        }

        /// <summary>
        /// The client object's options: the custom JS properties (also those of the CustomJSProperties event).
        /// </summary>
        protected virtual void GetCreateClientObjectProperties(IDictionary properties)
        {
            var custom = new Dictionary<string, object>(jsProperties);
            (Events[EventCustomJsProperties] as CustomJSPropertiesEventHandler)?.Invoke(this, new CustomJSPropertiesEventArgs(custom));
            foreach (var property in custom)
                properties[property.Key] = property.Value;
        }

        protected virtual void CreateControlHierarchy()
        {
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            CreateControlHierarchy();
        }

        protected virtual void RegisterIncludeScripts()
        {
        }

        protected virtual void RegisterScriptBlocks()
        {
        }

        protected virtual void RegisterDefaultRenderCssFile()
        {
        }

        protected virtual bool HasRootTag()
        {
            return true;
        }

        protected virtual bool HasFunctionalityScripts()
        {
            return false;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page == null || DesignMode)
                return;
            RegisterIncludeScripts();
            RegisterDefaultRenderCssFile();
            RegisterScriptBlocks();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            EnsureChildControls();
            if (!LicenseManager.IsValid(GetLicenseType()))
                writer.Write("<div class=\"dx-license-notice\">DevExpress is not licensed for " + HttpUtility.HtmlEncode(GetLicenseType().Name) + ".</div>");
            if (HasRootTag())
                base.Render(writer);
            else
                RenderContents(writer);
            if (HasFunctionalityScripts() && !DesignMode)
                writer.Write("<script type=\"text/javascript\">\n" + GetStartupScript() + "\n</script>");
        }

        protected virtual string GetStartupScript()
        {
            var properties = new Hashtable();
            GetCreateClientObjectProperties(properties);
            string className = GetClientObjectClassName();
            string name = string.IsNullOrEmpty(ClientInstanceNameInternal) ? ClientID : ClientInstanceNameInternal;
            string options = HtmlConvertor.ToJSON(properties, new JSONOptions(true, false, false) { DateFormat = JSONDateFormat.ISO, ProcessStructs = true });
            return string.Format("if(typeof({0}) !== 'undefined') window[{1}] = new {0}({2}, {3}, {4});\n", className,
                Json.Quote(name), Json.Quote(ClientID), options, ClientSideEventsInternal.GetScript());
        }

        protected internal virtual bool IsCallBacksEnabled()
        {
            return false;
        }

        protected virtual void RaisePostBackEvent(string eventArgument)
        {
        }

        protected virtual void RaiseCallbackEvent(string eventArgument)
        {
        }

        protected virtual object GetCallbackResult()
        {
            return null;
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            RaisePostBackEvent(eventArgument);
        }

        void ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
        {
            if (!IsCallBacksEnabled())
                throw new InvalidOperationException("Callbacks are not enabled for " + ID + ".");
            RaiseCallbackEvent(eventArgument);
        }

        string ICallbackEventHandler.GetCallbackResult()
        {
            object result = GetCallbackResult();
            return result as string ?? HtmlConvertor.ToJSON(result, new JSONOptions(true, false, false));
        }
    }
}
