namespace atlas.Models
{
    public partial class Privacy
    {
        public int Id { get; set; }
    }
}
