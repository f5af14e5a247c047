namespace atlas.Models
{
    public partial class profiles
    {
        public int Id { get; set; }
    }
}
