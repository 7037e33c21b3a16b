<%@ Page Language="C#" CodeFile="Cabecalho_Relatorios.aspx.cs" Inherits="zentatro.Reports.Cabecalho_Relatorios" %>
<!DOCTYPE html>
<html>
<head><title>Cabecalho_Relatorios</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
