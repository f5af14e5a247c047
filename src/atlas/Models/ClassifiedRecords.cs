using Atlas.Entities.EntityContracts;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ClassifiedRecords : IEntity, IAccessPermissions
    {
        public int Id { get; set; }
        public int ClassificationTypeId { get; set; }
        public int ParentRecordId { get; set; }
        public string ParentModule { get; set; }
        public string AdjustedConfidentiality { get; set; }
        public string ConfidentialityJustification { get; set; }
        public string AdjustedAvailability { get; set; }
        public string AvailabilityJustification { get; set; }
        public string AdjustedIntegrity { get; set; }
        public string IntegrityJustification { get; set; }
        public string HowInfoTypeContained { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string UUID { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public bool IsPublic { get; set; }
        public int ParentId { get; set; }
    }
}
