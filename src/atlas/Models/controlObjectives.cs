namespace atlas.Models
{
    public partial class controlObjectives
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public int SecurityControlId { get; set; }
        public int Count { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int ParentObjectiveId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string UUID { get; set; }
        public string ObjectiveType { get; set; }
        public string OtherId { get; set; }
    }
}
