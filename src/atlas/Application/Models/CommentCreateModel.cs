namespace Atlas.Application.Models
{
    public class CommentCreateModel
    {
        public string Comment { get; set; }
        public int ParentID { get; set; }
        public string ParentModule { get; set; }
        public string PartId { get; set; }
        public string PartType { get; set; }
        public string UserId { get; set; }
    }
}
