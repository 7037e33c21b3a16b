<%@ Page Language="C#" Src="Visitas_por_vitima.aspx.cs" Inherits="zentatro.Reports.Visitas_por_vitima" %>
<!DOCTYPE html>
<html>
<head><title>Visitas_por_vitima</title></head>
<body>
    <form id="form1" runat="server">
        <div id="__MainDiv" runat="server">
            <asp:Label ID="ReportError" runat="server" />
            <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
        </div>
    </form>
</body>
</html>
