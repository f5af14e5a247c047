namespace Atlas.Application.Models
{
    /// <summary>
    /// A UCF authority document the account subscribes to, and whether a catalog was made from it here.
    /// </summary>
    public class UcfAdListModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Originator { get; set; }
        public string Version { get; set; }
        public DateTime? DatePublished { get; set; }
        public bool IsInstalled { get; set; }
    }
}
