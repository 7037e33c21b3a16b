<%@ Page Language="C#" CodeFile="passagem_turno_armaria.aspx.cs" Inherits="zentatro.Reports.passagem_turno_armaria" %>
<!DOCTYPE html>
<html>
<head><title>passagem_turno_armaria</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
