using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class LeveragedAuthorizations : IEntity
    {
        public int Id { get; set; }
        public int SecurityPlanId { get; set; }
        public DateTime? DateAuthorized { get; set; }
        public virtual atlasUser Owner { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string FedrampId { get; set; }
        public string OwnerId { get; set; }
        public string Description { get; set; }
        public string ServicesUsed { get; set; }
        public string SecurityPlanLink { get; set; }
        public string CrmLink { get; set; }
        public string ResponsibilityAndInheritanceLink { get; set; }
        public string AuthorizationType { get; set; }
        public string ImpactLevel { get; set; }
        public string NatureOfAgreement { get; set; }
        public string DataTypes { get; set; }
        public string AuthorizedUserTypes { get; set; }
        public string AuthenticationType { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual atlasUser LastUpdatedBy { get; set; }
        public virtual atlasUser CreatedBy { get; set; }
    }
}
