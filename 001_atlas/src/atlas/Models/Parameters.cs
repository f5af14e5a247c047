namespace atlas.Models
{
    public partial class Parameters
    {
        public int Id { get; set; }
    }
}
