using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Email : IEntity
    {
        public int Id { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string EmailSenderId { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public string From { get; set; }
        public DateTime DateSent { get; set; }
        public int TenantsId { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string CC { get; set; }
        public string Tenants { get; set; }
        public virtual atlasUser EmailSender { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
