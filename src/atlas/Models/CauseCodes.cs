using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class CauseCodes : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int? ParentCauseId { get; set; }
        public string CauseName { get; set; }
        public string CauseCode { get; set; }
        public string CauseType { get; set; }
        public string ParentCauseName { get; set; }
        public string ParentCauseCode { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsPublic { get; set; }
    }
}
