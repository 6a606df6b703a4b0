/*
 * Declares a WCF service contract with three GET operations, named for archiving, discarding and
 * reading a notification. Each takes the Id from the URL path, such as ArchiveNotification/15. The
 * Bare body style sends each returned Stream as the raw response body.
 */
using System;
using System.IO;
using System.ServiceModel;

[ServiceContract]
public interface IEmailService
{

    [OperationContract(Name = "ArchiveNotification")]
    [System.ServiceModel.Web.WebGet(UriTemplate = "ArchiveNotification/{Id}", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Bare)]
    Stream ArchiveNotification(string Id);

    [OperationContract(Name = "DiscardNotification")]
    [System.ServiceModel.Web.WebGet(UriTemplate = "DiscardNotification/{Id}", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Bare)]
    Stream DiscardNotification(string Id);


    [OperationContract(Name = "ReadNotification")]
    [System.ServiceModel.Web.WebGet(UriTemplate = "ReadNotification/{Id}", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Bare)]
    Stream ReadNotification(string Id);

}
