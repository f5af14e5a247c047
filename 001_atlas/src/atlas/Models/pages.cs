namespace atlas.Models
{
    public partial class pages
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public int DataDomainId { get; set; }
    }
}
