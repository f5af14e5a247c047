namespace Atlas.Application.Models
{
    /// <summary>
    /// One setting of the command-line tool's configuration.
    /// </summary>
    public class CliConfigurationEntryModel
    {
        public object key { get; set; }
        public object value { get; set; }
        public string type { get; set; }
        public bool required { get; set; }
    }
}
