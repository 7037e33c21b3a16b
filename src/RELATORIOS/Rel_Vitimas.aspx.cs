/*
 * Renders Rel_Vitimas.trdx with the ParamVit query string value as a report parameter. OnInit maps
 * two report definitions, Rel_Vitimas.trdx and vitima_visitas_relatorio.trdx, to the same "gcm"
 * MySQL connection. It builds the report source for the first one through
 * TelerikReportConnectionStringManager, adds the parameter and assigns the source to the viewer.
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
    public partial class Rel_Vitimas : System.Web.UI.Page {

        /// <summary>
        /// Holds 0 when ParamVit is missing or fails to parse, because the empty catch swallows the
        /// conversion exception.
        /// </summary>
        public Double ParamVit = 0;



        protected override void OnLoad(System.EventArgs e) {
            Utility.CheckAuthentication(this, true);
        }

        protected override void OnInit(EventArgs e) {
            try {
                ParamVit = Convert.ToDouble(HttpContext.Current.Request.QueryString["ParamVit"]);
            } catch {}
            var connectionStrings =
            new Dictionary<string, Dictionary<string, string>>();
            connectionStrings.Add("Rel_Vitimas.trdx", new Dictionary<string, string>());
            connectionStrings["Rel_Vitimas.trdx"].Add("GV_DS_Rel_Vitimas", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            // vitima_visitas_relatorio.trdx gets its own entry so that its GV_DS_vitima_visitas
            // data source is mapped as well. Each file name may appear only once, because
            // Dictionary.Add rejects duplicates.
            connectionStrings.Add("vitima_visitas_relatorio.trdx", new Dictionary<string, string>());
            connectionStrings["vitima_visitas_relatorio.trdx"].Add("GV_DS_vitima_visitas", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            var telerikReportConnectionStringManager = new TelerikReportConnectionStringManager(connectionStrings);
            var reportSource = telerikReportConnectionStringManager.UpdateReportSource(new Telerik.Reporting.UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/Rel_Vitimas.trdx") });
reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_ParamVit", ParamVit));
TelerikReportViewer1.ReportSource = reportSource;
TelerikReportViewer1.RefreshReport();

        }
    }
}
