<%@ Page Language="C#" CodeFile="Relatorio_Visitas_Por_Data.aspx.cs" Inherits="zentatro.Reports.Relatorio_Visitas_Por_Data" %>
<!DOCTYPE html>
<html>
<head><title>Relatorio_Visitas_Por_Data</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="ReportError" runat="server" />
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
