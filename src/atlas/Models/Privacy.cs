using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class Privacy : IEntity
    {
        public int Id { get; set; }
        public virtual atlasUser PrivacyOfficer { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string UniqueIdentifier { get; set; }
        public string PIICollection { get; set; }
        public string PIIPublicCollection { get; set; }
        public string PIAConducted { get; set; }
        public string SORNExists { get; set; }
        public string SORNId { get; set; }
        public string OMBControlId { get; set; }
        public string InfoCollected { get; set; }
        public string Justification { get; set; }
        public string BusinessUse { get; set; }
        public string PointOfContactId { get; set; }
        public string PrivacyOfficerId { get; set; }
        public string InformationSharing { get; set; }
        public string Consent { get; set; }
        public string Security { get; set; }
        public string PrivacyActSystem { get; set; }
        public string RecordsSchedule { get; set; }
        public int SecurityPlanId { get; set; }
        public string Status { get; set; }
        public DateTime? DateApproved { get; set; }
        public string Notes { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser PointOfContact { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
