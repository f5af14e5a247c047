namespace atlas.Models
{
    public partial class tenants
    {
        public int Id { get; set; }
    }
}
