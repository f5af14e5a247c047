namespace atlas.Models
{
    public partial class Teams
    {
        public int Id { get; set; }
    }
}
