namespace atlas.Models
{
    public partial class TenantColorTheme
    {
        public int Id { get; set; }
    }
}
