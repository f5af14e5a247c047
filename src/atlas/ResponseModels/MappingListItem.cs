namespace Atlas.ResponseModels
{
    public class MappingListItem
    {
        public int? ComplianceRollupId { get; set; }
        public int? ComplianceSettingListId { get; set; }
        public string ComplianceSettingStatusName { get; set; }
        public int ControlCount { get; set; }
    }
}
