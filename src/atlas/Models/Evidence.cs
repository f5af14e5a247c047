using Atlas.Models;
using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class Evidence : EntityBase, IEntity
    {
        public int TenantsId { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime LastEvidenceUpdate { get; set; }
        public DateTime? DueDate { get; set; }
        public virtual atlasUser EvidenceOwner { get; set; }
        public bool IsPublic { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string EvidenceOwnerId { get; set; }
        public int UpdateFrequency { get; set; }
        public string Status { get; set; }
        public string EvidenceApproverId { get; set; }
        public DateTime? DateLastApproved { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public string SecurityPlan { get; set; }
        public DateTime? CollectionDate { get; set; }
        public string Guidance { get; set; }
        public string Comments { get; set; }
        public string OriginalFileName { get; set; }
        public int ObjectId { get; set; }
        public string Type { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser EvidenceApprover { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
