using System;
using System.Web.Security;

namespace zentatro.Reports {
    public partial class Login : System.Web.UI.Page {

        protected void LoginButton_Click(object sender, EventArgs e) {
            if (FormsAuthentication.Authenticate(UserName.Text, Password.Text))
                FormsAuthentication.RedirectFromLoginPage(UserName.Text, false);
            else
                Message.Text = "Usuário ou senha inválidos.";
        }
    }
}
