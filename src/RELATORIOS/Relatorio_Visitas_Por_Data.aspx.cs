/*
 * Renders Relatorio_Visitas_Por_Data.trdx for a date range read from the DATAINI and DATAFIM query
 * string values. OnInit parses both dates and stops with a message in ReportError if either fails.
 * Otherwise it maps the GV_DS_ data source to the "gcm" connection, builds the report source via
 * TelerikReportConnectionStringManager, passes both dates as parameters and loads the viewer.
 * OnLoad calls Utility.CheckAuthentication.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace zentatro.Reports {
    public partial class Relatorio_Visitas_Por_Data : System.Web.UI.Page {

        public DateTime DATAINI;
        public DateTime DATAFIM;



        protected override void OnLoad(System.EventArgs e) {
            Utility.CheckAuthentication(this, true);
        }

        protected override void OnInit(EventArgs e) {
            // A malformed date writes a message to ReportError and returns before any report
            // source exists, so the viewer gets none. Parsing follows the current culture. A
            // missing value is not an error, because Convert.ToDateTime of a null string returns
            // DateTime.MinValue.
            try {
                DATAINI = Convert.ToDateTime(HttpContext.Current.Request.QueryString["DATAINI"]);
            } catch { ReportError.Text = "Data inicial inválida."; return; }
            try {
                DATAFIM = Convert.ToDateTime(HttpContext.Current.Request.QueryString["DATAFIM"]);
            } catch { ReportError.Text = "Data final inválida."; return; }
            var connectionStrings =
            new Dictionary<string, Dictionary<string, string>>();
            connectionStrings.Add("Relatorio_Visitas_Por_Data.trdx", new Dictionary<string, string>());
            connectionStrings["Relatorio_Visitas_Por_Data.trdx"].Add("GV_DS_", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            var telerikReportConnectionStringManager = new TelerikReportConnectionStringManager(connectionStrings);
            var reportSource = telerikReportConnectionStringManager.UpdateReportSource(new Telerik.Reporting.UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/Relatorio_Visitas_Por_Data.trdx") });
reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_DATAINI", DATAINI));
reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_DATAFIM", DATAFIM));
TelerikReportViewer1.ReportSource = reportSource;
TelerikReportViewer1.RefreshReport();

        }
    }
}
