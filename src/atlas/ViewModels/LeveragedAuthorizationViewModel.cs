/*
 * Holds one leveraged authorization for reading. It has every property of
 * LeveragedAuthorizationCreateModel under the same name, plus Owner beside OwnerId and the
 * creation and last-update audit fields. Those extras have no counterpart on the create model.
 */
using System;

namespace atlas.ViewModels
{
    public class LeveragedAuthorizationViewModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; } = false;
        public string UUID { get; set; }
        public string Title { get; set; }
        public string FedrampId { get; set; }
        public string Owner { get; set; }
        public string OwnerId { get; set; }
        public int SecurityPlanId { get; set; } 
        /// <summary>
        /// Nullable, so an authorization with no recorded date stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DateAuthorized { get; set; }    
        public string Description { get; set; }
        public string ServicesUsed { get; set; }
        public string SecurityPlanLink {  get; set; }
        public string CrmLink { get; set; }
        public string ResponsibilityAndInheritanceLink { get; set; }
        public string AuthorizationType { get; set; }
        public string ImpactLevel { get; set; }
        public string NatureOfAgreement { get; set; }
        public string DataTypes { get; set; }
        public string AuthorizedUserTypes { get; set; }
        public string AuthenticationType { get; set; }
        /// <summary>
        /// Each audit person appears twice, as readable text and as an id. These are separate
        /// properties, and nothing here keeps them in step.
        /// </summary>
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
