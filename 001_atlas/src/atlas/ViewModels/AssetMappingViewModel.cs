using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    /// <summary>
    /// Links an asset to a component. The entity objects travel alongside their ids.
    /// </summary>
    public class AssetMappingViewModel
    {
        /// <summary>
        /// Marks the primary key for Entity Framework Core.
        /// </summary>
        [Key]
        public int Id { get; set; }

        public string? UUID { get; set; }

        /// <summary>
        /// Navigation objects from two model namespaces that differ only in capitalization; their
        /// shape is defined there.
        /// </summary>
        public Atlas.Models.assets? Asset { get; set; }

        public int? AssetId { get; set; }

        public atlas.Models.Components? Component { get; set; }

        public int? ComponentId { get; set; }

        public string? CreatedBy { get; set; }

        public string? CreatedById { get; set; }

        public DateTime? DateCreated { get; set; }

        public string? LastUpdatedBy { get; set; }

        public string? LastUpdatedById { get; set; }

        public DateTime? DateLastUpdated { get; set; }
    }
}
