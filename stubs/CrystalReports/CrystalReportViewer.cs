// Stand-in for CrystalDecisions.Windows.Forms.CrystalReportViewer: Crystal Reports is Windows-only and
// not served here. It shows the report's file name and its data source (each table of the DataSet
// in a grid) instead of the rendered report.
using System.Data;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly Label naslov = new Label();
        private readonly TabControl tabeli = new TabControl();
        private object reportSource;

        public CrystalReportViewer()
        {
            naslov.Dock = DockStyle.Top;
            naslov.Height = 24;
            tabeli.Dock = DockStyle.Fill;
            Controls.Add(tabeli);
            Controls.Add(naslov);
        }

        /// <summary>
        /// These three flags are only stored and change nothing on screen, unlike Crystal Reports,
        /// whose viewer shows or hides the matching toolbar button.
        /// </summary>
        public bool ShowRefreshButton { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                tabeli.TabPages.Clear();
                var report = value as ReportDocument;
                naslov.Text = report == null ? "" : Path.GetFileName(report.FileName) + " (Crystal Reports is not available: the report's data is shown)";
                var ds = report == null ? null : report.DataSource as DataSet;
                if (ds == null)
                    return;
                foreach (DataTable table in ds.Tables)
                {
                    var page = new TabPage(table.TableName);
                    var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = table };
                    page.Controls.Add(grid);
                    tabeli.TabPages.Add(page);
                }
            }
        }
    }
}
