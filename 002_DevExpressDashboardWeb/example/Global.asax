<%@ Application Language="C#" Inherits="DashboardWebExample.Global" %>
