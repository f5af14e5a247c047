namespace atlas.Models
{
    public partial class controlEvidence
    {
        public int Id { get; set; }
        public string ParentModule { get; set; }
        public int ParentId { get; set; }
        public bool IsDeleted { get; set; }
        public string OriginalFilename { get; set; }
        public string Title { get; set; }
        public string CreatedTimestamp { get; set; }
        public string LastModifiedTimestamp { get; set; }
    }
}
