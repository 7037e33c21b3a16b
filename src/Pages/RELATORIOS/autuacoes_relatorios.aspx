<%@ Page Language="C#" Src="autuacoes_relatorios.aspx.cs" Inherits="zentatro.Reports.autuacoes_relatorios" %>
<!DOCTYPE html>
<html>
<head><title>autuacoes_relatorios</title></head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
