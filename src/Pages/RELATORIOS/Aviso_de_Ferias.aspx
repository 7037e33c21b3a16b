<%@ Page Language="C#" Src="Aviso_de_Ferias.aspx.cs" Inherits="zentatro.Reports.Aviso_de_Ferias" %>
<!DOCTYPE html>
<html>
<head><title>Aviso_de_Ferias</title></head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
