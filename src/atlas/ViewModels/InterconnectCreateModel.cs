/*
 * Carries the values for creating one interconnect record: name, organization, agreement and
 * expiration dates, source and external endpoints, external contact details and several free-text
 * descriptors. It holds ids such as AOId and InterconnectOwnerId but no audit fields or readable
 * names; those appear only on InterconnectViewModel. The class checks nothing, so values stay
 * exactly as set.
 */
using System;
using atlas.Helpers;

namespace atlas.ViewModels
{
    public class InterconnectCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Name { get; set; }
        public string Organization { get; set; }
        public string ConnectionType { get; set; }
        public string AuthorizationType { get; set; }
        /// <summary>
        /// Nullable, so a missing date stays null rather than becoming DateTime.MinValue;
        /// ExpirationDate works the same way.
        /// </summary>
        public DateTime? AgreementDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string Categorization { get; set; }
        public string Status { get; set; }
        public string AOId { get; set; }
        public string Description { get; set; }
        public string SourceIpAddress { get; set; }
        public string SourceFQDN { get; set; }
        public string ExternalIpAddress {  get; set; }
        public string ExternalFQDN { get; set; }
        public string ExternalPOC { get; set; }
        public string ExternalPhone { get; set; }
        public string ExternalEmail { get; set; }
        public string DataDirection { get; set; }
        /// <summary>
        /// A plain int, so an unset parent reads as 0; it sits beside ParentModule.
        /// </summary>
        public int ParentId { get; set; }
        public string ParentModule {  get; set; }
        public string InterconnectOwnerId { get; set; }
        /// <summary>
        /// The initializer repeats the bool default, so a new instance starts non-public either
        /// way; VendorSupported below works the same way.
        /// </summary>
        public bool IsPublic { get; set; } = false;
        public string NatureOfAgreement { get; set; }
        public bool VendorSupported { get; set; } = false;
        public string DataTypes { get; set; }
        public string AuthorizedUserTypes { get; set; }
        public string AuthenticationType { get; set; }
        public string ComplianceCertifications { get; set; }
        public string HostingEnvironment { get; set; }
        public string RiskAnalysis { get; set; }
        public string TypeOfService { get; set; }
    }
}
