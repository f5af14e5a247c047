/*
 * Holds one export: a files id string and its config text.
 */
namespace atlas.Models
{
    public partial class Exports
    {
        public int Id { get; set; }
        public string FilesId { get; set; }
        public string ExportConfig { get; set; }
    }
}
