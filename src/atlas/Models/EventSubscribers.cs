using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class EventSubscribers : IEntity
    {
        public int Id { get; set; }
        public int SubscriberId { get; set; }
        public string Topic { get; set; }
        public int TenantsId { get; set; }
        public string SubscriberType { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
