/*
 * Each link action parses its Id with GetId, applies the action through a notification business
 * class and answers with an HTML page from GetPage. An exception inside an action, including an
 * invalid Id, becomes a failure page carrying the exception message instead of leaving the method.
 * The constructor first configures the connection through CLS_GeneralManager and rethrows a
 * failure there with the method name prefixed. Archive and discard use TellMeCore's
 * CLS_Notificacion_BAL, while read uses the one in BussinesLayer.
 */
using System;
using System.IO;
using System.ServiceModel.Web;
using System.Text;

/// <summary>
/// Las ligas de los correos de notificacion (archivar, descartar, marcar como leida): cada una
/// aplica la accion a la notificacion y regresa una pagina HTML con el resultado.
/// </summary>
public class EmailService : IEmailService
{
    public EmailService()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Inicializar el servicio
    /// </summary>
    private void InitializeComponent()
    {
        try
        {
            CLS_GeneralManager.ConfigureConnection();
        }
        catch (Exception ex)
        {
            throw (new Exception(string.Format("InitializeComponent: {0}", ex.Message)));
        }
    }

    public Stream ArchiveNotification(string Id)
    {
        try
        {
            var notifBAL = new TellMeCore.BusinessLayer.CLS_Notificacion_BAL();
            notifBAL.ArchivarNotificacion(GetId(Id));
            return GetPage("Notificación archivada", string.Format("La notificación {0} se archivó correctamente.", Id));
        }
        catch (Exception ex)
        {
            return GetPage("Notificación no archivada", string.Format("ArchiveNotification: {0}", ex.Message));
        }
    }

    public Stream DiscardNotification(string Id)
    {
        try
        {
            var notifBAL = new TellMeCore.BusinessLayer.CLS_Notificacion_BAL();
            notifBAL.DescatarNotificacion(GetId(Id));
            return GetPage("Notificación descartada", string.Format("La notificación {0} se descartó correctamente.", Id));
        }
        catch (Exception ex)
        {
            return GetPage("Notificación no descartada", string.Format("DiscardNotification: {0}", ex.Message));
        }
    }

    public Stream ReadNotification(string Id)
    {
        try
        {
            var notifBAL = new BussinesLayer.CLS_Notificacion_BAL();
            notifBAL.ReadNotification(GetId(Id));
            return GetPage("Notificación leída", string.Format("La notificación {0} se marcó como leída.", Id));
        }
        catch (Exception ex)
        {
            return GetPage("Notificación no marcada como leída", string.Format("ReadNotification: {0}", ex.Message));
        }
    }

    #region Private Methods
    /// <summary>
    /// El Id de la liga; debe ser un numero mayor a cero.
    /// </summary>
    private static int GetId(string Id)
    {
        int id;
        // Null becomes empty and spaces are trimmed, so " 42 " gives 42, while "0", "-3", "abc"
        // and null all throw, which the calling action turns into its failure page.
        if (!int.TryParse((Id ?? string.Empty).Trim(), out id) || id <= 0)
        {
            throw new Exception(string.Format("Id de notificación no valido: {0}", Id));
        }
        return id;
    }

    /// <summary>
    /// Pagina HTML con el titulo y el mensaje.
    /// </summary>
    private static Stream GetPage(string Title, string Message)
    {
        // Outside a web operation there is no current context, so the content type is set only
        // when one exists, and the page is built either way.
        if (WebOperationContext.Current != null)
        {
            WebOperationContext.Current.OutgoingResponse.ContentType = "text/html; charset=utf-8";
        }
        // Both texts are HTML-encoded, so an exception message containing "<" shows as text, not
        // markup.
        string html = string.Format("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Tell Me</title></head><body><h2>{0}</h2><p>{1}</p></body></html>",
            System.Net.WebUtility.HtmlEncode(Title), System.Net.WebUtility.HtmlEncode(Message));
        return new MemoryStream(Encoding.UTF8.GetBytes(html));
    }
    #endregion
}
