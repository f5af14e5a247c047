namespace atlas.Models
{
    /// <summary>
    /// A result a source (scan, advisory) reports for a component; ComponentsController lists them as
    /// the component's vulnerabilities.
    /// </summary>
    public partial class ComponentSourceResults
    {
        public int Id { get; set; }
        public int ComponentsId { get; set; }
        public virtual Components Component { get; set; }
        public int IndirectID { get; set; }
        public string Severity { get; set; }
        public string Status { get; set; }
        public string Comments { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
