/*
 * Shows a shift-handover report in a Telerik viewer for the numeric ParamPassa query value. OnInit
 * parses the value, checks authentication and builds connection mappings for two report files.
 * Both files point at the "gcm" database. Only the first file is loaded directly and given the
 * parameter. OnLoad repeats the authentication check.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Telerik.Reporting;

namespace zentatro.Reports
{
public partial class passagem_turno_armaria : 
    System.Web.UI.Page, 
    System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Handover record id. It stays 0 when the query value is missing or not a number.
    /// </summary>
    public double ParamPassa = 0;

    protected override void OnLoad(EventArgs e)
    { 
        Utility.CheckAuthentication(this,true);
    } 

    
    protected override void OnInit(EventArgs e)
    {
        try
        {
            // Parse failures are swallowed, so the report renders with 0.
            ParamPassa = Convert.ToDouble(HttpContext.Current.Request.QueryString["ParamPassa"]); 
        }
        catch
        {
        
        }	
        
		Utility.CheckAuthentication(this,true);

		// Each report file gets its own entry, keyed by file name and then by data source name.
		Dictionary<string, Dictionary<string, string>> _connectionData = new Dictionary<string, Dictionary<string, string>>();
  		_connectionData.Add("passagem_turno_armaria.trdx", new Dictionary<string, string>());
		_connectionData["passagem_turno_armaria.trdx"].Add("GV_DS_passagem_armaria", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
		// This entry covers a report file that is not loaded directly here, so its data source
		// also receives the "gcm" connection when the manager processes it.
		_connectionData.Add("armaria_detalhe.trdx", new Dictionary<string, string>());
		_connectionData["armaria_detalhe.trdx"].Add("GV_DS_", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
        
        TelerikReportConnectionStringManager myConnManager = new TelerikReportConnectionStringManager(_connectionData);
        ReportSource report = myConnManager.UpdateReportSource(new UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/passagem_turno_armaria.trdx") });
        // Only the main report gets this parameter here.
        report.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_ParamPassa", ParamPassa));
        
        TelerikReportViewer1.ReportSource = report;
        TelerikReportViewer1.RefreshReport();
    }    
}
}
