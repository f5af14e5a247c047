namespace atlas.Models
{
    public partial class groups
    {
        public int Id { get; set; }
    }
}
