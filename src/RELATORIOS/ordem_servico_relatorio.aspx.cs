/*
 * Renders ordem_servico_relatorio.trdx for a date read from the ParamORDEM query string value.
 * OnInit parses that date, and if parsing throws it shows "Data inválida." in ReportError and
 * stops. Otherwise it maps GV_DS_ordem_de_servico to the "gcm" connection, gets the report source
 * from TelerikReportConnectionStringManager, adds the date as a parameter and loads the viewer.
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
    public partial class ordem_servico_relatorio : System.Web.UI.Page {

        public DateTime ParamORDEM;



        protected override void OnLoad(System.EventArgs e) {
            Utility.CheckAuthentication(this, true);
        }

        protected override void OnInit(EventArgs e) {
            // Parsing uses the current culture. A missing ParamORDEM is not caught here, because
            // Convert.ToDateTime of a null string yields DateTime.MinValue, and that value is then
            // passed to the report.
            try {
                ParamORDEM = Convert.ToDateTime(HttpContext.Current.Request.QueryString["ParamORDEM"]);
            } catch { ReportError.Text = "Data inválida."; return; }
            var connectionStrings =
            new Dictionary<string, Dictionary<string, string>>();
            connectionStrings.Add("ordem_servico_relatorio.trdx", new Dictionary<string, string>());
            connectionStrings["ordem_servico_relatorio.trdx"].Add("GV_DS_ordem_de_servico", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            var telerikReportConnectionStringManager = new TelerikReportConnectionStringManager(connectionStrings);
            var reportSource = telerikReportConnectionStringManager.UpdateReportSource(new Telerik.Reporting.UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/ordem_servico_relatorio.trdx") });
reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_ParamORDEM", ParamORDEM));
TelerikReportViewer1.ReportSource = reportSource;
TelerikReportViewer1.RefreshReport();

        }
    }
}
