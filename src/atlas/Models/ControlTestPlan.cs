using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ControlTestPlan : IEntity
    {
        public int Id { get; set; }
        public int SecurityControlId { get; set; }
        public string Test { get; set; }
        public string TestId { get; set; }
        public string DefaultText { get; set; }
        public int TenantsId { get; set; }
        public string OtherId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public bool IsPublic { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool Archived { get; set; }
    }
}
