<%@ Page Language="C#" CodeFile="Rel_Vitimas.aspx.cs" Inherits="zentatro.Reports.Rel_Vitimas" %>
<!DOCTYPE html>
<html>
<head><title>Rel_Vitimas</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
