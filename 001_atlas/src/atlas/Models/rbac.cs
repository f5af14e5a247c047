namespace atlas.Models
{
    public partial class rbac
    {
        public int Id { get; set; }
    }
}
