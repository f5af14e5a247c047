namespace atlas.Models
{
    public partial class security_plans
    {
        public int Id { get; set; }
    }
}
