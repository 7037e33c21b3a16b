/*
 * Shows a report in a Telerik viewer for a single date read from the ParamTALOES query value.
 * OnInit parses the date, and on malformed input it shows an error in ReportError and stops before
 * setting a report source. Otherwise it checks authentication, maps the data source to the "gcm"
 * database, binds the date as a parameter and refreshes. OnLoad repeats the authentication check.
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
public partial class taloes_relatorio : 
    System.Web.UI.Page, 
    System.Web.SessionState.IRequiresSessionState
{

	/// <summary>
	/// Date filter for the report, set in OnInit.
	/// </summary>
	public DateTime ParamTALOES;

    protected override void OnLoad(EventArgs e)
    { 
        Utility.CheckAuthentication(this,true);
    } 

    
    protected override void OnInit(EventArgs e)
    {
        try
        {
            // With no ParamTALOES key, the result is DateTime.MinValue and no error is shown. Text
            // such as "2024-13-40" throws.
            ParamTALOES = Convert.ToDateTime(HttpContext.Current.Request.QueryString["ParamTALOES"]); 
        }
        catch
        {
            ReportError.Text = "Data inválida.";
            // Returning here leaves the viewer with no report source.
            return;
        }	
        
		Utility.CheckAuthentication(this,true);

		Dictionary<string, Dictionary<string, string>> _connectionData = new Dictionary<string, Dictionary<string, string>>();
  		_connectionData.Add("taloes_relatorio.trdx", new Dictionary<string, string>());
		_connectionData["taloes_relatorio.trdx"].Add("GV_DS_Taloes_Relatorio", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
        
        TelerikReportConnectionStringManager myConnManager = new TelerikReportConnectionStringManager(_connectionData);
        ReportSource report = myConnManager.UpdateReportSource(new UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/taloes_relatorio.trdx") });
        // The date is passed as a DateTime under the report's parameter name.
        report.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_ParamTALOES", ParamTALOES));
        
        TelerikReportViewer1.ReportSource = report;
        TelerikReportViewer1.RefreshReport();
    }   
}
}
