/*
 * Extends CciBaseModel with a key, an optional related security_controls object and audit fields.
 */
using Atlas.Application.Models;
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class CciResponseModel : CciBaseModel
    {
        [Key]
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so the related control can be sent inline or left as null.
        /// </summary>
        public security_controls? SecurityControl { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
