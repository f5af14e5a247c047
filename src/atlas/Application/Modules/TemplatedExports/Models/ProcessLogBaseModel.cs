/*
 * Holds one process log: its identity, its description, its times and an ordered list of entry
 * lines.
 */
namespace Atlas.Application.Modules.TemplatedExports.Models
{
    public class ProcessLogBaseModel
    {
        public string ProcessName { get; set; } = "";
        public Guid Uuid { get; set; } = Guid.Empty;
        public string Description { get; set; } = "";
        /// <summary>
        /// Both times default to the moment the instance is built, in UTC.
        /// </summary>
        public DateTime StartTime { get; set; } = DateTime.UtcNow;
        public DateTime EndTime { get; set; } = DateTime.UtcNow;
        public List<string> Entries { get; set; } = new List<string>();
    }
}
