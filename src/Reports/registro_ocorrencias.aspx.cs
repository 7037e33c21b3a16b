/*
 * Renders an occurrence report in a Telerik viewer for a date range taken from the DATAINI and
 * DATAFIM query values. OnInit parses both dates in order. If either one fails, it writes a
 * message to ReportError and returns before the viewer gets any report source. Otherwise it checks
 * authentication, maps the data source to the "gcm" database and binds both dates as parameters.
 * OnLoad runs the authentication check even when parsing failed.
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
public partial class registro_ocorrencias : 
    System.Web.UI.Page, 
    System.Web.SessionState.IRequiresSessionState
{

	/// <summary>
	/// Range start, set in OnInit.
	/// </summary>
	public DateTime DATAINI;
	/// <summary>
	/// Range end, set in OnInit. No check here orders it against DATAINI.
	/// </summary>
	public DateTime DATAFIM;

    protected override void OnLoad(EventArgs e)
    { 
        Utility.CheckAuthentication(this,true);
    } 

    
    protected override void OnInit(EventArgs e)
    {
        try
        {
            // A missing key converts to DateTime.MinValue rather than throwing. Only malformed
            // text reaches the catch.
            DATAINI = Convert.ToDateTime(HttpContext.Current.Request.QueryString["DATAINI"]); 
        }
        catch
        {
            ReportError.Text = "Data inicial inválida.";
            return;
        }	
		// This runs only once the start date has parsed, so a bad start date hides any error in
		// the end date.
		try
        {
            DATAFIM = Convert.ToDateTime(HttpContext.Current.Request.QueryString["DATAFIM"]); 
        }
        catch
        {
            ReportError.Text = "Data final inválida.";
            return;
        }	
        
		// Reached only when both dates parsed.
		Utility.CheckAuthentication(this,true);

		Dictionary<string, Dictionary<string, string>> _connectionData = new Dictionary<string, Dictionary<string, string>>();
  		_connectionData.Add("registro_ocorrencias.trdx", new Dictionary<string, string>());
		_connectionData["registro_ocorrencias.trdx"].Add("GV_DS_registro_ocorrencias", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
        
        TelerikReportConnectionStringManager myConnManager = new TelerikReportConnectionStringManager(_connectionData);
        ReportSource report = myConnManager.UpdateReportSource(new UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/registro_ocorrencias.trdx") });
        // Both dates are passed as DateTime values under their report parameter names.
        report.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_DATAINI", DATAINI));
        report.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_DATAFIM", DATAFIM));
        
        TelerikReportViewer1.ReportSource = report;
        TelerikReportViewer1.RefreshReport();
    }    
}
}
