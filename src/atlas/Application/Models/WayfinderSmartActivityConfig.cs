using Atlas.Models.Contracts;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The rule a smart activity is checked against, stored one to one with its activity: the
    /// module whose records it looks at, the filters (JSON list of field/value pairs) that pick the
    /// records, and the selected field or tag ids (JSON list) they must have filled or attached.
    /// </summary>
    public class WayfinderSmartActivityConfig : IEntity
    {
        public int Id { get; set; }
        public int ParentActivityId { get; set; }
        public string FilterFields { get; set; }
        public string ModuleName { get; set; }
        public string SelectedFields { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public int TenantsId { get; set; }
        public bool IsPublic { get; set; }
    }
}
