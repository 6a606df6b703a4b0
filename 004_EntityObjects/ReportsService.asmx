<%-- ReportsService: the web service of TellMe's mobile app (SOAP, header AuthSoapHd). Code: src/ReportsService.cs (bin/ReportsService.dll). --%>
<%@ WebService Language="C#" Class="ReportsService" %>
