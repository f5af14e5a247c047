namespace atlas.Models
{
    public partial class SystemRoles
    {
        public int Id { get; set; }
    }
}
