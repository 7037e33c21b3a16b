<%@ Page Language="C#" Src="Especializado.aspx.cs" Inherits="zentatro.Reports.Especializado" %>
<!DOCTYPE html>
<html>
<head><title>Especializado</title></head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
