namespace Atlas.ResponseModels
{
    public class ControlParameterUpdateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string ParameterId { get; set; }
        public string Text { get; set; }
        public string Constraints { get; set; }
        public string Default { get; set; }
        public string DisplayName { get; set; }
    }
}
