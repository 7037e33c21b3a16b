/*
 * Handles the login button. It checks the user name and password against forms authentication and
 * sets a non-persistent auth cookie. It then redirects back, or to the default page when the
 * return address is not a path on this site.
 */
using System;
using System.Web.Security;

namespace zentatro.Reports {
    public partial class Login : System.Web.UI.Page {

        protected void LoginButton_Click(object sender, EventArgs e) {
            if (FormsAuthentication.Authenticate(UserName.Text, Password.Text)) {
                // Back only to a page of this site: Mono's RedirectFromLoginPage would follow any ReturnUrl.
                var returnUrl = FormsAuthentication.GetRedirectUrl(UserName.Text, false);
                FormsAuthentication.SetAuthCookie(UserName.Text, false);
                Response.Redirect(returnUrl.StartsWith("/") && !returnUrl.StartsWith("//") && !returnUrl.StartsWith("/\\") ? returnUrl : FormsAuthentication.DefaultUrl, false);
            }
            else
                Message.Text = "Usuário ou senha inválidos.";
        }
    }
}
