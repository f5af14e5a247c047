namespace atlas.Models
{
    public partial class serviceControl
    {
        public int Id { get; set; }
    }
}
