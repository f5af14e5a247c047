namespace atlas.Models
{
    public partial class TasksHistories
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int ProjectId { get; set; }
        public DateTime StartDate { get; set; }
        public string TaskName { get; set; }
        public int PercentComp { get; set; }
        public DateTime DueDate { get; set; }
        public string PredecessorsTxt { get; set; }
        public string Comments { get; set; }
        public string AssigneesTxt { get; set; }
    }
}
