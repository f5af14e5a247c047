namespace atlas.Models
{
    public partial class rbacActions
    {
        public int Id { get; set; }
    }
}
