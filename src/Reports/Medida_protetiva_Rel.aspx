<%@ Page Language="C#" CodeFile="Medida_protetiva_Rel.aspx.cs" Inherits="zentatro.Reports.Medida_protetiva_Rel" %>
<!DOCTYPE html>
<html>
<head><title>Medida_protetiva_Rel</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
