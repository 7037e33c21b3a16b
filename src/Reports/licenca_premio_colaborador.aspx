<%@ Page Language="C#" CodeFile="licenca_premio_colaborador.aspx.cs" Inherits="zentatro.Reports.licenca_premio_colaborador" %>
<!DOCTYPE html>
<html>
<head><title>licenca_premio_colaborador</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
