namespace atlas.Models
{
    public partial class CategorizationInfo
    {
        public int Id { get; set; }
    }
}
