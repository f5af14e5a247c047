namespace atlas.Models
{
    public partial class atlas_thresholds_roles_users
    {
        public int Id { get; set; }
    }
}
