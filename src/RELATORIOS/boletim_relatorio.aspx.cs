/*
 * Renders boletim_relatorio.trdx for the period given by the DATAINI and DATAFIM query string
 * values. OnInit parses both dates, and if either parse throws it shows a message in ReportError
 * and leaves the viewer without a report. Otherwise it maps GV_DS_boletim_relatorios to the "gcm"
 * connection, obtains the report source through TelerikReportConnectionStringManager, adds both
 * dates as parameters and refreshes the viewer.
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
    public partial class boletim_relatorio : System.Web.UI.Page {

        public DateTime DATAINI;
        public DateTime DATAFIM;



        protected override void OnLoad(System.EventArgs e) {
            Utility.CheckAuthentication(this, true);
        }

        protected override void OnInit(EventArgs e) {
            try {
                DATAINI = Convert.ToDateTime(HttpContext.Current.Request.QueryString["DATAINI"]);
            } catch { ReportError.Text = "Data inicial inválida."; return; }
            // Checked only after DATAINI has parsed. A malformed end date returns here, while an
            // absent one becomes DateTime.MinValue, because Convert.ToDateTime of a null string
            // does not throw.
            try {
                DATAFIM = Convert.ToDateTime(HttpContext.Current.Request.QueryString["DATAFIM"]);
            } catch { ReportError.Text = "Data final inválida."; return; }
            var connectionStrings =
            new Dictionary<string, Dictionary<string, string>>();
            connectionStrings.Add("boletim_relatorio.trdx", new Dictionary<string, string>());
            connectionStrings["boletim_relatorio.trdx"].Add("GV_DS_boletim_relatorios", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            var telerikReportConnectionStringManager = new TelerikReportConnectionStringManager(connectionStrings);
            var reportSource = telerikReportConnectionStringManager.UpdateReportSource(new Telerik.Reporting.UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/boletim_relatorio.trdx") });
// The dates go in as DateTime values, already parsed with the current culture.
reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_DATAINI", DATAINI));
reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_DATAFIM", DATAFIM));
TelerikReportViewer1.ReportSource = reportSource;
TelerikReportViewer1.RefreshReport();

        }
    }
}
