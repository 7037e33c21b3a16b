// Stand-in for Telerik's web forms report viewer (commercial, served by no registry here).
// It runs the report's SqlDataSources and writes the report's name and its rows as plain HTML
// tables, then each SubReport the same way: no layout, styling, paging or export.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using Telerik.Reporting;

namespace Telerik.ReportViewer.WebForms
{
    public class ReportViewer : WebControl
    {
        private ReportSource shownSource;

        public ReportSource ReportSource { get; set; }

        /// <summary>Shows the current ReportSource: its report is run when the viewer renders.</summary>
        public void RefreshReport()
        {
            shownSource = ReportSource;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            var source = shownSource as XmlReportSource;
            // Only an XmlReportSource is shown in this stub; any other source, such as a
            // UriReportSource, renders nothing, whereas Telerik's viewer also displays those.
            if (source == null)
                return;
            var parameters = new Dictionary<string, object>();
            foreach (var parameter in source.Parameters)
                parameters[parameter.Name] = parameter.Value;
            RenderReport(writer, source.Xml, parameters);
        }

        private static void RenderReport(HtmlTextWriter writer, string xml, Dictionary<string, object> parameters)
        {
            var report = XDocument.Parse(xml).Root;
            writer.Write("<div class=\"report\"><h2>");
            writer.WriteEncodedText((string)report.Attribute("Name"));
            writer.Write("</h2>");
            foreach (var dataSource in report.Elements("DataSources").Elements("SqlDataSource"))
                RenderRows(writer, dataSource, parameters);
            foreach (var subReportSource in report.Descendants("SubReport").Elements("ReportSource").Elements("XmlReportSource"))
            {
                var subReportParameters = new Dictionary<string, object>();
                foreach (var parameter in subReportSource.Elements("Parameters").Elements("Parameter"))
                    subReportParameters[(string)parameter.Attribute("Name")] = Evaluate((string)parameter.Element("Value"), parameters);
                RenderReport(writer, (string)subReportSource.Attribute("Xml"), subReportParameters);
            }
            writer.Write("</div>");
        }

        private static void RenderRows(HtmlTextWriter writer, XElement dataSource, Dictionary<string, object> parameters)
        {
            var factory = DbProviderFactories.GetFactory((string)dataSource.Attribute("ProviderName"));
            using (var connection = factory.CreateConnection())
            {
                connection.ConnectionString = (string)dataSource.Attribute("ConnectionString");
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = (string)dataSource.Attribute("SelectCommand");
                foreach (var sqlParameter in dataSource.Elements("Parameters").Elements("SqlDataSourceParameter"))
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = (string)sqlParameter.Attribute("Name");
                    parameter.Value = Evaluate((string)sqlParameter.Element("Value"), parameters);
                    command.Parameters.Add(parameter);
                }
                using (var reader = command.ExecuteReader())
                {
                    writer.Write("<table><tr>");
                    for (var i = 0; i < reader.FieldCount; i++)
                    {
                        writer.Write("<th>");
                        writer.WriteEncodedText(reader.GetName(i));
                        writer.Write("</th>");
                    }
                    writer.Write("</tr>");
                    while (reader.Read())
                    {
                        writer.Write("<tr>");
                        for (var i = 0; i < reader.FieldCount; i++)
                        {
                            writer.Write("<td>");
                            writer.WriteEncodedText(Convert.ToString(reader.GetValue(i)));
                            writer.Write("</td>");
                        }
                        writer.Write("</tr>");
                    }
                    writer.Write("</table>");
                }
            }
        }

        /// <summary>The value of "= Parameters.NAME.Value": the parameter NAME, or DBNull when there is none.</summary>
        private static object Evaluate(string expression, Dictionary<string, object> parameters)
        {
            // Telerik evaluates full report expressions; this stub recognises only this one form
            // and gives DBNull for any other, including plain literal values.
            var match = Regex.Match(expression ?? "", @"^=\s*Parameters\.(\w+)\.Value$");
            object value;
            return match.Success && parameters.TryGetValue(match.Groups[1].Value, out value) ? value : DBNull.Value;
        }
    }
}
