/*
 * Displays one report in a Telerik viewer with no query input and no parameters. OnInit checks
 * authentication and points the report's data source at the "gcm" database connection. It then
 * loads the report file and refreshes the viewer. OnLoad runs the same check again.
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
public partial class rodape : 
    System.Web.UI.Page, 
    System.Web.SessionState.IRequiresSessionState
{
    protected override void OnLoad(EventArgs e)
    { 
        Utility.CheckAuthentication(this,true);
    } 

    
    protected override void OnInit(EventArgs e)
    {	
		// The check runs before the data source mapping is built.
		Utility.CheckAuthentication(this,true);

		Dictionary<string, Dictionary<string, string>> _connectionData = new Dictionary<string, Dictionary<string, string>>();
  		_connectionData.Add("rodape.trdx", new Dictionary<string, string>());
		// The inner key is the data source inside the report file. Its value is the connection
		// string with the MySQL provider name after a pipe.
		_connectionData["rodape.trdx"].Add("GV_DS_rodape", COMPONENTS.Configuration.Settings.GetConnectionString(((COMPONENTS.Databases)HttpContext.Current.Application["Databases"])["gcm"]).Connection + "|MySql.Data.MySqlClient");
        
        TelerikReportConnectionStringManager myConnManager = new TelerikReportConnectionStringManager(_connectionData);
        // The path resolves under the application root to the report definition file.
        ReportSource report = myConnManager.UpdateReportSource(new UriReportSource() { Uri = Server.MapPath("~/Pages/RELATORIOS/rodape.trdx") });
        
        // No parameters are set before rendering.
        TelerikReportViewer1.ReportSource = report;
        TelerikReportViewer1.RefreshReport();
    }
}
}
