using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace Reports.Tests
{
    public class SignedIn : IAsyncLifetime
    {
        public HttpClient Client { get; } = Site.Client();

        public async Task InitializeAsync() => await Site.SignIn(Client, Site.User, Site.Password, "/RELATORIOS/armas.aspx");

        public Task DisposeAsync() => Task.CompletedTask;
    }

    /// <summary>Each page, opened after signing in, shows the rows of the database that its report selects.</summary>
    public class ReportPageTests : IClassFixture<SignedIn>
    {
        private readonly HttpClient client;

        public ReportPageTests(SignedIn signedIn) => client = signedIn.Client;

        // URL, rows seeded, texts shown, texts not shown.
        public static TheoryData<string, string, string[], string[]> Pages => new()
        {
            {
                "/Pages/RELATORIOS/Aviso_de_Ferias.aspx?ParamFerias=9101",
                "REPLACE INTO colaborador VALUES (9101, 'Ana Ferias', 'F9101'), (9102, 'Bruno Ferias', 'F9102');" +
                "REPLACE INTO ferias VALUES (9101, 9101, '2026-01-05', '2026-02-03'), (9102, 9102, '2026-03-01', '2026-03-30');",
                new[] { "Ana Ferias", "05/01/2026" }, new[] { "Bruno Ferias" }
            },
            {
                "/RELATORIOS/armas.aspx",
                "REPLACE INTO arma VALUES (9101, 'Pistola', 'SN-9101', '.40'), (9102, 'Espingarda', 'SN-9102', '12');",
                new[] { "SN-9101", "SN-9102", "Espingarda" }, new string[0]
            },
        };

        [Theory]
        [MemberData(nameof(Pages))]
        public async Task The_page_shows_the_rows_of_its_report(string url, string seed, string[] shown, string[] hidden)
        {
            Site.Sql(seed);

            var html = await client.GetStringAsync(url);

            foreach (var text in shown)
                Assert.Contains(text, html);
            foreach (var text in hidden)
                Assert.DoesNotContain(text, html);
        }

        [Fact]
        public async Task A_parameter_that_does_not_convert_shows_the_report_with_no_rows()
        {
            var html = await client.GetStringAsync("/Pages/RELATORIOS/Aviso_de_Ferias.aspx?ParamFerias=abc");

            Assert.Contains("<h2>Aviso_de_Ferias</h2>", html);
            Assert.DoesNotContain("<td>", html);
        }
    }
}
