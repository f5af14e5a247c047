/*
 * Holds one policy record: its owner, facility, organization, status, audit dates and its list of
 * parameters. The interfaces it implements give access to this record as a generic entity with
 * permissions and events, and the explicit DateCreated member at the end links the nullable date
 * to the entity contract.
 */
using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class policies : EntityBase, IEntity, IAccessPermissions, IEmitEvent, IEmitStatusEvent
    {
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public virtual atlasUser PolicyOwner { get; set; }
        public string Title { get; set; }
        public string PolicyOwnerId { get; set; }
        public string PolicyNumber { get; set; }
        public string Status { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string CreatedById { get; set; }
        /// <summary>
        /// Starts as an empty list, so a newly built policy can have parameters added without a
        /// null check.
        /// </summary>
        public virtual List<PolicyParameters> PolicyParameters { get; set; } = new List<PolicyParameters>();
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string LastUpdatedById { get; set; }
        public string UUID { get; set; }
        public string PolicyType { get; set; }
        public DateTime? DateApproved { get; set; }
        public string Description { get; set; }
        public string PracticeLevel { get; set; }
        public string ProcessLevel { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public string PolicyTemplate { get; set; }
        public string PolicyTemplateId { get; set; }
        public virtual facilities Facility { get; set; }
        public virtual Organization Org { get; set; }
        public string Departments { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public DateTime? PostponementDate { get; set; }
        public DateTime? LastUpdate { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
        public string Version { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// This field is separate from the nullable DateCreated, and the IEntity mapping below
        /// neither reads nor sets it.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public string TypeofSet { get; set; }
        public string NumberofControls { get; set; }
        public bool IsPublic { get; set; }
        /// <summary>
        /// Reading through IEntity turns a null DateCreated into default(DateTime), which is
        /// DateTime.MinValue, while setting through it always stores a non-null value.
        /// </summary>
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
