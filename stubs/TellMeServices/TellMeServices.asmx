<%-- Stand-in for the maker's TellMeServices web service (billing and phone calls): answers no credits unless a test sets them; records calls. Code: TellMeServices.asmx.cs (bin/TellMeServices.dll). --%>
<%@ WebService Language="C#" Class="TellMeServices.Service" %>
