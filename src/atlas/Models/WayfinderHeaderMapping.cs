using Atlas.Models.Contracts;

namespace Atlas.Models
{
    /// <summary>
    /// Links a wayfinder to the record (module and id) it was created for.
    /// </summary>
    public partial class WayfinderHeaderMapping : IEntity
    {
        public int Id { get; set; }
        public int WayfinderHeaderId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
    }
}
