<%@ Page Language="C#" CodeFile="Licenca_Premio.aspx.cs" Inherits="zentatro.Reports.Licenca_Premio" %>
<!DOCTYPE html>
<html>
<head><title>Licenca_Premio</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
