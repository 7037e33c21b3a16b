<%@ Page Language="C#" CodeFile="elogios.aspx.cs" Inherits="zentatro.Reports.elogios" %>
<!DOCTYPE html>
<html>
<head><title>elogios</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
