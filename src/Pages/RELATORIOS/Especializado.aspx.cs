/*
 * Shows the Especializado.trdx report in a Telerik viewer, filtered by a numeric query-string
 * value. OnInit first parses ParamESPECIALIZADO and then maps the report's data source to the
 * "gcm" MySQL connection. TelerikReportConnectionStringManager builds the report source, and the
 * number is attached as a parameter. The viewer receives the source and refreshes, all before
 * OnLoad calls Utility.CheckAuthentication.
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
    public class Especializado : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected Telerik.ReportViewer.WebForms.ReportViewer TelerikReportViewer1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl __MainDiv;
        protected System.Web.UI.WebControls.Label ReportError;
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// Defaults to 0, and keeps that value whenever parsing fails.
        /// </summary>
        public double ParamESPECIALIZADO = 0;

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
                ParamESPECIALIZADO = Convert.ToDouble(HttpContext.Current.Request.QueryString["ParamESPECIALIZADO"]);
            }
            catch
            {
            }

            Dictionary<string, Dictionary<string, string>> telerikreport_connectionstringmapping = new Dictionary<string, Dictionary<string, string>>();

            telerikreport_connectionstringmapping.Add("Especializado.trdx", new Dictionary<string, string>());
            // The connection string is the "gcm" database's connection plus
            // "|MySql.Data.MySqlClient". It is stored under the report file name and then the data
            // source name.
            telerikreport_connectionstringmapping["Especializado.trdx"].Add("GV_DS_Especializado", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");

			TelerikReportConnectionStringManager telerikreport_connectionstringmanager = new TelerikReportConnectionStringManager(telerikreport_connectionstringmapping);
			ReportSource report = telerikreport_connectionstringmanager.UpdateReportSource(new UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/Especializado.trdx") });

			// The name has to match a parameter in Especializado.trdx, and the parameter is added
			// only after the connection mapping has produced the source.
			report.Parameters.Add(new Parameter("GV_PARAM_ParamESPECIALIZADO", ParamESPECIALIZADO));

			TelerikReportViewer1.ReportSource = report;

			TelerikReportViewer1.RefreshReport();
        }
    }
}
