// Stand-in for CrystalDecisions.CrystalReports.Engine.ReportDocument: Crystal Reports is Windows-only
// and not served here. It keeps the report file named by Load and the data source handed to
// SetDataSource, so the program's print paths run; CrystalReportViewer shows that data source.
using System;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private readonly DataSourceConnections connections = new DataSourceConnections();

        public string FileName { get; private set; }

        public object DataSource { get; private set; }

        public DataSourceConnections DataSourceConnections
        {
            get { return connections; }
        }

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new IOException("Load report failed: " + filename);
            FileName = filename;
        }

        public void VerifyDatabase()
        {
            if (FileName == null)
                throw new InvalidOperationException("The report has not been loaded.");
        }

        public void SetDataSource(object dataSet)
        {
            DataSource = dataSet;
        }
    }
}
