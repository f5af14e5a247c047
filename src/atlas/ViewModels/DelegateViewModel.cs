/*
 * Output shape pairing a RenlaRenUser with a DelegateUser, each as a display string and an id. It
 * also carries audit users, nullable timestamps and a public flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class DelegateViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string RenlaRenUser { get; set; }
        public string RenlaRenUserId { get; set; }
        public string DelegateUser { get; set; }
        public string DelegateUserId { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// [Required] makes data-annotation validation reject a null or empty CreatedById, so it
        /// must be filled before validating; no other field in this type is required.
        /// </summary>
        [Required]
        public string CreatedById { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
