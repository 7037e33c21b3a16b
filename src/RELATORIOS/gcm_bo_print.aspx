<%@ Page Language="C#" CodeFile="gcm_bo_print.aspx.cs" Inherits="zentatro.Reports.gcm_bo_print" %>
<!DOCTYPE html>
<html>
<head><title>gcm_bo_print</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
