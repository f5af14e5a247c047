namespace atlas.Models
{
    public partial class workflowInstance
    {
        public int Id { get; set; }
    }
}
