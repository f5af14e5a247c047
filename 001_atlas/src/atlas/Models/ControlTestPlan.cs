namespace atlas.Models
{
    public partial class ControlTestPlan
    {
        public int Id { get; set; }
    }
}
