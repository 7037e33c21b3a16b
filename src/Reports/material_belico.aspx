<%@ Page Language="C#" CodeFile="material_belico.aspx.cs" Inherits="zentatro.Reports.material_belico" %>
<!DOCTYPE html>
<html>
<head><title>material_belico</title></head>
<body>
    <form id="form1" runat="server">
        <telerik:ReportViewer ID="TelerikReportViewer1" runat="server" />
    </form>
</body>
</html>
