namespace Atlas.Application.Models
{
    public class ExportGroupSeedModel
    {
        public string Name { get; set; }
        public int? RenlaRenId { get; set; }
    }
}
