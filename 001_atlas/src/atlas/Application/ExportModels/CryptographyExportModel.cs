namespace Atlas.ExportModels
{
    public class CryptographyExportModel
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public bool bSourceFIPS { get; set; }
        public string SourceModule { get; set; }
        public string Notes { get; set; }
        public string ReferenceUrl { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public string CryptographyType { get; set; }
        public string SourceArea { get; set; }
        public string SourceVendorName { get; set; }
        public int FipsNumber { get; set; }
        public string bSourceEmbedded { get; set; }
        public string bSourceThirdParty { get; set; }
        public string bSourceOS { get; set; }
        public string bSourceOther { get; set; }
        public string SourceExplanationOther { get; set; }
        public string DestinationArea { get; set; }
        public string DestinationVendorName { get; set; }
        public string DestinationModule { get; set; }
        public string bDestinationEmbedded { get; set; }
        public string bDestinationThirdParty { get; set; }
        public string bDestinationOS { get; set; }
        public string bDestinationFIPS { get; set; }
        public string bDestinationOther { get; set; }
        public string DestinationExplanationOther { get; set; }
        public string bUsageTLS11 { get; set; }
        public string bUsageTLS12 { get; set; }
        public string bUsageTLS13 { get; set; }
        public string bUsageOther { get; set; }
        public string UsageExplanationOther { get; set; }
        public string Usage { get; set; }
        public string bRestFullDisk { get; set; }
        public string bRestFile { get; set; }
        public string bRestRecord { get; set; }
        public string bRestNone { get; set; }
        public string EncryptionExplanationOther { get; set; }
        public string EncryptionType { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
    }
}
