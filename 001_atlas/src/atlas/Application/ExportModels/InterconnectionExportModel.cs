/*
 * Export shape for an interconnection: its id and custom fields.
 */
using atlas.Models;
namespace Atlas.ExportModels
{
    public class InterconnectionExportModel
    {
        public List<ExportBuilderCustomFieldModel> CustomFields { get; set; }
        public int Id { get; set; }
    }
}
