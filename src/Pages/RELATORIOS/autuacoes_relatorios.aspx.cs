/*
 * Shows the autuacoes_relatorios.trdx report for a date range taken from the query string. OnInit
 * parses DATAINI and then DATAFIM; if either fails, it writes a message to the ReportError label
 * and returns before any report source is built, leaving the viewer empty. Otherwise it maps the
 * report's data source to the "gcm" MySQL connection and passes both dates as report parameters.
 */
using System;
using Telerik.ReportViewer;
using System.Collections.Generic;
using Telerik.Reporting;
using System.Web;

namespace zentatro.Reports
{
    /// <summary>
    /// TelerikReporting's interaction logic.
    /// </summary>
    public class autuacoes_relatorios : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Both fields hold DateTime.MinValue, the value of new DateTime(), until they are parsed.
        /// </summary>
        public DateTime DATAINI = new DateTime();
        public DateTime DATAFIM = new DateTime();
        protected Telerik.ReportViewer.WebForms.ReportViewer TelerikReportViewer1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl __MainDiv;
        protected System.Web.UI.WebControls.Label ReportError;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)this.Context.Profile;
        protected ASP.global_asax ApplicationInstance => (ASP.global_asax)this.Context.ApplicationInstance;

        protected override void OnLoad(EventArgs e)
        {
            Utility.CheckAuthentication(this, true);
        }

        protected override void OnInit(EventArgs e)
        {
            try
            {
                // A missing DATAINI passes null, which Convert.ToDateTime turns into
                // DateTime.MinValue without throwing. Only text that the current culture cannot
                // parse, such as "abc", reaches the catch.
                DATAINI = Convert.ToDateTime(HttpContext.Current.Request.QueryString["DATAINI"]);
            }
            catch
            {
                ReportError.Text = "Data inicial inválida.";
                // Returning here also skips DATAFIM, so only the first bad date is reported, and
                // no source is assigned to the viewer.
                return;
            }
            try
            {
                DATAFIM = Convert.ToDateTime(HttpContext.Current.Request.QueryString["DATAFIM"]);
            }
            catch
            {
                ReportError.Text = "Data final inválida.";
                // At this point DATAINI is already parsed, but nothing has been built yet, so
                // returning leaves only the error text on the page.
                return;
            }

            Dictionary<string, Dictionary<string, string>> telerikreport_connectionstringmapping = new Dictionary<string, Dictionary<string, string>>();

            telerikreport_connectionstringmapping.Add("autuacoes_relatorios.trdx", new Dictionary<string, string>());
            // The connection is the "gcm" database connection with "|MySql.Data.MySqlClient"
            // appended, stored under the report file and data source names.
            telerikreport_connectionstringmapping["autuacoes_relatorios.trdx"].Add("GV_DS_autuacoes_relatorio", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");

			TelerikReportConnectionStringManager telerikreport_connectionstringmanager = new TelerikReportConnectionStringManager(telerikreport_connectionstringmapping);
			ReportSource report = telerikreport_connectionstringmanager.UpdateReportSource(new UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/autuacoes_relatorios.trdx") });

			// The dates are passed as DateTime values, and both names must match parameters
			// declared in the .trdx definition.
			report.Parameters.Add(new Parameter("GV_PARAM_DATAINI", DATAINI));
			report.Parameters.Add(new Parameter("GV_PARAM_DATAFIM", DATAFIM));

			TelerikReportViewer1.ReportSource = report;

			TelerikReportViewer1.RefreshReport();
        }
    }
}
