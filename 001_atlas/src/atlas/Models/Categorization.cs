namespace atlas.Models
{
    public partial class Categorization
    {
        public int Id { get; set; }
    }
}
