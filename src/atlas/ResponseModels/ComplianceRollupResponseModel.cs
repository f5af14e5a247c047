namespace Atlas.ResponseModels
{
    public class ComplianceRollupResponseModel
    {
        public int Id { get; set; }
        public string Value { get; set; }
        public string Color { get; set; }
        public string CreatedById { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public List<ComplianceSettingsListResponseModel> ComplianceSettingsList { get; set; }
    }
}
