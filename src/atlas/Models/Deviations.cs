using System.ComponentModel.DataAnnotations.Schema;
using atlas.Models;
using Atlas.Models.Contracts;

namespace Atlas.Models
{
    /// <summary>
    /// Services/Deviations.cs holds the columns; a deviation is also a tenant's record the repository
    /// serves (EntityQuery reads it through IAtlasDataRepository), hanging off its issue.
    /// </summary>
    public partial class Deviations : IEntity
    {
        public int TenantsId { get; set; }
        public string DeviationStatus { get; set; }
        public string AutoApproved { get; set; }
        public DateTime DateCreated { get; set; }

        [ForeignKey(nameof(ParentIssueId))]
        public virtual issues ParentIssue { get; set; }

        public virtual atlasUser CreatedBy { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }

        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public issues Issue { get => ParentIssue; set => ParentIssue = value; }
    }
}
