using Atlas.Models;
using Atlas.Models.Contracts;

namespace atlas.Models
{
    public partial class ExportBuilderConfigs : IEntity
    {
        public int Id { get; set; }
        public int? RenlaRenId { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int? ModuleId { get; set; }
        public string Status { get; set; }
        public string ExportType { get; set; }
        public int? ExportGroupId { get; set; }
        public string TemplateMappings { get; set; }
        public string TemplateFileId { get; set; }
        public virtual ExportGroups ExportGroup { get; set; }
        public virtual Module Module { get; set; }
        public string LastUpdatedById { get; set; }
        public virtual files TemplateFile { get; set; }
    }
}
