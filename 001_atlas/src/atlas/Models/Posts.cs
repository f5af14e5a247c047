namespace atlas.Models
{
    public partial class Posts
    {
        public int Id { get; set; }
    }
}
