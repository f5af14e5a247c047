namespace atlas.Models
{
    public partial class Delegates
    {
        public int Id { get; set; }
    }
}
