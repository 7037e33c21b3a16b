<%@ Page Language="C#" CodeFile="vitima_visitas_relatorio.aspx.cs" Inherits="zentatro.Reports.vitima_visitas_relatorio" %>
<!DOCTYPE html>
<html>
<head><title>vitima_visitas_relatorio</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
