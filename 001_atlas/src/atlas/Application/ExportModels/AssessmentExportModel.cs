/*
 * Export shape for one assessment: its id and its control implementation.
 */
using atlas.Models;
namespace Atlas.ExportModels
{
    public class AssessmentExportModel
    {
        public controlImplementation ControlImplementation { get; set; }
        public int Id { get; set; }
    }
}
