namespace Atlas.ResponseModels
{
    public class SSPExportConfigResponseModel
    {
        public int AssetCount { get; set; }
        public int ClassificationCount { get; set; }
        public int ComponentCount { get; set; }
        public int ControlCount { get; set; }
        public int IssueCount { get; set; }
        public int PoamCount { get; set; }
        public int PortCount { get; set; }
        public int RiskCount { get; set; }
    }
}
