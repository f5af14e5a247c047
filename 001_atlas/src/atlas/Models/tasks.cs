namespace atlas.Models
{
    public partial class tasks
    {
        public int Id { get; set; }
    }
}
