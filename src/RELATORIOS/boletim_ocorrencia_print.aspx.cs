/*
 * Renders boletim_ocorrencia_print.trdx with the ParamBO query string value as a report parameter.
 * OnInit maps five report definitions, each with one data source on the same "gcm" MySQL
 * connection: the main one plus gcm_bo_print, APOIO_PRINT, APREENSAO_PRINT and ENVOLVIDOS_PRINT.
 * TelerikReportConnectionStringManager then turns that map into the source for the main report,
 * which gets the parameter and goes to the viewer. OnLoad calls Utility.CheckAuthentication.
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
    public partial class boletim_ocorrencia_print : System.Web.UI.Page {

        /// <summary>
        /// Defaults to 0. A missing ParamBO converts to 0, and an unparsable one such as "12x"
        /// throws inside the try and is ignored, so the report is built with 0.
        /// </summary>
        public Double ParamBO = 0;



        protected override void OnLoad(System.EventArgs e) {
            Utility.CheckAuthentication(this, true);
        }

        protected override void OnInit(EventArgs e) {
            try {
                ParamBO = Convert.ToDouble(HttpContext.Current.Request.QueryString["ParamBO"]);
            } catch {}
            var connectionStrings =
            new Dictionary<string, Dictionary<string, string>>();
            connectionStrings.Add("boletim_ocorrencia_print.trdx", new Dictionary<string, string>());
            connectionStrings["boletim_ocorrencia_print.trdx"].Add("GV_DS_bo_ocorrencia", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            // The other .trdx files are listed as separate entries so that their data sources
            // (GV_DS_gcm_bo, GV_DS_apoio_report and so on) also get the connection. The
            // gcm_bo_print and ENVOLVIDOS_PRINT pairs are the same ones those two pages register.
            connectionStrings.Add("gcm_bo_print.trdx", new Dictionary<string, string>());
            connectionStrings["gcm_bo_print.trdx"].Add("GV_DS_gcm_bo", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            connectionStrings.Add("APOIO_PRINT.trdx", new Dictionary<string, string>());
            connectionStrings["APOIO_PRINT.trdx"].Add("GV_DS_apoio_report", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            connectionStrings.Add("APREENSAO_PRINT.trdx", new Dictionary<string, string>());
            connectionStrings["APREENSAO_PRINT.trdx"].Add("GV_DS_apreensao_report", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            connectionStrings.Add("ENVOLVIDOS_PRINT.trdx", new Dictionary<string, string>());
            connectionStrings["ENVOLVIDOS_PRINT.trdx"].Add("GV_DS_ENVOLVIDOS_PRINT", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            var telerikReportConnectionStringManager = new TelerikReportConnectionStringManager(connectionStrings);
            var reportSource = telerikReportConnectionStringManager.UpdateReportSource(new Telerik.Reporting.UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/boletim_ocorrencia_print.trdx") });
// Named GV_PARAM_ParamBO to match the report parameter in the .trdx; only the main report source
// receives it here.
reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_ParamBO", ParamBO));
TelerikReportViewer1.ReportSource = reportSource;
TelerikReportViewer1.RefreshReport();

        }
    }
}
