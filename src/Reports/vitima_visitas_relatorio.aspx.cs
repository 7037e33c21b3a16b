/*
 * Renders a victim-visits report in a Telerik viewer for the numeric ParamVIS query value. OnInit
 * parses the value, checks authentication and pairs the report's data source with the "gcm"
 * database connection. It then loads the report file, adds the value as a parameter and refreshes
 * the viewer. OnLoad runs the authentication check again.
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
public partial class vitima_visitas_relatorio : 
    System.Web.UI.Page, 
    System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Report filter value. It is 0 when ParamVIS is missing or invalid.
    /// </summary>
    public double ParamVIS = 0;

    protected override void OnLoad(EventArgs e)
    { 
        Utility.CheckAuthentication(this,true);
    } 

    
    protected override void OnInit(EventArgs e)
    {
        try
        {
            // "?ParamVIS=15" gives 15.0. Non-numeric text throws, and the empty catch keeps 0.
            ParamVIS = Convert.ToDouble(HttpContext.Current.Request.QueryString["ParamVIS"]); 
        }
        catch
        {
        
        }	
        
		Utility.CheckAuthentication(this,true);

		Dictionary<string, Dictionary<string, string>> _connectionData = new Dictionary<string, Dictionary<string, string>>();
  		_connectionData.Add("vitima_visitas_relatorio.trdx", new Dictionary<string, string>());
		// The provider name follows the connection string after a pipe.
		_connectionData["vitima_visitas_relatorio.trdx"].Add("GV_DS_vitima_visitas", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
        
        TelerikReportConnectionStringManager myConnManager = new TelerikReportConnectionStringManager(_connectionData);
        ReportSource report = myConnManager.UpdateReportSource(new UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/vitima_visitas_relatorio.trdx") });
        // The value is bound by name to the report's parameter.
        report.Parameters.Add(new Telerik.Reporting.Parameter("GV_PARAM_ParamVIS", ParamVIS));
        
        TelerikReportViewer1.ReportSource = report;
        TelerikReportViewer1.RefreshReport();
    }    
}
}
