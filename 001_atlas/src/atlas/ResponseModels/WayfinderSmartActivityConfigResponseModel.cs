namespace Atlas.ResponseModels
{
    public class WayfinderSmartActivityConfigResponseModel
    {
        public string SelectedFields { get; set; }
    }
}
