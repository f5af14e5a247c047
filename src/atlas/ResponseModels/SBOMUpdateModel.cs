namespace Atlas.ResponseModels
{
    public class SBOMUpdateModel
    {
        public string Name { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string Results { get; set; }
        public string SbomStandard { get; set; }
        public string StandardVersion { get; set; }
        public string Tool { get; set; }
    }
}
