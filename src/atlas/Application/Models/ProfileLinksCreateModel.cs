namespace Atlas.Application.Models
{
    public class ProfileLinksCreateModel
    {
        public DateTime? LinkDate { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int? ProfileId { get; set; }
    }
}
