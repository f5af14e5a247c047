namespace atlas.Models
{
    public partial class system_security_plans
    {
        public int Id { get; set; }
    }
}
