namespace atlas.Models
{
    public partial class TasksHistories
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int ProjectId { get; set; }
    }
}
