namespace atlas.Models
{
    public partial class controlCategory
    {
        public int Id { get; set; }
    }
}
