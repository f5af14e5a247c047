namespace atlas.Models
{
    public partial class AiAuditHistory
    {
        public int Id { get; set; }
    }
}
