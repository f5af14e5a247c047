namespace Atlas.ExportModels
{
    public class ImplementationObjectiveExportModel
    {
        public int? ObjectiveId { get; set; }
        public string Statement { get; set; }
        public string CloudResponsibility { get; set; }
        public string CustomerResponsibility { get; set; }
    }
}
