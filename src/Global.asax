<%@ Application Language="C#" %>
<script runat="server">
    void Application_Start(object sender, EventArgs e)
    {
        Application["Databases"] = new COMPONENTS.Databases();
    }
</script>
