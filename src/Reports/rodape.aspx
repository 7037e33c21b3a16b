<%@ Page Language="C#" CodeFile="rodape.aspx.cs" Inherits="zentatro.Reports.rodape" %>
<!DOCTYPE html>
<html>
<head><title>rodape</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
