/*
 * Describes one use of cryptography for create requests: its source and destination (area, vendor,
 * module and a set of kind flags), how it is used in transit, how data is encrypted at rest, and
 * which record owns it through ParentId and ParentModule. It has no methods, so every flag is an
 * independent boolean that defaults to false, and any string may arrive null.
 */
namespace atlas.ViewModels
{
    public class CryptographyCreateModel
    {
        public int Id { get; set; }
        public string? CryptographyType { get; set; }
        public string? SourceArea { get; set; }
        public string? SourceVendorName { get; set; }
        public string? SourceModule { get; set; }
        public bool bSourceEmbedded { get; set; }
        public bool bSourceThirdParty { get; set; }
        public bool bSourceOS { get; set; }
        public bool bSourceFIPS { get; set; }
        /// <summary>
        /// Each Other flag is paired with an explanation text such as SourceExplanationOther, and
        /// the model does not require that text when the flag is true.
        /// </summary>
        public bool bSourceOther { get; set; }
        public string? SourceExplanationOther { get; set; }
        public string? DestinationArea { get; set; }
        public string? DestinationVendorName { get; set; }
        public string? DestinationModule { get; set; }
        public bool bDestinationEmbedded { get; set; }
        public bool bDestinationThirdParty { get; set; }
        public bool bDestinationOS { get; set; }
        public bool bDestinationFIPS { get; set; }
        public bool bDestinationOther { get; set; }
        public string? DestinationExplanationOther { get; set; }
        /// <summary>
        /// The TLS flags are independent, so one record can mark several versions at once.
        /// </summary>
        public bool bUsageTLS11 { get; set; }
        public bool bUsageTLS12 { get; set; }
        public bool bUsageTLS13 { get; set; }
        public bool bUsageOther { get; set; }
        public string? UsageExplanationOther { get; set; }
        public string? Usage { get; set; }
        /// <summary>
        /// Nothing here keeps bRestNone from being set together with the other at-rest flags.
        /// </summary>
        public bool bRestFullDisk { get; set; }
        public bool bRestFile { get; set; }
        public bool bRestRecord { get; set; }
        public bool bRestNone { get; set; }
        public string? EncryptionExplanationOther { get; set; }
        public string? EncryptionType { get; set; }
        public string? Notes { get; set; }
        public string? ReferenceUrl { get; set; }
        public bool IsPublic { get; set; }
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
        /// <summary>
        /// FipsNumber defaults to 0 when a request omits it, and CryptographyViewModel has no such
        /// property, so it is not returned through that view.
        /// </summary>
        public int FipsNumber { get; set; }
    }
}
