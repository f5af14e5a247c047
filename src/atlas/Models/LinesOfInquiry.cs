using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class LinesOfInquiry : IEntity
    {
        public int Id { get; set; }
        public int AssessmentPlanId { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Requirement { get; set; }
        public string Inquiry { get; set; }
        public string Citation { get; set; }
        public int Weight { get; set; }
        public string Responsibility { get; set; }
        public string Guidance { get; set; }
        public string LineType { get; set; }
        public string DataType { get; set; }
        public string ChoiceList { get; set; }
        public bool RequiresScoring { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
