namespace Atlas.Application.Models
{
    public class AssetResult
    {
        public int? evId { get; set; }
    }
}
