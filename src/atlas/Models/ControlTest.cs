using Atlas.Models.Contracts;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.Models
{
    public partial class ControlTest : IEntity
    {
        public int Id { get; set; }
        public string TestCriteria { get; set; }
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public List<ControlTestResult> TestResults { get => ControlTestResults; set => ControlTestResults = value; }
        public int? ParentControlId { get; set; }
        public int SecurityPlanId { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public int TenantsId { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int? ParentTestPlanId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public int? ParentRequirementId { get; set; }
        public string UUID { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        [InverseProperty(nameof(ControlTestResult.ParentTest))]
        public virtual List<ControlTestResult> ControlTestResults { get; set; } = new List<ControlTestResult>();
        public bool IsPublic { get; set; }
    }
}
