namespace Atlas.Application.Models
{
    /// <summary>
    /// The security control of an assessment result, with the implementation's status and version.
    /// </summary>
    public class ControlObject
    {
        public int Id { get; set; }
        public string ControlId { get; set; }
        public string Title { get; set; }
        public string Family { get; set; }
        public bool IsLatestVersion { get; set; }
        public string Status { get; set; }
        public int VersionNumber { get; set; }
    }
}
