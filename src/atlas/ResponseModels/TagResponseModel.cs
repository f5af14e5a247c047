namespace Atlas.ResponseModels
{
    public class TagResponseModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string TagType { get; set; }
        public string OscalRequired { get; set; }
        public string TagColor { get; set; }
        public string TagTextColor { get; set; }
    }
}
