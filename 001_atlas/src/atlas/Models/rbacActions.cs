namespace atlas.Models
{
    public partial class rbacActions
    {
        public int Id { get; set; }
        public string policy_ordinal { get; set; }
        public string action { get; set; }
    }
}
