<%@ Page Language="C#" %>
<%@ Register Assembly="DevExpress.Dashboard.Web" Namespace="DevExpress.DashboardWeb" TagPrefix="dx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Dashboard</title>
</head>
<body>
    <form id="form1" runat="server">
        <%-- The control's requests go to DXDD.axd, answered with DashboardConfigurator.Default (see Global.asax.cs). --%>
        <dx:ASPxDashboard ID="Dashboard" runat="server" UseDashboardConfigurator="true" WorkingMode="Designer" InitialDashboardId="sales" />
    </form>
</body>
</html>
