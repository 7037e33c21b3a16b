<%@ Page Language="C#" CodeFile="taloes_relatorio.aspx.cs" Inherits="zentatro.Reports.taloes_relatorio" %>
<!DOCTYPE html>
<html>
<head><title>taloes_relatorio</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="ReportError" runat="server" />
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
