<%@ Page Language="C#" CodeFile="Visitas_Vitima_Detalhe.aspx.cs" Inherits="zentatro.Reports.Visitas_Vitima_Detalhe" %>
<!DOCTYPE html>
<html>
<head><title>Visitas_Vitima_Detalhe</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
