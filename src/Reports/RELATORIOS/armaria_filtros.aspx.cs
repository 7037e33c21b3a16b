/*
 * Shows a Telerik report for a date range taken from the query string. OnInit parses both dates
 * into public fields, points the report's data source at the configured "gcm" database, loads the
 * report definition from the site, passes the dates as report parameters and binds the result to
 * the viewer. A date that fails to parse stops setup and shows a message in ReportError instead.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Telerik.Reporting;

namespace zentatro.Reports
{
    public class armaria_filtros : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected Telerik.ReportViewer.WebForms.ReportViewer TelerikReportViewer1;
        protected HtmlGenericControl __MainDiv;
        protected Label ReportError;
        protected HtmlForm form1;

        public DateTime pDataINI;
        public DateTime pDataFIM;

        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return (System.Web.Profile.DefaultProfile)this.Context.Profile;
            }
        }

        protected ASP.global_asax ApplicationInstance
        {
            get
            {
                return (ASP.global_asax)this.Context.ApplicationInstance;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Utility.CheckAuthentication(this, true);
        }

        protected override void OnInit(EventArgs e)
        {            
            try
            {
                // Convert.ToDateTime gives DateTime.MinValue for an absent key, so only text that
                // fails to parse under the current culture reaches the catch.
                this.pDataINI = Convert.ToDateTime(HttpContext.Current.Request.QueryString["pDataINI"]);
            }
            catch
            { ReportError.Text = "Data inicial inválida."; return; }
            try
            {
                this.pDataFIM = Convert.ToDateTime(HttpContext.Current.Request.QueryString["pDataFIM"]);
            }
            catch
            { ReportError.Text = "Data final inválida."; return; }                      
           
            // The outer key is the report file name and the inner key a data source name in that
            // report. The value joins the connection string and the provider name with "|".
            var connectionStrings = new Dictionary<string, Dictionary<string, string>>();
            connectionStrings.Add("armaria_filtros.trdx", new Dictionary<string, string>());
            connectionStrings["armaria_filtros.trdx"].Add("GV_DS_passa_armaria", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            var connectionStringManager = new TelerikReportConnectionStringManager(connectionStrings);
            

            // The file path ends in the same name as the dictionary key above.
            var reportSource = connectionStringManager.UpdateReportSource(new UriReportSource { Uri = Server.MapPath("~/Pages/RELATORIOS/armaria_filtros.trdx") });

            //parametros                        

            reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_pDataINI", pDataINI));
            // The start date is added the same way on the line above.
            reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_pDataFIM", pDataFIM));
            
            this.TelerikReportViewer1.ReportSource = reportSource;
            // Reloads the viewer with the new source.
            this.TelerikReportViewer1.RefreshReport();
        }
    }
}
