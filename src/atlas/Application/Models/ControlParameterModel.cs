/*
 * Describes a control parameter together with its owning security control, its audit users and its
 * tenant, each carried both as an id and as a navigation object.
 */
namespace Atlas.Application.Models
{
    public class ControlParameterModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public string? Text { get; set; }
        public string? DataType { get; set; }
        public string? ParameterId { get; set; }
        public string? OtherId { get; set; }
        public string? Default { get; set; }
        public string? DisplayName { get; set; }
        public string? Guidance { get; set; }
        public string? Constraints { get; set; }
        public int SecurityControlId { get; set; }

        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }

        public string? LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DateLastUpdated { get; set; }

        public int? TenantsId { get; set; }

        /// <summary>
        /// Each navigation object starts as a new empty instance, so it is never null on a freshly
        /// built model even when only the matching id is set; an object and its id are not kept in
        /// step.
        /// </summary>
        public atlas.Models.security_controls SecurityControl { get; set; } = new atlas.Models.security_controls();
        public atlas.Models.atlasUser CreatedBy { get; set; } = new atlas.Models.atlasUser();
        public atlas.Models.atlasUser LastUpdatedBy { get; set; } = new atlas.Models.atlasUser();
        public atlas.Models.tenants Tenants { get; set; } = new atlas.Models.tenants();
    }
}
