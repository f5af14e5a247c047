namespace atlas.Models
{
    public partial class shared_task_schema
    {
        public int Id { get; set; }
    }
}
