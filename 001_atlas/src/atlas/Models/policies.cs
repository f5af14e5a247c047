namespace atlas.Models
{
    public partial class policies
    {
        public int Id { get; set; }
    }
}
