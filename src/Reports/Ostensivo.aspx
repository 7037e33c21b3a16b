<%@ Page Language="C#" CodeFile="Ostensivo.aspx.cs" Inherits="zentatro.Reports.Ostensivo" %>
<!DOCTYPE html>
<html>
<head><title>Ostensivo</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
