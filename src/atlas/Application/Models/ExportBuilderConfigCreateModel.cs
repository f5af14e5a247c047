namespace Atlas.Application.Models
{
    public class ExportBuilderConfigCreateModel
    {
        public string Description { get; set; }
        public int? ExportGroupId { get; set; }
        public string ExportType { get; set; }
        public int? ModuleId { get; set; }
        public bool Status { get; set; }
        public string TemplateFileId { get; set; }
        public List<TemplateMappingsModel> TemplateMappings { get; set; }
        public string Title { get; set; }

        /// <summary>The configuration the model describes (not saved).</summary>
        public atlas.Models.ExportBuilderConfigs MapFromCreateModel(ExportBuilderConfigCreateModel model) => new()
        {
            Title = model.Title,
            Description = model.Description,
            ModuleId = model.ModuleId,
            Status = model.Status.ToString(),
            ExportType = model.ExportType,
            ExportGroupId = model.ExportGroupId,
            TemplateFileId = model.TemplateFileId,
            TemplateMappings = Newtonsoft.Json.JsonConvert.SerializeObject(model.TemplateMappings)
        };
    }
}
