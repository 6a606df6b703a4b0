// Stand-in for DevExpress.Web: the HTTP module and handler of DevExpress web controls. Controls subscribe
// what they answer: a handler subscriber gets the requests mapped to this type in web.config (DXDD.axd for
// the dashboard) that it claims; a module subscriber may claim any request as it begins. DXR.axd requests
// are the controls' client resources (see Internal/ResourceManager.cs).
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using DevExpress.Web.Internal;

namespace DevExpress.Web
{
    public enum RequestEvent
    {
        BeginRequest,
        PostAuthorizeRequest
    }

    public interface IHttpModuleSubscriber
    {
        bool RequestRecipient(HttpRequest request, RequestEvent requestEvent);
        void ProcessRequest();
    }

    public interface IHttpHandlerSubscriber
    {
        bool RequestRecipient(HttpRequest request);
        void ProcessRequest(HttpContext context);
        SessionStateBehavior SessionStateBehavior { get; }
    }

    public class ASPxHttpHandlerModule : IHttpModule, IHttpHandler
    {
        static readonly object sync = new object();
        static readonly List<IHttpModuleSubscriber> moduleSubscribers = new List<IHttpModuleSubscriber>();
        static readonly List<IHttpHandlerSubscriber> handlerSubscribers = new List<IHttpHandlerSubscriber>();

        public static void Subscribe(IHttpHandlerSubscriber subscriber)
        {
            lock (sync)
                handlerSubscribers.Add(subscriber);
        }

        public static void Subscribe(IHttpModuleSubscriber subscriber)
        {
            Subscribe(subscriber, false);
        }

        /// <summary>
        /// first puts the subscriber ahead of those already there.
        /// </summary>
        public static void Subscribe(IHttpModuleSubscriber subscriber, bool first)
        {
            lock (sync)
                moduleSubscribers.Insert(first ? 0 : moduleSubscribers.Count, subscriber);
        }

        void IHttpModule.Init(HttpApplication application)
        {
            // In this stub, module subscribers are asked only at BeginRequest, so one that claims
            // requests only for RequestEvent.PostAuthorizeRequest is never called, unlike
            // DevExpress, which also offers requests at that later event.
            application.BeginRequest += (sender, e) =>
            {
                HttpRequest request = application.Context.Request;
                IHttpModuleSubscriber subscriber;
                lock (sync)
                    subscriber = moduleSubscribers.Find(s => s.RequestRecipient(request, RequestEvent.BeginRequest));
                if (subscriber != null)
                {
                    subscriber.ProcessRequest();
                    application.CompleteRequest();
                }
            };
        }

        void IHttpModule.Dispose()
        {
        }

        bool IHttpHandler.IsReusable { get { return true; } }

        void IHttpHandler.ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            if (request.Path.EndsWith(ResourceManager.HandlerName, StringComparison.OrdinalIgnoreCase))
            {
                string contentType;
                string text = ResourceManager.GetResourceText(request.QueryString["r"], out contentType);
                context.Response.ContentType = contentType;
                context.Response.Write(text);
                return;
            }
            IHttpHandlerSubscriber subscriber;
            lock (sync)
                subscriber = handlerSubscribers.Find(s => s.RequestRecipient(request));
            if (subscriber == null)
                throw new HttpException(404, "No DevExpress control answers " + request.Path + " (for the dashboard: call ASPxDashboard.StaticInitialize at the application's start).");
            subscriber.ProcessRequest(context);
        }
    }
}
