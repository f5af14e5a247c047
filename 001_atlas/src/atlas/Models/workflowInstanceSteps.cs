namespace atlas.Models
{
    public partial class workflowInstanceSteps
    {
        public int Id { get; set; }
    }
}
