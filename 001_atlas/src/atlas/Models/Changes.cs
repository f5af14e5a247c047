namespace atlas.Models
{
    public partial class Changes
    {
        public int Id { get; set; }
    }
}
