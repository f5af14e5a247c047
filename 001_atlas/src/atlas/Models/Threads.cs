namespace atlas.Models
{
    public partial class Threads
    {
        public int Id { get; set; }
    }
}
