using Atlas.Models;
using Atlas.Models.Contracts;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class security_controls : EntityBase, IEntity, ISoftDelete
    {
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public int ID { get => Id; set => Id = value; }
        public int CatalogueID { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public string title { get => Title; set => Title = value; }
        public string Description { get; set; }
        public string ControlId { get; set; }
        public string SortId { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string ControlType { get; set; }
        public string OtherId { get; set; }
        public bool IsDeleted { get; set; }
        [ForeignKey("SecurityControlId")]
        public virtual List<ControlObjective> ControlObjectives { get; set; } = new List<ControlObjective>();
        public virtual catalogues Catalogue { get; set; }
        public string Family { get; set; }
        public bool IsPublic { get; set; }
        public string References { get; set; }
        public string RelatedControls { get; set; }
        public string SubControls { get; set; }
        public string Enhancements { get; set; }
        public string Mappings { get; set; }
        public string AssessmentPlan { get; set; }
        public decimal Weight { get; set; }
        public string PracticeLevel { get; set; }
        public string Criticality { get; set; }
        public string ControlObjective { get; set; }
        public int SecurityPlanId { get; set; }
        public string Identifier { get; set; }
        public string Guidance { get; set; }
        public int TenantId { get; set; }
        public bool Archived { get; set; }
        public string catalog { get; set; }
        public string smt_requirements { get; set; }
        public virtual security_controls Control { get; set; }
        public string InheritedStatus { get; set; }
        public int CCIID { get; set; }
        public int? ControId_SortOrder_Int { get; set; }
        public string ControlId_98 { get; set; }
        public string VersionV1 { get; set; }
        public string Domain { get; set; }
        public string controlDetails { get; set; }
        public virtual List<ControlTest> Tests { get; set; } = new List<ControlTest>();
        public string ControlDescription { get; set; }
        public string ControlOrigination { get; set; }
        public int? FamilyId { get; set; }
        public string MicrosoftValidated { get; set; }
        public string AmazonValidated { get; set; }
        public string Baselines { get; set; }
        public string BaselineCmmc { get; set; }
        public string ControlMappings { get; set; }
        [ForeignKey("SecurityControlId")]
        public virtual List<ControlParameter> Parameters { get; set; } = new List<ControlParameter>();
        [InverseProperty("SecurityControl")]
        public virtual List<CCI> CCI { get; set; } = new List<CCI>();
        public string DisplayName { get; set; }
        public string ShortDescription { get; set; }
        public bool IsLatestVersion { get; set; }
        public int? RequirementLevel { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public List<ControlObjective> Objectives { get => ControlObjectives; set => ControlObjectives = value; }
        public string ControlImplemented { get; set; }
        public int SortOrder { get; set; }
        public int Control_Number { get; set; }
        public string Short_Description { get; set; }
        public string Version { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public DateTimeOffset? DeletedAt { get; set; }
        public string DeletedById { get; set; }
        public string ControlAcronym { get; set; }
        public string Number { get; set; }
    }
}
