using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class projects : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public bool IsPublic { get; set; }
        public string CreatedById { get; set; }
        public virtual atlasUser ProjectManager { get; set; }
        public virtual List<assessments> Assessments { get; set; } = new List<assessments>();
        public string Title { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? DateCreated { get; set; }
        public string Phase { get; set; }
        public int Name { get; set; }
        public int ProjectStatusId { get; set; }
        public string Description { get; set; }
        public string OtherID { get; set; }
        public string ProjectManagerId { get; set; }
        public virtual facilities Facility { get; set; }
        public virtual Organization Org { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string Benefits { get; set; }
        public DateTime? ActualFinish { get; set; }
        public int PercentComplete { get; set; }
        public decimal Budget { get; set; }
        public decimal ActualCosts { get; set; }
        public string LegislativeMandate { get; set; }
        public string AuditFinding { get; set; }
        public string StrategicPlan { get; set; }
        public string CostSavings { get; set; }
        public string NewRequirement { get; set; }
        public string RiskReduction { get; set; }
        public string Revenue { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string Status { get; set; }
        public bool IsArchived { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
