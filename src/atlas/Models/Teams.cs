using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class Teams : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public bool bExecutive { get; set; }
        public bool bOversight { get; set; }
        public bool bCommunications { get; set; }
        public bool bEngineer { get; set; }
        public bool bAssessor { get; set; }
        public bool bQuality { get; set; }
        public bool bSafety { get; set; }
        public bool bSecurity { get; set; }
        public bool bAnalyst { get; set; }
        public bool bScheduler { get; set; }
        public bool bAdministrative { get; set; }
        public bool bProjectManager { get; set; }
        public bool bFinance { get; set; }
        public bool bHumanResources { get; set; }
        public bool bOperations { get; set; }
        public bool bISSO { get; set; }
        public bool bISSM { get; set; }
        public bool bAO { get; set; }
        public bool bCISO { get; set; }
        public bool bSCA { get; set; }
        public bool bDevOps { get; set; }
        public bool bProgrammer { get; set; }
        public bool bSystemOwner { get; set; }
        public bool bRiskAnalyst { get; set; }
        public bool bInternalAudit { get; set; }
        public bool bExternalAudit { get; set; }
        public bool bInformationOwner { get; set; }
        public bool bResponsible { get; set; }
        public bool bAccountable { get; set; }
        public bool bConsulted { get; set; }
        public bool bInformed { get; set; }
        public string UUID { get; set; }
        public virtual atlasUser Member { get; set; }
        public string MemberId { get; set; }
        public string MemberType { get; set; }
        public int ParentId { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int parentId { get => ParentId; set => ParentId = value; }
        public string ParentModule { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string parentModule { get => ParentModule; set => ParentModule = value; }
        public virtual atlasUser CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
        public string Tenants { get; set; }
        public int TenantsId { get; set; }
        public bool bAODR { get; set; }
        public bool bContingencyDirector { get; set; }
        public bool bContingencyCoordinator { get; set; }
    }
}
