<%@ Page Language="C#" CodeFile="armas.aspx.cs" Inherits="zentatro.Reports.armas" %>
<!DOCTYPE html>
<html>
<head><title>armas</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
