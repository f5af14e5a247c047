using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class BackgroundProcess : IEntity
    {
        public int Id { get; set; }
        public string RequestId { get; set; }
        public string ServiceType { get; set; }
        public string MethodName { get; set; }
        public string Status { get; set; }
        public DateTime StartTime { get; set; }
        public string Parameters { get; set; }
        public bool ShouldNotify { get; set; }
        public bool NotifiedAtCompletion { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string NotificationMessage { get; set; }
        public DateTime EndTime { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsPublic { get; set; }
    }
}
