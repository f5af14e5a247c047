/*
 * Output shape for a facility: name, description, postal address, status, coordinates, an optional
 * parent facility id, and audit users with nullable timestamps.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;

#endregion

namespace atlas.ViewModels
{
    public class FacilityViewModel
    {
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Latitude and Longitude are non-nullable decimals, so a facility without coordinates
        /// reads as 0, 0.
        /// </summary>
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        /// <summary>
        /// Nullable; null leaves the facility with no parent facility.
        /// </summary>
        public int? ParentFacilityId { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
