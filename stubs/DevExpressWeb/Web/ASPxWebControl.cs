// Stand-in for DevExpress.Web: the base of the DevExpress web controls, here only its static error
// reporting for requests answered by a handler: the error of the current request, the message a callback
// error shows (the exception's message) and the application-wide CallbackError event.
using System;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class ASPxWebControl : WebControl
    {
        [ThreadStatic] static Exception handlerError;
        [ThreadStatic] static string callbackErrorMessage;

        public static event EventHandler CallbackError;

        public static string CallbackErrorMessageInternal
        {
            get { return callbackErrorMessage; }
            set { callbackErrorMessage = value; }
        }

        public static void AddErrorForHandler(Exception exception)
        {
            handlerError = exception;
        }

        public static void ClearErrorForHandler()
        {
            handlerError = null;
        }

        public static string OnCallbackExceptionInternal(Exception exception)
        {
            return exception == null ? "" : exception.Message;
        }

        /// <summary>
        /// Raises CallbackError with the handler's error as sender when no sender is given.
        /// </summary>
        public static void RaiseCallbackErrorInternal(object sender)
        {
            CallbackError?.Invoke(sender ?? handlerError, EventArgs.Empty);
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class AutoFormatDisableAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public class AutoFormatEnableAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public class AutoFormatUrlPropertyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DXWebToolboxItemAttribute : Attribute
    {
        public DXWebToolboxItemAttribute(bool visible)
        {
            Visible = visible;
        }
        public bool Visible { get; private set; }
    }
}
