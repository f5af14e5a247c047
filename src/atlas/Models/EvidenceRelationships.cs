namespace atlas.Models
{
    public partial class EvidenceRelationships
    {
        public int Id { get; set; }
        public string RelatedToActionItemModule { get; set; }
        public int RelatedToActionItemId { get; set; }
        public int RelatedEvidenceId { get; set; }
    }
}
