/*
 * Holds the fields of a mapping between a capability and a program, along with who created and
 * last updated it and when, as plain settable properties.
 */
using atlas.Models;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class CapabilityMappingCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        /// <summary>
        /// These ids are nullable, so a request body may leave the capability or the program unset.
        /// </summary>
        public int? CapabilityId { get; set; }
        public int? ProgramId { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
