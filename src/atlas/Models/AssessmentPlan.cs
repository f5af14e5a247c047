using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class AssessmentPlan : EntityBase, IEntity
    {
        public virtual atlasUser PlanOwner { get; set; }
        public int TenantsId { get; set; }
        public virtual List<LinesOfInquiry> LinesOfInquiry { get; set; } = new List<LinesOfInquiry>();
        public DateTime? DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string PlanOwnerId { get; set; }
        public string FunctionalArea { get; set; }
        public bool IsPublic { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public string Facility { get; set; }
        public string Organization { get; set; }
        public string LeadAssessor { get; set; }
        public string ReportAuthor { get; set; }
        public string RootAssessment { get; set; }
        public string SecurityPlan { get; set; }
        public string Implementation { get; set; }
        public string Component { get; set; }
        public string Requirement { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
