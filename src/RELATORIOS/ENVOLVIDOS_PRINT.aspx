<%@ Page Language="C#" CodeFile="ENVOLVIDOS_PRINT.aspx.cs" Inherits="zentatro.Reports.ENVOLVIDOS_PRINT" %>
<!DOCTYPE html>
<html>
<head><title>ENVOLVIDOS_PRINT</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
