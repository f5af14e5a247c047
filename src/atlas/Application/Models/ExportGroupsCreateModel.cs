namespace Atlas.Application.Models
{
    public class ExportGroupsCreateModel
    {
        public string Description { get; set; }
        public string Name { get; set; }
    }
}
