namespace atlas.Models
{
    public partial class CauseCodes
    {
        public int Id { get; set; }
    }
}
