namespace Atlas.Application.Models
{
    public class ConMonDeliverableModel
    {
        public string Activity { get; set; }
        public string Controls { get; set; }
        public string Description { get; set; }
        public int? FileId { get; set; }
        public string Frequency { get; set; }
        public int ParentID { get; set; }
        public string ParentModule { get; set; }
        public string Responsibility { get; set; }
        public string Tags { get; set; }
    }
}
