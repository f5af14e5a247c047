/*
 * Plain model of three strings, each defaulting to placeholder text rather than null.
 */
namespace Atlas.Application.Modules.TemplatedExports.Models
{
    public class DataObject
    {
        public string Name { get; set; } = "Missing Name";
        public string SourceType { get; set; } = "Missing SourceType";
        public string SourcePath { get; set; } = "Missing SourcePath";
    }
}
