using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ImplementationObjectives : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public string Status { get; set; }
        public string Responsibility { get; set; }
        public string Statement { get; set; }
        public int? OptionId { get; set; }
        public int? ObjectiveId { get; set; }
        public int ImplementationId { get; set; }
        public string CloudResponsibility { get; set; }
        public string CustomerResponsibility { get; set; }
        public int StandardMapping { get; set; }
        public string ObjectiveStatement { get; set; }
        public string RequirementType { get; set; }
        public string Title { get; set; }
        public string ASSIGNED_TO { get; set; }
        public DateTime? ExchangeDate { get; set; }
        public string PracticeStmt { get; set; }
        public string ExtraColumn1 { get; set; }
        public string MappingImplementedBy { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public int? SecurityControlId { get; set; }
        public string Notes { get; set; }
        public DateTime? DateLastAssessed { get; set; }
        public int? AuthorizationId { get; set; }
        public bool Inherited { get; set; }
        public int? ParentObjectiveId { get; set; }
        public string PleaseExplain { get; set; }
        public int ControlObjectivesId { get; set; }
        public string TestingResults { get; set; }
        public string Artifacts { get; set; }
        public string HowToCheck { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public virtual ControlObjective Objective { get; set; }
        public virtual ImplementationOption Option { get; set; }
        public bool IsPublic { get; set; }
    }
}
