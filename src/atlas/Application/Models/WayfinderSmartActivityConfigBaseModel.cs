using Newtonsoft.Json;

namespace Atlas.Application.Models
{
    /// <summary>
    /// A smart activity's rule as clients send it: the module, the filters picking its records and
    /// the ids of the fields (or tags) those records must have.
    /// </summary>
    public class WayfinderSmartActivityConfigBaseModel
    {
        public string ModuleName { get; set; }
        [JsonConverter(typeof(JsonListOrTextConverter<WayfinderSmartActivityConfigFilterModel>))]
        public List<WayfinderSmartActivityConfigFilterModel> FilterFields { get; set; } = new();
        [JsonConverter(typeof(JsonListOrTextConverter<int>))]
        public List<int> SelectedFields { get; set; } = new();
    }
}
