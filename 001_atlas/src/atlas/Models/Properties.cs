namespace atlas.Models
{
    public partial class Properties
    {
        public int Id { get; set; }
    }
}
