<%@ Page Language="C#" CodeFile="registro_ocorrencias.aspx.cs" Inherits="zentatro.Reports.registro_ocorrencias" %>
<!DOCTYPE html>
<html>
<head><title>registro_ocorrencias</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="ReportError" runat="server" />
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
