/*
 * Helpers shared by the tests. Client builds an HttpClient with its own cookie jar, aimed at
 * SITE_URL or a local default. SignIn replays the login form together with its hidden ASP.NET
 * fields. Sql pipes statements into the mariadb command-line client for the gcm database.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Reports.Tests
{
    /// <summary>The running site (SITE_URL, set by site.sh) and its gcm database.</summary>
    public static class Site
    {
        public const string User = "admin";
        public const string Password = "gcm2026";

        public static HttpClient Client(bool followRedirects = true)
        {
            var handler = new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = followRedirects };
            return new HttpClient(handler) { BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080") };
        }

        /// <summary>Fills in and posts the login form, as a person would.</summary>
        public static async Task<HttpResponseMessage> SignIn(HttpClient client, string user, string password, string returnUrl)
        {
            var loginUrl = "/Login.aspx?ReturnUrl=" + Uri.EscapeDataString(returnUrl);
            var form = await client.GetStringAsync(loginUrl);
            // The hidden fields, such as view state, are posted back unchanged, as a browser
            // would. The regex needs the exact attribute order name, id, value, and ToDictionary
            // throws on a repeated name.
            var fields = Regex.Matches(form, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            fields["UserName"] = user;
            fields["Password"] = password;
            fields["LoginButton"] = "Entrar";
            return await client.PostAsync(loginUrl, new FormUrlEncodedContent(fields));
        }

        public static void Sql(string sql)
        {
            var mariadb = Process.Start(new ProcessStartInfo("mariadb", "gcm") { RedirectStandardInput = true, RedirectStandardError = true });
            mariadb.StandardInput.Write(sql);
            mariadb.StandardInput.Close();
            var error = mariadb.StandardError.ReadToEnd();
            // Standard error is read to the end before WaitForExit, so a full error pipe cannot
            // stall the child process while the test waits on it.
            mariadb.WaitForExit();
            if (mariadb.ExitCode != 0)
                throw new InvalidOperationException(error);
        }
    }
}
