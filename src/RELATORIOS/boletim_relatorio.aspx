<%@ Page Language="C#" CodeFile="boletim_relatorio.aspx.cs" Inherits="zentatro.Reports.boletim_relatorio" %>
<!DOCTYPE html>
<html>
<head><title>boletim_relatorio</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="ReportError" runat="server" />
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
