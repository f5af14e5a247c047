using System.ComponentModel.DataAnnotations.Schema;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class CategorizationInfo : IEntity
    {
        public int Id { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int InfoTypeId { get; set; }
        public int InstanceId { get; set; }
        public string Confidentiality { get; set; }
        public string Availability { get; set; }
        public string Integrity { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }

        /// <summary>
        /// The information type (a classification type: title, family, identifier and recommended
        /// impact levels) this categorization rates.
        /// </summary>
        [ForeignKey(nameof(InfoTypeId))]
        public virtual ClassificationTypes InfoType { get; set; }
    }
}
