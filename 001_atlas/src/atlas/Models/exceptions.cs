namespace atlas.Models
{
    public partial class exceptions
    {
        public int Id { get; set; }
    }
}
