namespace Atlas.Application.Models
{
    /// <summary>
    /// The implementation options of one security control as one row: how many, and all of them
    /// as base64-encoded JSON and YAML text.
    /// </summary>
    public class ImplementationOptionsByControlId
    {
        public int ControlId { get; set; }
        public int Count { get; set; }
        public string AsJson { get; set; }
        public string AsYaml { get; set; }
    }
}
