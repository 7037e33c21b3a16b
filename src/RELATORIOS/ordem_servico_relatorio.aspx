<%@ Page Language="C#" CodeFile="ordem_servico_relatorio.aspx.cs" Inherits="zentatro.Reports.ordem_servico_relatorio" %>
<!DOCTYPE html>
<html>
<head><title>ordem_servico_relatorio</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="ReportError" runat="server" />
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
