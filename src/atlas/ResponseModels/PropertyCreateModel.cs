namespace Atlas.ResponseModels
{
    public class PropertyCreateModel
    {
        public int Id { get; set; }
        public string Key { get; set; }
        public string Label { get; set; }
        public string OtherAttributes { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int? SecondaryId { get; set; }
        public string SecondaryModule { get; set; }
        public string Value { get; set; }
    }
}
