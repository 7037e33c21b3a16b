<%@ Page Language="C#" CodeFile="mapa_forca_passagem.aspx.cs" Inherits="zentatro.Reports.mapa_forca_passagem" %>
<!DOCTYPE html>
<html>
<head><title>mapa_forca_passagem</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
