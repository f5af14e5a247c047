namespace atlas.Models
{
    public partial class Config
    {
        public int Id { get; set; }
    }
}
