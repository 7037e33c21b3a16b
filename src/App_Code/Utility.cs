using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace zentatro.Reports
{
    public static class Utility
    {
        /// <summary>
        /// Sends a user who is not signed in to the login page, which brings them back to this page.
        /// </summary>
        public static void CheckAuthentication(Page page, bool TryOnParent)
        {
            // RawUrl keeps the query string for the return. Passing true ends the response, so the
            // page does not go on to render.
            if (!page.User.Identity.IsAuthenticated)
                page.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(page.Request.RawUrl), true);
        }
    }
}
