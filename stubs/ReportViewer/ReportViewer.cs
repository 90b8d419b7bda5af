// Stands in for the ReportViewer control for Windows Forms (Microsoft.Reporting.WinForms), which
// the package registry here does not serve. It renders no report: it reads the data set's fields
// from the embedded report definition and lists the rows in a grid with those columns.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Shows the local report's rows in a grid, or an error text when the report definition is
    /// not found.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
        private readonly Label errorLabel = new Label { Dock = DockStyle.Fill, Visible = false };

        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();

        public ReportViewer()
        {
            Controls.Add(grid);
            Controls.Add(errorLabel);
        }

        /// <summary>
        /// Reads the definition again and fills the grid: one column for each field of the data
        /// set named like a data source, in the definition's order, and one row for each item.
        /// </summary>
        public void RefreshReport()
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            var stream = LocalReport.ReportEmbeddedResource == null ? null : LocalReport.resourceAssembly?.GetManifestResourceStream(LocalReport.ReportEmbeddedResource);
            errorLabel.Visible = stream == null;
            grid.Visible = stream != null;
            if (stream == null)
            {
                errorLabel.Text = "The report definition '" + LocalReport.ReportEmbeddedResource + "' has not been specified or was not found.";
                return;
            }
            XDocument definition;
            using (stream)
            {
                definition = XDocument.Load(stream);
            }
            foreach (var source in LocalReport.DataSources)
            {
                var fields = definition.Descendants().Where(e => e.Name.LocalName == "DataSet" && (string)e.Attribute("Name") == source.Name)
                    .Descendants().Where(e => e.Name.LocalName == "DataField").Select(e => e.Value).ToList();
                foreach (var field in fields)
                {
                    grid.Columns.Add(field, field);
                }
                foreach (var row in (IEnumerable)source.Value)
                {
                    var properties = TypeDescriptor.GetProperties(row);
                    grid.Rows.Add(fields.Select(field => properties[field]?.GetValue(row)).ToArray());
                }
            }
        }
    }

    /// <summary>
    /// A report from a definition embedded in the program, with the data sources that feed it.
    /// </summary>
    public class LocalReport
    {
        private string reportEmbeddedResource;
        internal Assembly resourceAssembly;

        public string DisplayName { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        /// <summary>
        /// The definition is a resource of the calling assembly, so that assembly is kept with
        /// the name. Not inlined, or the caller would be the wrong one.
        /// </summary>
        public string ReportEmbeddedResource
        {
            get { return reportEmbeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                reportEmbeddedResource = value;
                resourceAssembly = Assembly.GetCallingAssembly();
            }
        }
    }

    /// <summary>
    /// A report on a report server; none is used here, only the sign-in token is set.
    /// </summary>
    public class ServerReport
    {
        public string BearerToken { get; set; }
    }

    /// <summary>
    /// A named data source: its name is a data set's name in the definition, its value the rows.
    /// </summary>
    public sealed class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }
}
