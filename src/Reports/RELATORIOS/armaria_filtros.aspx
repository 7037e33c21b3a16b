<%@ Page Language="C#" Src="armaria_filtros.aspx.cs" Inherits="zentatro.Reports.armaria_filtros" %>
<!DOCTYPE html>
<html>
<head><title>armaria_filtros</title></head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
