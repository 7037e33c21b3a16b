/*
 * Renders mapa_forca_passagem.trdx with the pID query string value as a report parameter. OnInit
 * parses pID, maps GV_DS_mapa_forca_passagem to the "gcm" MySQL connection, gets the report source
 * from TelerikReportConnectionStringManager, adds the parameter and hands the source to
 * TelerikReportViewer1. OnLoad calls Utility.CheckAuthentication.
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
    public partial class mapa_forca_passagem : System.Web.UI.Page {

        public Double pID = 0;



        protected override void OnLoad(System.EventArgs e) {
            Utility.CheckAuthentication(this, true);
        }

        protected override void OnInit(EventArgs e) {
            try {
                pID = Convert.ToDouble(HttpContext.Current.Request.QueryString["pID"]);
            } catch {}
            var connectionStrings =
            new Dictionary<string, Dictionary<string, string>>();
            connectionStrings.Add("mapa_forca_passagem.trdx", new Dictionary<string, string>());
            connectionStrings["mapa_forca_passagem.trdx"].Add("GV_DS_mapa_forca_passagem", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
            var telerikReportConnectionStringManager = new TelerikReportConnectionStringManager(connectionStrings);
            var reportSource = telerikReportConnectionStringManager.UpdateReportSource(new Telerik.Reporting.UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/mapa_forca_passagem.trdx") });
reportSource.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_pID", pID));
TelerikReportViewer1.ReportSource = reportSource;
TelerikReportViewer1.RefreshReport();

        }
    }
}
