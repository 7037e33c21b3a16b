<%@ Page Language="C#" CodeFile="boletim_ocorrencia_print.aspx.cs" Inherits="zentatro.Reports.boletim_ocorrencia_print" %>
<!DOCTYPE html>
<html>
<head><title>boletim_ocorrencia_print</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
