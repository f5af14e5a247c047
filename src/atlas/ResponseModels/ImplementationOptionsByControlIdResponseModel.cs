namespace Atlas.ResponseModels
{
    public class ImplementationOptionsByControlIdResponseModel
    {
        public int ControlId { get; set; }
        public int Count { get; set; }
        public string AsJson { get; set; }
        public string AsYaml { get; set; }
    }
}
