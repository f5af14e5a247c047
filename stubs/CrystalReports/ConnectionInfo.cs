// Stand-in for CrystalDecisions.Shared.ConnectionInfo (Crystal Reports is not served here; see
// ReportDocument.cs): keeps the logon; the stand-in report takes its rows from SetDataSource.
namespace CrystalDecisions.Shared
{
    public class ConnectionInfo : IConnectionInfo
    {
        public string ServerName { get; private set; }
        public string DatabaseName { get; private set; }
        public string UserID { get; private set; }

        public void SetConnection(string server, string database, string user, string password)
        {
            ServerName = server;
            DatabaseName = database;
            UserID = user;
        }
    }
}
