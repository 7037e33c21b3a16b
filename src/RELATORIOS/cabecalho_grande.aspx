<%@ Page Language="C#" CodeFile="cabecalho_grande.aspx.cs" Inherits="zentatro.Reports.cabecalho_grande" %>
<!DOCTYPE html>
<html>
<head><title>cabecalho_grande</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
