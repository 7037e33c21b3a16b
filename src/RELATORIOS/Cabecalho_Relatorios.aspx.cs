/*
 * Renders Cabecalho_Relatorios.trdx in TelerikReportViewer1. OnInit, which ASP.NET runs before
 * OnLoad, maps the report file to its data source name and connection string, has
 * TelerikReportConnectionStringManager turn that map into the report source, and assigns that
 * source to the viewer. OnLoad then calls Utility.CheckAuthentication.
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
    public partial class Cabecalho_Relatorios : System.Web.UI.Page {



        protected override void OnLoad(System.EventArgs e) {
            Utility.CheckAuthentication(this, true);
        }

        protected override void OnInit(EventArgs e) {
            var connectionStrings =
            new Dictionary<string, Dictionary<string, string>>();
            connectionStrings.Add("Cabecalho_Relatorios.trdx", new Dictionary<string, string>());
            // The connection is the "gcm" entry of the Databases object held in application state,
            // with "|MySql.Data.MySqlClient" appended to carry the provider name after the
            // separator.
            connectionStrings["Cabecalho_Relatorios.trdx"].Add("GV_DS_configuracoes", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            var telerikReportConnectionStringManager = new TelerikReportConnectionStringManager(connectionStrings);
            var reportSource = telerikReportConnectionStringManager.UpdateReportSource(new Telerik.Reporting.UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/Cabecalho_Relatorios.trdx") });
TelerikReportViewer1.ReportSource = reportSource;
TelerikReportViewer1.RefreshReport();

        }
    }
}
