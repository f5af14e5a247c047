/*
 * Plain configuration model: only Sequences gets a default, so the name and both delimiters stay
 * null until set.
 */
namespace Atlas.Application.Modules.TemplatedExports.Models
{
    public class ExportConfig
    {
        public string  ExportConfigName { get; set; }

        public string StartDelimiter { get; set; }
        public string EndDelimiter { get; set; }

        public List<Sequence> Sequences { get; set; } = new List<Sequence>();
    }
}
