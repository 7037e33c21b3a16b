// Stand-in for Telerik Reporting (a commercial report engine that no registry here serves):
// only the report sources and parameters that the site calls, written from its callers.
using System.Collections.Generic;

namespace Telerik.Reporting
{
    /// <summary>Where a report comes from, with the values of its parameters.</summary>
    public abstract class ReportSource
    {
        public List<Parameter> Parameters { get; } = new List<Parameter>();
    }

    /// <summary>A report definition (.trdx) read from a file.</summary>
    public class UriReportSource : ReportSource
    {
        public string Uri { get; set; }
    }

    /// <summary>A report definition held as its XML.</summary>
    public class XmlReportSource : ReportSource
    {
        public string Xml { get; set; }
    }

    public class Parameter
    {
        public Parameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }
}
