namespace Atlas.Application.Models
{
    /// <summary>
    /// A UCF authority document with its citations, from which a catalog is made.
    /// </summary>
    public class UcfAdDetailsModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Originator { get; set; }
        public string Version { get; set; }
        public string Url { get; set; }
        public DateTime? DatePublished { get; set; }
        public DateTime? DateModified { get; set; }
        public List<UcfCitationModel> Citations { get; set; } = new List<UcfCitationModel>();
    }
}
