namespace Atlas.ResponseModels
{
    public class ComplianceSettingsListResponseModel
    {
        public string ColorName { get; set; }
        public int? ComplianceSettingId { get; set; }
        public string DisplayStatusName { get; set; }
        public int Id { get; set; }
        public string MachineValue { get; set; }
        public int Order { get; set; }
        public string StatusName { get; set; }
    }
}
