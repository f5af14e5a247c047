namespace Atlas.ResponseModels
{
    public class WayfinderSmartActivityConfigResponseModel
    {
        public List<int> SelectedFields { get; set; } = new();
    }
}
