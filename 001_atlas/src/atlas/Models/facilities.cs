namespace atlas.Models
{
    public partial class facilities
    {
        public int Id { get; set; }
    }
}
