namespace Atlas.ExportModels
{
    public class ClassificationExportModel
    {
        public string AdjustedAvailability { get; set; }
        public string AdjustedConfidentiality { get; set; }
        public string AdjustedIntegrity { get; set; }
        public string Availability { get; set; }
        public string AvailabilityJustification { get; set; }
        public string Confidentiality { get; set; }
        public string ConfidentialityJustification { get; set; }
        public string Identifier { get; set; }
        public string Integrity { get; set; }
        public string IntegrityJustification { get; set; }
        public string StatementJustification { get; set; }
        public string Title { get; set; }
        public string TypeDescription { get; set; }
        public string Uuid { get; set; }
    }
}
