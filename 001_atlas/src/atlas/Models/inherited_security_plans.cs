namespace atlas.Models
{
    public partial class inherited_security_plans
    {
        public int Id { get; set; }
    }
}
