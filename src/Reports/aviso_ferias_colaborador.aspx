<%@ Page Language="C#" CodeFile="aviso_ferias_colaborador.aspx.cs" Inherits="zentatro.Reports.aviso_ferias_colaborador" %>
<!DOCTYPE html>
<html>
<head><title>aviso_ferias_colaborador</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
