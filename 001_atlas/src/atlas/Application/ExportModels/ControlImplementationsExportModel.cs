/*
 * Export row for one control implementation, carrying its implementing roles.
 */
namespace Atlas.ExportModels
{
    public class ControlImplementationsExportModel
    {
        public string Control { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new row can take roles without a null check.
        /// </summary>
        public List<ImplementingRoleExportModel> ImplementingRoles { get; set; } = new();
        public string Responsibility { get; set; }
        public string Status { get; set; }
    }
}
