/*
 * Turns a report definition file into an in-memory XmlReportSource whose SqlDataSource elements
 * use connections chosen by the caller. It keeps the original parameters. Sub-reports that point
 * at other files are rewritten the same way, recursively, and inlined as XML.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Telerik.Reporting;

namespace zentatro.Reports
{
    /// <summary>
    /// Gives the SqlDataSources of a report definition, and of the sub-reports it holds, the connections
    /// that the page maps: definition file name, then data source name, then "connection string|provider name".
    /// </summary>
    public class TelerikReportConnectionStringManager
    {
        private readonly Dictionary<string, Dictionary<string, string>> connectionStrings;

        public TelerikReportConnectionStringManager(Dictionary<string, Dictionary<string, string>> connectionStrings)
        {
            this.connectionStrings = connectionStrings;
        }

        public ReportSource UpdateReportSource(ReportSource reportSource)
        {
            // The cast throws for any source that is not a UriReportSource.
            var updated = new XmlReportSource { Xml = UpdateDefinition(((UriReportSource)reportSource).Uri) };
            updated.Parameters.AddRange(reportSource.Parameters);
            return updated;
        }

        private string UpdateDefinition(string path)
        {
            var definition = XDocument.Load(path);
            Dictionary<string, string> dataSources;
            // The key is the bare file name, so definitions with the same name in different
            // folders share one mapping. A file with no entry keeps its own connections but still
            // has its sub-reports inlined.
            if (connectionStrings.TryGetValue(Path.GetFileName(path), out dataSources))
            {
                foreach (var dataSource in definition.Descendants("SqlDataSource"))
                {
                    string connection;
                    if (dataSources.TryGetValue((string)dataSource.Attribute("Name"), out connection))
                    {
                        // Splitting at the last '|' lets the connection string itself contain '|'.
                        // For example, "a=1|b|Provider.Name" gives "a=1|b" and "Provider.Name".
                        // Every mapped value therefore needs at least one '|'.
                        var separator = connection.LastIndexOf('|');
                        dataSource.SetAttributeValue("ConnectionString", connection.Substring(0, separator));
                        dataSource.SetAttributeValue("ProviderName", connection.Substring(separator + 1));
                    }
                }
            }
            // ToList snapshots the matches because ReplaceWith removes elements from the tree
            // being walked. Sub-report Uri values resolve against the parent file's folder.
            foreach (var subReportSource in definition.Descendants("SubReport").Elements("ReportSource").Elements("UriReportSource").ToList())
            {
                var subReportPath = Path.Combine(Path.GetDirectoryName(path), (string)subReportSource.Attribute("Uri"));
                subReportSource.ReplaceWith(new XElement("XmlReportSource", new XAttribute("Xml", UpdateDefinition(subReportPath)), subReportSource.Elements()));
            }
            return definition.ToString();
        }
    }
}
