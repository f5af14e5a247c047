namespace atlas.Models
{
    public partial class RbacGroups
    {
        public int Id { get; set; }
    }
}
