namespace atlas.Models
{
    public partial class threats
    {
        public int Id { get; set; }
    }
}
