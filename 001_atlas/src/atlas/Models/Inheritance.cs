namespace atlas.Models
{
    public partial class Inheritance
    {
        public int Id { get; set; }
    }
}
