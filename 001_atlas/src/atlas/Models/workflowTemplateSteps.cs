namespace atlas.Models
{
    public partial class workflowTemplateSteps
    {
        public int Id { get; set; }
    }
}
