/*
 * Export shape for a master assessment: its id and custom fields.
 */
using atlas.Models;
namespace Atlas.ExportModels
{
    public class MasterAssessmentsExportModel
    {
        public List<ExportBuilderCustomFieldModel> CustomFields { get; set; }
        public int Id { get; set; }
    }
}
