using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    /// <summary>
    /// Display shape of a profile, with its confidentiality, integrity and availability levels.
    /// </summary>
    public class ProfileViewModel
    {
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// These three levels are strings and are required. None of them is a number.
        /// </summary>
        public string Confidentiality { get; set; }
        public string Integrity { get; set; }
        public string Availability { get; set; }
        public string? Category { get; set; }
        /// <summary>
        /// Display name. ProfileOwnerId identifies the owner.
        /// </summary>
        public string? ProfileOwner { get; set; }
        public string? ProfileOwnerId { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        /// <summary>
        /// Determines if the record is public or not.
        /// true - allow all users of the tenant to see this record.
        /// false - only allow the user and admins to see the data.
        /// </summary>
        public bool IsPublic { get; set; }
    }
}
