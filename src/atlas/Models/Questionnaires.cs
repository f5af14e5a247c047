using Atlas.Models;
using Atlas.Models.Contracts;
using System;

namespace atlas.Models
{
    public partial class Questionnaires : EntityBase, IEntity, IEmitEvent
    {
        public string Sections { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string OwnerId { get; set; }
        public string Description { get; set; }
        public string Instructions { get; set; }
        public string Rules { get; set; }
        public bool Active { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
        public bool LoginRequired { get; set; }
        public bool AllowPublicUrl { get; set; }
        public bool EnableScoring { get; set; }
        public string Category { get; set; }
        public int TenantsId { get; set; }
        public bool EnableQuestionAssignment { get; set; }
        public virtual atlasUser Owner { get; set; }
        public bool ActiveStatus { get; set; }
        public int? ProfilesId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual List<Question> Questions { get; set; } = new List<Question>();
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
