/*
 * Returns one cryptography record with the same source, destination, usage, at-rest and owner
 * fields as CryptographyCreateModel, plus audit metadata on who created and last changed it.
 * FipsNumber is the one create field missing, so a value read through this view cannot carry it.
 * The class holds data only: whatever builds it fills each property, and unset booleans read as
 * false.
 */
namespace atlas.ViewModels
{
    public class CryptographyViewModel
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
        /// Same flag layout as the create model; renaming a field on one side stops it mapping by
        /// name onto the other.
        /// </summary>
        public bool bUsageTLS11 { get; set; }
        public bool bUsageTLS12 { get; set; }
        public bool bUsageTLS13 { get; set; }
        public bool bUsageOther { get; set; }
        public string? UsageExplanationOther { get; set; }
        public string? Usage { get; set; }
        public bool bRestFullDisk { get; set; }
        public bool bRestFile { get; set; }
        public bool bRestRecord { get; set; }
        public bool bRestNone { get; set; }
        public string? EncryptionExplanationOther { get; set; }
        public string? EncryptionType { get; set; }
        public string? Notes { get; set; }
        public string? ReferenceUrl { get; set; }
        public bool IsPublic { get; set; }
        /// <summary>
        /// ParentId is an int, so with no owner set it reads 0, and ParentModule is needed
        /// alongside it to say which record owns this entry.
        /// </summary>
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
        //metadata
        public string? CreatedBy { get; set; }
        /// <summary>
        /// Each audit name has a matching id, and all of them are nullable, so when no update was
        /// recorded the three LastUpdated fields stay null.
        /// </summary>
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
