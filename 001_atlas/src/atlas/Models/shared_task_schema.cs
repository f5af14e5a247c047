namespace atlas.Models
{
    public partial class shared_task_schema
    {
        public int Id { get; set; }
        public virtual List<tasks> tasks { get; set; } = new List<tasks>();
    }
}
