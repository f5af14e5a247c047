namespace atlas.Models
{
    public partial class datacalls
    {
        public int Id { get; set; }
    }
}
