namespace Atlas.Application.Models
{
    public class EvidenceNameResult
    {
        public string DateCreated { get; set; }
        public string Hash { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string UUID { get; set; }
    }
}
