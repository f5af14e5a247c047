namespace atlas.Models
{
    public partial class Causes
    {
        public int Id { get; set; }
    }
}
