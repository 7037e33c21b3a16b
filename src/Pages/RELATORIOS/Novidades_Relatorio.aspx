<%@ Page Language="C#" Src="Novidades_Relatorio.aspx.cs" Inherits="zentatro.Reports.Novidades_Relatorio" %>
<!DOCTYPE html>
<html>
<head><title>Novidades_Relatorio</title></head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
