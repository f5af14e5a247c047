namespace Atlas.ResponseModels
{
    public class ControlParameterServiceResult
    {
        public List<int> CreatedIds { get; set; }
        public string ErrorMessage { get; set; }
        public List<object> FailedUpdates { get; set; } = new();
        public bool Success { get; set; }
    }
}
