// Stand-in for ReportViewer (Microsoft.Reporting.WebForms), which NuGet does not serve: the viewer
// that the controllers create only to reach its local report, the named data sources they hand
// it, and the warnings type of Render's out parameter. The rendering is in LocalReport.cs.
namespace Microsoft.Reporting.WebForms
{
    public class ReportViewer
    {
        public LocalReport LocalReport { get; } = new LocalReport();
    }

    /// <summary>The rows of one dataset of the report: a list of objects or a DataTable.</summary>
    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>Render gives none: it either writes the whole report or throws.</summary>
    public class Warning
    {
    }
}
