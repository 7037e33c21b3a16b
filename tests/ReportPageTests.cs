/*
 * Integration tests against the running site. One shared fixture signs a client in once. Each case
 * then seeds rows into the gcm database with REPLACE INTO, fetches a report page and checks which
 * texts appear in the returned HTML. REPLACE INTO overwrites any existing row that shares a key
 * with a seeded one, so the fixed ids can be seeded again on every run. Further cases cover a
 * number parameter that does not convert and dates that are not real calendar days.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace Reports.Tests
{
    /// <summary>
    /// xUnit creates this class fixture once and calls InitializeAsync before the first
    /// ReportPageTests case, so every case reuses one cookie-holding client that is already signed
    /// in. The return URL only decides where the successful login redirects, and the client follows
    /// that redirect.
    /// </summary>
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

        /// <summary>
        /// Two sets of linked rows, keyed 9301 and 9302, across six tables. The print page filtered
        /// by ParamBO=9301 must show only the 9301 texts, while the unfiltered list pages must show
        /// both.
        /// </summary>
        private const string Occurrences =
            "REPLACE INTO boletim VALUES (9301, 'BO-9301', '2030-01-01', 'Furto', 'Praca 9301'), (9302, 'BO-9302', '2030-01-01', 'Roubo', 'Rua 9302');" +
            "REPLACE INTO colaborador VALUES (9301, 'GCM 9301', 'M9301'), (9302, 'GCM 9302', 'M9302');" +
            "REPLACE INTO bo_gcm VALUES (9301, 9301, 9301), (9302, 9302, 9302);" +
            "REPLACE INTO bo_apoio VALUES (9301, 9301, 'Apoio 9301'), (9302, 9302, 'Apoio 9302');" +
            "REPLACE INTO bo_apreensao VALUES (9301, 9301, 'Objeto 9301', 1), (9302, 9302, 'Objeto 9302', 2);" +
            "REPLACE INTO bo_envolvido VALUES (9301, 9301, 'Envolvido 9301', 'Autor'), (9302, 9302, 'Envolvido 9302', 'Vitima');";

        /// <summary>
        /// Two vitima rows and three visita rows. Visits 9331 and 9333 belong to 9331, and 9332
        /// belongs to 9332. Their dates of 1, 3 and 4 August 2031 let the range 01/08 to 03/08
        /// include the first two and exclude 9333.
        /// </summary>
        private const string Victims =
            "REPLACE INTO vitima VALUES (9331, 'Vitima 9331'), (9332, 'Vitima 9332');" +
            "REPLACE INTO visita VALUES (9331, 9331, '2031-08-01', 'Relato 9331'), (9332, 9332, '2031-08-03', 'Relato 9332'), (9333, 9331, '2031-08-04', 'Relato 9333');";

        /// <summary>
        /// Three handovers, dated 1, 3 and 4 September 2031, where only the first two have an item.
        /// The range 01/09 to 03/09 keeps 9401 and 9402 and drops 9403.
        /// </summary>
        private const string Handovers =
            "REPLACE INTO passagem_armaria VALUES (9401, '2031-09-01', 'Resp 9401'), (9402, '2031-09-03', 'Resp 9402'), (9403, '2031-09-04', 'Resp 9403');" +
            "REPLACE INTO passagem_armaria_item VALUES (9401, 9401, 'Item 9401', 1), (9402, 9402, 'Item 9402', 2);";

        /// <summary>
        /// Person 9431 has two ferias and two licenca_premio rows, and 9432 has one of each. The
        /// same ParamLicenca=9431 keeps only row 9431 (01/02/2032) on Licenca_Premio.aspx but both
        /// of person 9431's rows on licenca_premio_colaborador.aspx, so those two pages filter by
        /// different ids.
        /// </summary>
        private const string Staff =
            "REPLACE INTO colaborador VALUES (9431, 'Colab 9431', 'M9431'), (9432, 'Colab 9432', 'M9432');" +
            "REPLACE INTO ferias VALUES (9431, 9431, '2031-01-10', '2031-02-08'), (9432, 9431, '2031-06-10', '2031-07-09'), (9433, 9432, '2031-03-01', '2031-03-30');" +
            "REPLACE INTO licenca_premio VALUES (9431, 9431, '2032-02-01', '2032-04-30'), (9432, 9431, '2032-08-01', '2032-10-29'), (9433, 9432, '2032-05-01', '2032-07-29');" +
            "REPLACE INTO elogio VALUES (9431, 9431, '2031-05-05', 'Elogio 9431'), (9432, 9432, '2031-05-06', 'Elogio 9432');";

        /// <summary>
        /// One settings row, whose texts the header and footer pages are expected to show.
        /// </summary>
        private const string Settings =
            "REPLACE INTO configuracoes VALUES (9501, 'Guarda Civil Municipal 9501', 'Rua Central 9501', '5501-9501');";

        // URL, rows seeded, texts shown, texts not shown. Date ranges are checked on both of their end days.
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
            {
                "/RELATORIOS/boletim_ocorrencia_print.aspx?ParamBO=9301", Occurrences,
                new[] { "BO-9301", "GCM 9301", "Apoio 9301", "Objeto 9301", "Envolvido 9301" },
                new[] { "BO-9302", "GCM 9302", "Apoio 9302", "Objeto 9302", "Envolvido 9302" }
            },
            { "/RELATORIOS/gcm_bo_print.aspx", Occurrences, new[] { "GCM 9301", "GCM 9302" }, new string[0] },
            { "/Pages/RELATORIOS/APOIO_PRINT.aspx", Occurrences, new[] { "Apoio 9301", "Apoio 9302" }, new string[0] },
            { "/Pages/RELATORIOS/APREENSAO_PRINT.aspx", Occurrences, new[] { "Objeto 9301", "Objeto 9302" }, new string[0] },
            { "/RELATORIOS/ENVOLVIDOS_PRINT.aspx", Occurrences, new[] { "Envolvido 9301", "Envolvido 9302" }, new string[0] },
            {
                "/RELATORIOS/boletim_relatorio.aspx?DATAINI=01/06/2031&DATAFIM=03/06/2031",
                "REPLACE INTO boletim VALUES (9311, 'BO-9311', '2031-06-01', 'Furto', 'Rua'), (9312, 'BO-9312', '2031-06-03', 'Furto', 'Rua')," +
                " (9313, 'BO-9313', '2031-06-04', 'Furto', 'Rua'), (9314, 'BO-9314', '2031-05-31', 'Furto', 'Rua');",
                new[] { "BO-9311", "BO-9312" }, new[] { "BO-9313", "BO-9314" }
            },
            {
                "/Reports/registro_ocorrencias.aspx?DATAINI=01/07/2031&DATAFIM=03/07/2031",
                "REPLACE INTO boletim VALUES (9321, 'BO-9321', '2031-07-01', 'Natureza 9321', 'Rua'), (9322, 'BO-9322', '2031-07-03', 'Natureza 9321', 'Rua')," +
                " (9323, 'BO-9323', '2031-07-04', 'Natureza 9323', 'Rua');",
                new[] { "<td>Natureza 9321</td><td>2</td>" }, new[] { "Natureza 9323" }
            },
            {
                "/Pages/RELATORIOS/Visitas_por_vitima.aspx?ParamVISITASPORVITIMA=9331", Victims,
                new[] { "Vitima 9331", "Relato 9331", "Relato 9333" }, new[] { "Vitima 9332", "Relato 9332" }
            },
            { "/Reports/Visitas_Vitima_Detalhe.aspx?ParamVISITADETALHE=9332", Victims, new[] { "Relato 9332" }, new[] { "Relato 9331" } },
            { "/RELATORIOS/Rel_Vitimas.aspx?ParamVit=9332", Victims, new[] { "Vitima 9332", "Relato 9332" }, new[] { "Vitima 9331", "Relato 9331" } },
            { "/Reports/vitima_visitas_relatorio.aspx?ParamVIS=9331", Victims, new[] { "Relato 9331" }, new[] { "Relato 9332" } },
            {
                "/RELATORIOS/Relatorio_Visitas_Por_Data.aspx?DATAINI=01/08/2031&DATAFIM=03/08/2031", Victims,
                new[] { "Vitima 9331", "Relato 9331", "Relato 9332" }, new[] { "Relato 9333" }
            },
            {
                "/Reports/Medida_protetiva_Rel.aspx?ParamID=9341",
                Victims + "REPLACE INTO medida_protetiva VALUES (9341, 9331, 'PROC-9341', '2031-12-31'), (9342, 9332, 'PROC-9342', '2031-12-31');",
                new[] { "PROC-9341", "Vitima 9331" }, new[] { "PROC-9342" }
            },
            { "/Pages/RELATORIOS/armaria_detalhe.aspx", Handovers, new[] { "Item 9401", "Item 9402" }, new string[0] },
            { "/Reports/passagem_turno_armaria.aspx?ParamPassa=9401", Handovers, new[] { "Resp 9401", "Item 9401" }, new[] { "Resp 9402", "Item 9402" } },
            {
                "/Reports/RELATORIOS/armaria_filtros.aspx?pDataINI=01/09/2031&pDataFIM=03/09/2031", Handovers,
                new[] { "Resp 9401", "Resp 9402" }, new[] { "Resp 9403" }
            },
            {
                "/Reports/material_belico.aspx", "REPLACE INTO material_belico VALUES (9411, 'Material 9411', 5), (9412, 'Material 9412', 7);",
                new[] { "Material 9411", "Material 9412" }, new string[0]
            },
            {
                "/Pages/RELATORIOS/rel_estoque.aspx", "REPLACE INTO estoque VALUES (9421, 'Estoque 9421', 3), (9422, 'Estoque 9422', 4);",
                new[] { "Estoque 9421", "Estoque 9422" }, new string[0]
            },
            {
                "/Reports/aviso_ferias_colaborador.aspx?ParamAviso=9431", Staff,
                new[] { "Colab 9431", "10/01/2031", "10/06/2031" }, new[] { "Colab 9432", "01/03/2031" }
            },
            { "/RELATORIOS/Licenca_Premio.aspx?ParamLicenca=9431", Staff, new[] { "Colab 9431", "01/02/2032" }, new[] { "01/08/2032", "Colab 9432" } },
            {
                "/Reports/licenca_premio_colaborador.aspx?ParamLicenca=9431", Staff,
                new[] { "Colab 9431", "01/02/2032", "01/08/2032" }, new[] { "Colab 9432", "01/05/2032" }
            },
            { "/Reports/elogios.aspx?ParamEL=9432", Staff, new[] { "Elogio 9432" }, new[] { "Elogio 9431" } },
            {
                "/Pages/RELATORIOS/Especializado.aspx?ParamESPECIALIZADO=9511",
                "REPLACE INTO especializado VALUES (9511, '2031-10-01', 'Operacao 9511'), (9512, '2031-10-02', 'Operacao 9512');",
                new[] { "Operacao 9511" }, new[] { "Operacao 9512" }
            },
            {
                "/Pages/RELATORIOS/Novidades_Relatorio.aspx?ParamNOVIDADES=9522",
                "REPLACE INTO novidade VALUES (9521, '2031-10-01', 'Novidade 9521'), (9522, '2031-10-02', 'Novidade 9522');",
                new[] { "Novidade 9522" }, new[] { "Novidade 9521" }
            },
            {
                "/Pages/RELATORIOS/Postos_Fixos_Rel.aspx?ParamPOSTOSFIXOS=9531",
                "REPLACE INTO posto_fixo VALUES (9531, 'Posto 9531', '2031-10-01', 'Sem alteracoes'), (9532, 'Posto 9532', '2031-10-01', 'Sem alteracoes');",
                new[] { "Posto 9531" }, new[] { "Posto 9532" }
            },
            {
                "/Reports/Ostensivo.aspx?ParamIDostensivo=9541",
                "REPLACE INTO ostensivo VALUES (9541, '2031-10-01', 'Area 9541', 'Ronda'), (9542, '2031-10-01', 'Area 9542', 'Ronda');",
                new[] { "Area 9541" }, new[] { "Area 9542" }
            },
            {
                "/RELATORIOS/mapa_forca_passagem.aspx?pID=9552",
                "REPLACE INTO mapa_forca VALUES (9551, '2031-10-01', 'Turno 9551', 12), (9552, '2031-10-01', 'Turno 9552', 14);",
                new[] { "Turno 9552" }, new[] { "Turno 9551" }
            },
            {
                "/RELATORIOS/ordem_servico_relatorio.aspx?ParamORDEM=02/11/2031",
                "REPLACE INTO ordem_servico VALUES (9561, '2031-11-02', 'Ordem 9561'), (9562, '2031-11-03', 'Ordem 9562'), (9563, '2031-02-11', 'Ordem 9563');",
                new[] { "Ordem 9561" }, new[] { "Ordem 9562", "Ordem 9563" }
            },
            {
                "/Pages/RELATORIOS/taloes.aspx?DATAINI=01/12/2031&DATAFIM=03/12/2031",
                "REPLACE INTO talao VALUES (9571, 'TAL-9571', '2031-12-01', 'Resp'), (9572, 'TAL-9572', '2031-12-03', 'Resp'), (9573, 'TAL-9573', '2031-12-04', 'Resp');",
                new[] { "TAL-9571", "TAL-9572" }, new[] { "TAL-9573" }
            },
            {
                "/Reports/taloes_relatorio.aspx?ParamTALOES=05/12/2031",
                "REPLACE INTO talao VALUES (9574, 'TAL-9574', '2031-12-05', 'Resp'), (9575, 'TAL-9575', '2031-12-06', 'Resp'), (9576, 'TAL-9576', '2031-05-12', 'Resp');",
                new[] { "TAL-9574" }, new[] { "TAL-9575", "TAL-9576" }
            },
            {
                "/Pages/RELATORIOS/autuacoes_relatorios.aspx?DATAINI=01/12/2031&DATAFIM=03/12/2031",
                "REPLACE INTO autuacao VALUES (9581, '2031-12-01', 'PLC9581', 'Estacionar'), (9582, '2031-12-03', 'PLC9582', 'Estacionar'), (9583, '2031-11-30', 'PLC9583', 'Estacionar');",
                new[] { "PLC9581", "PLC9582" }, new[] { "PLC9583" }
            },
            { "/RELATORIOS/Cabecalho_Relatorios.aspx", Settings, new[] { "Guarda Civil Municipal 9501" }, new string[0] },
            { "/RELATORIOS/cabecalho_grande.aspx", Settings, new[] { "Guarda Civil Municipal 9501", "Rua Central 9501", "5501-9501" }, new string[0] },
            { "/Reports/rodape.aspx", Settings, new[] { "Rua Central 9501", "5501-9501" }, new string[0] },
            { "/Pages/RELATORIOS/rodape_grande.aspx", Settings, new[] { "Guarda Civil Municipal 9501", "Rua Central 9501", "5501-9501" }, new string[0] },
        };

        /// <summary>
        /// Nothing is deleted between cases, so rows seeded by other cases stay in the tables while
        /// a page is fetched. Query dates are day/month/year: ParamORDEM=02/11/2031 must match
        /// 2031-11-02 and not 2031-02-11, and ParamTALOES=05/12/2031 must skip 2031-05-12. The
        /// registro_ocorrencias case checks a grouped count by matching two adjacent cells,
        /// "&lt;td&gt;Natureza 9321&lt;/td&gt;&lt;td&gt;2&lt;/td&gt;", for its two rows on 1 and 3
        /// July.
        /// </summary>
        [Theory]
        [MemberData(nameof(Pages))]
        public async Task The_page_shows_the_rows_of_its_report(string url, string seed, string[] shown, string[] hidden)
        {
            // Sql throws when the mariadb client exits with an error, failing the case before any
            // page is requested.
            Site.Sql(seed);

            // The fixture's client follows redirects, so a lost sign-in shows up as missing texts,
            // not as a status error.
            var html = await client.GetStringAsync(url);

            // These are plain substring checks on the raw HTML, so a hidden text must not occur
            // anywhere in the page, not even inside a longer value.
            foreach (var text in shown)
                Assert.Contains(text, html);
            foreach (var text in hidden)
                Assert.DoesNotContain(text, html);
        }

        /// <summary>
        /// ParamFerias=abc must still produce the report itself, but its query must return no rows,
        /// so no data cell appears.
        /// </summary>
        [Fact]
        public async Task A_parameter_that_does_not_convert_shows_the_report_with_no_rows()
        {
            var html = await client.GetStringAsync("/Pages/RELATORIOS/Aviso_de_Ferias.aspx?ParamFerias=abc");

            // The stub viewer writes each report's Name inside an h2 heading, so this shows the
            // report was rendered.
            Assert.Contains("<h2>Aviso_de_Ferias</h2>", html);
            Assert.DoesNotContain("<td>", html);
        }

        /// <summary>
        /// Each URL has one date that is not a real calendar day (day 32, month 13 or 31 February).
        /// The page must show its validation message and render no report, and the missing h2
        /// heading proves the second part.
        /// </summary>
        [Theory]
        [InlineData("/Pages/RELATORIOS/autuacoes_relatorios.aspx?DATAINI=32/11/2031&DATAFIM=03/12/2031", "Data inicial inválida.")]
        [InlineData("/Pages/RELATORIOS/autuacoes_relatorios.aspx?DATAINI=01/12/2031&DATAFIM=03/13/2031", "Data final inválida.")]
        [InlineData("/Pages/RELATORIOS/taloes.aspx?DATAINI=32/11/2031&DATAFIM=03/12/2031", "Data inicial inválida.")]
        [InlineData("/Pages/RELATORIOS/taloes.aspx?DATAINI=01/12/2031&DATAFIM=03/13/2031", "Data final inválida.")]
        [InlineData("/Reports/RELATORIOS/armaria_filtros.aspx?pDataINI=01/09/2031&pDataFIM=03/13/2031", "Data final inválida.")]
        [InlineData("/Reports/registro_ocorrencias.aspx?DATAINI=32/06/2031&DATAFIM=03/07/2031", "Data inicial inválida.")]
        [InlineData("/Reports/taloes_relatorio.aspx?ParamTALOES=32/12/2031", "Data inválida.")]
        [InlineData("/RELATORIOS/Relatorio_Visitas_Por_Data.aspx?DATAINI=32/07/2031&DATAFIM=03/08/2031", "Data inicial inválida.")]
        [InlineData("/RELATORIOS/boletim_relatorio.aspx?DATAINI=01/06/2031&DATAFIM=03/13/2031", "Data final inválida.")]
        [InlineData("/RELATORIOS/ordem_servico_relatorio.aspx?ParamORDEM=31/02/2031", "Data inválida.")]
        public async Task A_date_that_does_not_convert_shows_an_error_and_no_report(string url, string error)
        {
            var html = await client.GetStringAsync(url);

            Assert.Contains(error, html);
            Assert.DoesNotContain("<h2>", html);
        }
    }
}
