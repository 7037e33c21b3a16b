<%@ Page Language="C#" Src="rel_estoque.aspx.cs" Inherits="zentatro.Reports.rel_estoque" %>
<!DOCTYPE html>
<html>
<head><title>rel_estoque</title></head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
