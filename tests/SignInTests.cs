/*
 * Checks the sign-in flow with clients that do not follow redirects, so each 302 and its Location
 * header can be read directly. An anonymous request goes to the login page, and bad credentials
 * leave the client signed out. Good credentials return to the requested report but never to
 * another host.
 */
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Reports.Tests
{
    public class SignInTests
    {
        private const string Report = "/Pages/RELATORIOS/Aviso_de_Ferias.aspx?ParamFerias=1";

        [Fact]
        public async Task A_page_opened_without_signing_in_redirects_to_the_login_page()
        {
            var response = await Site.Client(followRedirects: false).GetAsync(Report);

            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            // ReturnUrl carries the raw path and query, encoded by HttpUtility.UrlEncode in
            // lowercase hex: '/' becomes %2f, '?' %3f and '=' %3d.
            Assert.Equal("/Login.aspx?ReturnUrl=%2fPages%2fRELATORIOS%2fAviso_de_Ferias.aspx%3fParamFerias%3d1", response.Headers.Location.OriginalString);
        }

        [Theory]
        [InlineData(Site.User, "wrong")]
        [InlineData("", "")]
        public async Task A_wrong_or_empty_password_signs_nobody_in(string user, string password)
        {
            var client = Site.Client(followRedirects: false);

            var login = await Site.SignIn(client, user, password, Report);

            Assert.Equal(HttpStatusCode.OK, login.StatusCode);
            Assert.Contains("Usuário ou senha inválidos.", await login.Content.ReadAsStringAsync());
            Assert.Equal(HttpStatusCode.Found, (await client.GetAsync(Report)).StatusCode);
        }

        [Fact]
        public async Task The_right_password_returns_to_the_report_that_asked()
        {
            var client = Site.Client(followRedirects: false);

            var login = await Site.SignIn(client, Site.User, Site.Password, Report);

            Assert.Equal(HttpStatusCode.Found, login.StatusCode);
            Assert.Equal(Report, login.Headers.Location.OriginalString);
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(Report)).StatusCode);
        }

        [Fact]
        public async Task Signing_in_does_not_return_to_another_site()
        {
            var login = await Site.SignIn(Site.Client(followRedirects: false), Site.User, Site.Password, "http://example.com/");

            Assert.Equal(HttpStatusCode.Found, login.StatusCode);
            // The absolute URL fails Login's starts-with-'/' check, so the redirect falls back to
            // the configured default page.
            Assert.Equal("/default.aspx", login.Headers.Location.OriginalString);
        }
    }
}
