using atlas.Models;

namespace Atlas.ResponseModels
{
    public class ExportBuilderConfigResponseModel
    {
        public int Id { get; set; }
        public int? RenlaRenId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int? ModuleId { get; set; }
        public string Status { get; set; }
        public string ExportType { get; set; }
        public int? ExportGroupId { get; set; }
        public string ExportGroupName { get; set; }
        public string TemplateMappings { get; set; }
        public string TemplateFileId { get; set; }
        public string TemplateFileName { get; set; }
        public bool IsPublic { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }

        /// <summary>
        /// The response for an export configuration (with its group's and template file's names when
        /// they are loaded); null for none.
        /// </summary>
        public ExportBuilderConfigResponseModel MapToResponseModel(ExportBuilderConfigs config)
        {
            if (config == null)
            {
                return null;
            }

            Id = config.Id;
            RenlaRenId = config.RenlaRenId;
            Title = config.Title;
            Description = config.Description;
            ModuleId = config.ModuleId;
            Status = config.Status;
            ExportType = config.ExportType;
            ExportGroupId = config.ExportGroupId;
            ExportGroupName = config.ExportGroup?.Name;
            TemplateMappings = config.TemplateMappings;
            TemplateFileId = config.TemplateFileId;
            TemplateFileName = config.TemplateFile?.TrustedDisplayName;
            IsPublic = config.IsPublic;
            DateCreated = config.DateCreated;
            DateLastUpdated = config.DateLastUpdated;
            return this;
        }
    }
}
