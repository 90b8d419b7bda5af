using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

namespace quaviVio
{
    /// <summary>
    /// A window inside the main window that shows a report: the definition embedded in the
    /// program under reportResource, fed with reportRows as its data source reportDataSource.
    /// </summary>
    public partial class ReportViewerForm : Form
    {
        public string reportTitle;
        public string reportDataSource;
        public string reportResource;
        public List<object> reportRows;

        public ReportViewerForm()
        {
            InitializeComponent();
        }

        private void ReportViewerForm_Load(object sender, EventArgs e)
        {
            // The title also lets the slip list find this window again and refresh it.
            Text = reportTitle;
            reportViewer.LocalReport.DisplayName = reportTitle;
            reportViewer.LocalReport.ReportEmbeddedResource = reportResource;
            RefreshReport();
        }

        /// <summary>
        /// Shows reportRows again, e.g. after the slip list set new ones; the old rows are dropped.
        /// </summary>
        public void RefreshReport()
        {
            reportViewer.LocalReport.DataSources.Clear();
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource(reportDataSource, reportRows));
            reportViewer.RefreshReport();
        }
    }
}
