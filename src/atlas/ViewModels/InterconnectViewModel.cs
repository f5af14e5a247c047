/*
 * Holds one interconnect record for reading. It has every property of InterconnectCreateModel
 * under the same name, plus AO beside AOId, InterconnectOwner beside InterconnectOwnerId, and the
 * creation and last-update audit fields. Values can therefore be copied across property by
 * property. The extra properties have no source on the create model and stay null after such a
 * copy.
 */
using System;
using System.ComponentModel.DataAnnotations;
using atlas.Helpers;

namespace atlas.ViewModels
{
    public class InterconnectViewModel
    {
        /// <summary>
        /// Key marks Id as the identity for code that reads DataAnnotations, such as Entity
        /// Framework.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Name { get; set; }
        public string Organization { get; set; }
        public string ConnectionType { get; set; }
        public string AuthorizationType { get; set; }
        public DateTime? AgreementDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Categorization { get; set; }
        public string Status { get; set; }
        public string AO { get; set; }
        public string AOId { get; set; }
        public string Description { get; set; }
        public string SourceIpAddress { get; set; }
        public string SourceFQDN { get; set; }
        public string ExternalIpAddress { get; set; }
        public string ExternalFQDN { get; set; }
        public string ExternalPOC { get; set; }
        public string ExternalPhone { get; set; }
        public string ExternalEmail { get; set; }
        public string DataDirection { get; set; }
        public string NatureOfAgreement { get; set; }
        public bool VendorSupported { get; set; }
        public string DataTypes { get; set; }
        public string AuthorizedUserTypes { get; set; }
        public string AuthenticationType { get; set; }
        public string ComplianceCertifications { get; set; }
        public string HostingEnvironment { get; set; }
        public string RiskAnalysis { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        /// <summary>
        /// Audit fields come in pairs, a readable value and its id, with a nullable timestamp for
        /// each. Nothing here keeps the pair in step.
        /// </summary>
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        /// <summary>
        /// Pairs with InterconnectOwnerId the same way CreatedBy pairs with CreatedById.
        /// </summary>
        public string InterconnectOwner { get; set; }
        public string InterconnectOwnerId { get; set; }
        /// <summary>
        /// VendorSupported above has no initializer but still starts false, the bool default, as
        /// this one does.
        /// </summary>
        public bool IsPublic { get; set; } = false;
        public string TypeOfService { get; set; }
    }
}
