// Stand-in for CrystalDecisions.Shared.DataSourceConnections (Crystal Reports is not served here; see
// ReportDocument.cs): a report has one connection, which keeps the logon it is given.
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public class DataSourceConnections
    {
        private readonly List<IConnectionInfo> items = new List<IConnectionInfo> { new ConnectionInfo() };

        public IConnectionInfo this[int index]
        {
            get { return items[index]; }
        }
    }
}
