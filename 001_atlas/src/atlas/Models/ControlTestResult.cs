namespace atlas.Models
{
    public partial class ControlTestResult
    {
        public int Id { get; set; }
    }
}
