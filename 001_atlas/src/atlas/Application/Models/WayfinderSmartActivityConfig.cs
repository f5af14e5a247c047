namespace Atlas.Application.Models
{
    public class WayfinderSmartActivityConfig
    {
        public string FilterFields { get; set; }
        public string ModuleName { get; set; }
        public string SelectedFields { get; set; }
    }
}
