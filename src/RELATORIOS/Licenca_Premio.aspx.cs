/*
 * Renders Licenca_Premio.trdx with the ParamLicenca query string value passed as a report
 * parameter. OnInit parses that value into a field, maps the GV_DS_aviso_ferias data source to the
 * "gcm" connection, gets the report source from TelerikReportConnectionStringManager, adds the
 * parsed value as a parameter and hands the source to the viewer. OnLoad calls
 * Utility.CheckAuthentication.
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
    public partial class Licenca_Premio : System.Web.UI.Page {

        public Double ParamLicenca = 0;



        protected override void OnLoad(System.EventArgs e) {
            Utility.CheckAuthentication(this, true);
        }

        protected override void OnInit(EventArgs e) {
            try {
                ParamLicenca = Convert.ToDouble(HttpContext.Current.Request.QueryString["ParamLicenca"]);
            } catch {}
            var connectionStrings =
            new Dictionary<string, Dictionary<string, string>>();
            connectionStrings.Add("Licenca_Premio.trdx", new Dictionary<string, string>());
            connectionStrings["Licenca_Premio.trdx"].Add("GV_DS_aviso_ferias", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            var telerikReportConnectionStringManager = new TelerikReportConnectionStringManager(connectionStrings);
            var reportSource = telerikReportConnectionStringManager.UpdateReportSource(new Telerik.Reporting.UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/Licenca_Premio.trdx") });
// The parameter is set on the source returned by UpdateReportSource, and its name must match the
// report parameter in the .trdx for the value to reach it.
reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_ParamLicenca", ParamLicenca));
TelerikReportViewer1.ReportSource = reportSource;
TelerikReportViewer1.RefreshReport();

        }
    }
}
