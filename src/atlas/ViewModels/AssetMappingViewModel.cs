/*
 * Links one asset to one component, holding both the ids and the nested objects plus audit fields.
 */
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class AssetMappingViewModel
    {
        [Key]
        public int Id { get; set; }

        public string? UUID { get; set; }

        /// <summary>
        /// The linked asset and component in their response shapes.
        /// </summary>
        public Atlas.ResponseModels.AssetResponseModel? Asset { get; set; }

        /// <summary>
        /// Each nested object and its id are separate properties, so one can be filled while the
        /// other is null; the Atlas namespace of the asset type differs from atlas only in case,
        /// which C# treats as distinct.
        /// </summary>
        public int? AssetId { get; set; }

        public ComponentViewModel? Component { get; set; }

        public int? ComponentId { get; set; }

        public string? CreatedBy { get; set; }

        public string? CreatedById { get; set; }

        public DateTime? DateCreated { get; set; }

        public string? LastUpdatedBy { get; set; }

        public string? LastUpdatedById { get; set; }

        public DateTime? DateLastUpdated { get; set; }
    }
}
