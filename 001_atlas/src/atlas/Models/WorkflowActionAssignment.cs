namespace atlas.Models
{
    public partial class WorkflowActionAssignment
    {
        public int Id { get; set; }
    }
}
