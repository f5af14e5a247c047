namespace atlas.Models
{
    public partial class Evidence
    {
        public int Id { get; set; }
    }
}
