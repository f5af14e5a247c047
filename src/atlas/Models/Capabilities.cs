using Atlas.Models.Contracts;
using System;
using atlas.Models;

namespace Atlas.Models
{
    public partial class Capabilities : EntityBase, IEntity
    {
        public bool IsPublic { get; set; }
        public string CreatedById { get; set; }
        public string Title { get; set; }
        public virtual atlasUser Owner { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Identifier { get; set; }
        public string Description { get; set; }
        public string OwnerId { get; set; }
        public string Status { get; set; }
        public string CapabilityType { get; set; }
        public string Trend { get; set; }
        public int? OrgOwnerId { get; set; }
        public DateTime DateCreated { get; set; }
        public virtual Organization OrgOwner { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
