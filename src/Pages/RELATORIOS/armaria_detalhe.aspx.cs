/*
 * Shows the armaria_detalhe.trdx report in a Telerik viewer using the "gcm" MySQL connection.
 * OnInit builds a mapping from report file to data source name to connection string.
 * TelerikReportConnectionStringManager builds the report source from it, and the viewer is given
 * that source and refreshed. ASP.NET calls OnInit before OnLoad, so the report is set up before
 * Utility.CheckAuthentication runs.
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
    public class armaria_detalhe : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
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
            Dictionary<string, Dictionary<string, string>> telerikreport_connectionstringmapping = new Dictionary<string, Dictionary<string, string>>();

            telerikreport_connectionstringmapping.Add("armaria_detalhe.trdx", new Dictionary<string, string>());
            // The data source name is "GV_DS_" as written. Its value is the "gcm" connection
            // string followed by a pipe and the MySQL provider name.
            telerikreport_connectionstringmapping["armaria_detalhe.trdx"].Add("GV_DS_", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");

			TelerikReportConnectionStringManager telerikreport_connectionstringmanager = new TelerikReportConnectionStringManager(telerikreport_connectionstringmapping);
			// Server.MapPath converts the app-relative path into a physical path, and the manager
			// returns the source that the viewer displays.
			ReportSource report = telerikreport_connectionstringmanager.UpdateReportSource(new UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/armaria_detalhe.trdx") });

			TelerikReportViewer1.ReportSource = report;

			TelerikReportViewer1.RefreshReport();
        }
    }
}
