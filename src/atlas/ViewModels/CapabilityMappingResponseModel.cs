/*
 * Carries a capability-to-program mapping with its audit fields as plain properties.
 */
namespace atlas.ViewModels
{
    public class CapabilityMappingResponseModel
    {
        public int Id { get; set; }
        /// <summary>
        /// These strings have no initializer, so they start as null even though they are declared
        /// without a question mark.
        /// </summary>
        public string UUID { get; set; }
        public int? CapabilityId { get; set; }
        public int? ProgramId { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
