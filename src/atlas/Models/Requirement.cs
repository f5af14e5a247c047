using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Requirement : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser RequirementOwner { get; set; }
        public DateTime? DateLastAssessed { get; set; }
        public int? ControlID { get; set; }
        public string Applicability { get; set; }
        public virtual security_controls Control { get; set; }
        public string SecurityPlan { get; set; }
        public int ProjectId { get; set; }
        public bool IsDeleted { get; set; }
        public int ReqStatusId { get; set; }
        public string Status { get; set; }
        public string LastAssessmentResult { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Implementation { get; set; }
        public string AssessmentPlan { get; set; }
        public string RequirementOwnerId { get; set; }
        public int? ParentRequirementId { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string UUID { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string Code { get; set; }
        public virtual List<PolicyRequirement> PolicyRequirement { get; set; } = new List<PolicyRequirement>();
        public int? AssessmentResult { get; set; }
        public int? AssessmentResultTotal { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Name { get; set; }
        public string Reference { get; set; }
        public DateTime? DueDate { get; set; }
        public string Created { get; set; }
        public string OwnerId { get; set; }
        public virtual atlasUser Owner { get; set; }
        public int FrameworkId { get; set; }
        public bool CanPublicView { get; set; }
        public int ReqId { get; set; }
        public string ImplementationGuidance { get; set; }
        public string Notes { get; set; }
        public virtual Requirement ParentRequirement { get; set; }
        public bool IsPublic { get; set; }
        public int? LastAssessmentResultNumeric { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
