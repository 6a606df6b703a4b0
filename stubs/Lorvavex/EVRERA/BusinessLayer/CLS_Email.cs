// Part of the stand-in for the maker's framework (LORVAVEX.EVRERA): sends an e-mail through the SMTP
// server given (System.Net.Mail.SmtpClient), with attachments, priority and copies. A server name
// that cannot be resolved is reported as "Host desconocido", the message the callers look for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;

namespace LORVAVEX.EVRERA.BusinessLayer
{
    public static class CLS_Email
    {
        public static void SendEmailMessage(string Server, int Port, string Login, string Password, string From, string DisplayName,
                                            List<string> To, string Subject, string Body, bool HighPriority, bool IsHtml,
                                            List<string> Attachments, bool SSL = false, List<string> CC = null)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Server))
                    throw new Exception("No se ha indicado el servidor de correo");
                using (var message = new MailMessage())
                {
                    message.From = new MailAddress(From, DisplayName ?? "");
                    foreach (string address in Addresses(To))
                        message.To.Add(address);
                    foreach (string address in Addresses(CC))
                        message.CC.Add(address);
                    if (message.To.Count == 0 && message.CC.Count == 0)
                        throw new Exception("El correo no tiene destinatarios");
                    message.Subject = Subject ?? "";
                    message.SubjectEncoding = new UTF8Encoding(false);
                    message.Body = Body ?? "";
                    message.BodyEncoding = new UTF8Encoding(false);
                    message.IsBodyHtml = IsHtml;
                    message.Priority = HighPriority ? MailPriority.High : MailPriority.Normal;
                    foreach (string file in Addresses(Attachments))
                        message.Attachments.Add(new Attachment(file));

                    using (var client = new SmtpClient(Server, Port))
                    {
                        client.DeliveryMethod = SmtpDeliveryMethod.Network;
                        client.EnableSsl = SSL;
                        if (!string.IsNullOrEmpty(Login))
                            client.Credentials = new NetworkCredential(Login, Password ?? "");
                        client.Send(message);
                    }
                }
            }
            catch (Exception ex)
            {
                if (IsUnknownHost(ex))
                    throw new Exception("Host desconocido");
                throw new Exception(String.Format("SendEmailMessage: {0}", ex.InnerException?.Message ?? ex.Message));
            }
        }

        private static IEnumerable<string> Addresses(List<string> Values)
        {
            return (Values ?? new List<string>()).Where(v => !string.IsNullOrWhiteSpace(v)).Select(v => v.Trim());
        }

        private static bool IsUnknownHost(Exception ex)
        {
            for (; ex != null; ex = ex.InnerException)
                if ((ex is SocketException socket && (socket.SocketErrorCode == SocketError.HostNotFound || socket.SocketErrorCode == SocketError.NoData))
                    || (ex is WebException web && web.Status == WebExceptionStatus.NameResolutionFailure))
                    return true;
            return false;
        }
    }
}
