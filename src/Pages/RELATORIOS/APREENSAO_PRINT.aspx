<%@ Page Language="C#" Src="APREENSAO_PRINT.aspx.cs" Inherits="zentatro.Reports.APREENSAO_PRINT" %>
<!DOCTYPE html>
<html>
<head><title>APREENSAO_PRINT</title></head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
