/*
 * Carries the values for creating a leveraged authorization: title, FedRAMP id, owner and security
 * plan ids, authorization date, three link strings and descriptive text fields. It holds only the
 * owner's id. The owner's readable name and the audit fields live on
 * LeveragedAuthorizationViewModel.
 */
using System;

namespace atlas.ViewModels
{
    public class LeveragedAuthorizationCreateModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; } = false;
        public string UUID { get; set; }
        public string Title { get; set; }
        public string FedrampId { get; set; }
        public string OwnerId { get; set; }
        /// <summary>
        /// A plain int, so a missing security plan reads as 0 rather than null.
        /// </summary>
        public int SecurityPlanId { get; set; }
        public DateTime? DateAuthorized { get; set; }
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
    }
}
