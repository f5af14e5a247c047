// Stand-in for CrystalDecisions.Shared.IConnectionInfo (Crystal Reports is not served here; see ReportDocument.cs).
namespace CrystalDecisions.Shared
{
    public interface IConnectionInfo
    {
        string ServerName { get; }
        string DatabaseName { get; }
        string UserID { get; }
        void SetConnection(string server, string database, string user, string password);
    }
}
