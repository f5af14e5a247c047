namespace atlas.Models
{
    public partial class controlEvidence
    {
        public int Id { get; set; }
        public string ParentModule { get; set; }
        public int ParentId { get; set; }
        public bool IsDeleted { get; set; }
    }
}
