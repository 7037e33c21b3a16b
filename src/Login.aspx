<%@ Page Language="C#" CodeFile="Login.aspx.cs" Inherits="zentatro.Reports.Login" %>
<!DOCTYPE html>
<html>
<head><title>GCM - Relatórios - Entrar</title></head>
<body>
    <form id="form1" runat="server">
        <p>Usuário: <asp:TextBox ID="UserName" runat="server" /></p>
        <p>Senha: <asp:TextBox ID="Password" TextMode="Password" runat="server" /></p>
        <p><asp:Button ID="LoginButton" Text="Entrar" OnClick="LoginButton_Click" runat="server" /></p>
        <p><asp:Label ID="Message" runat="server" /></p>
    </form>
</body>
</html>
