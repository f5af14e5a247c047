namespace atlas.Models
{
    public partial class SecurityChecklist
    {
        public int Id { get; set; }
    }
}
