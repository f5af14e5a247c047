namespace atlas.Models
{
    public partial class workflowTemplate
    {
        public int Id { get; set; }
    }
}
