namespace atlas.Models
{
    public partial class References
    {
        public int Id { get; set; }
    }
}
