namespace Atlas.ResponseModels
{
    public class LinkCreateModel
    {
        public int? ExternalId { get; set; }
        public int Id { get; set; }
        public string OtherAttributes { get; set; }
        public int ParentID { get; set; }
        public string ParentModule { get; set; }
        public string PartId { get; set; }
        public string PartType { get; set; }
        public string Title { get; set; }
        public string URL { get; set; }
    }
}
