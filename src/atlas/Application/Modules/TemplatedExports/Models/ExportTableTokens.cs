/*
 * Plain model that pairs an offset and a name with a list of tags that starts empty.
 */
namespace Atlas.Application.Modules.TemplatedExports.Models
{
    public class ExportTableTokens
    {
        public int TableOffset { get; set; }
        public string TableName { get; set; }
        public List<string> TableTags { get; set; } = new List<string>();
    }
}
