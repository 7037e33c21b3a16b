<%@ Page Language="C#" Src="rodape_grande.aspx.cs" Inherits="zentatro.Reports.rodape_grande" %>
<!DOCTYPE html>
<html>
<head><title>rodape_grande</title></head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
