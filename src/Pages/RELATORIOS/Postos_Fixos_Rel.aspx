<%@ Page Language="C#" Src="Postos_Fixos_Rel.aspx.cs" Inherits="zentatro.Reports.Postos_Fixos_Rel" %>
<!DOCTYPE html>
<html>
<head><title>Postos_Fixos_Rel</title></head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
