/*
 * Presents a stored reference with the same fields as ReferenceCreateModel, plus the creator, the
 * last updater, and the creation and last-update times.
 */
using atlas.Models;
using MediatR;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ReferenceViewModel
    {

        public int Id { get; set; }
        public string UUID { get; set; }
        /// <summary>
        /// The creator and updater fields are nullable, so each may be absent on a stored
        /// reference. DatePublished and the timestamps are nullable as well.
        /// </summary>
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public string IdentificationNumber { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public DateTime? DatePublished { get; set; }
        public string ReferenceType { get; set; }
        public string Link { get; set; }
        public int ParentID { get; set; }
        public string ParentModule { get; set; }
        public DateTime? DateLastUpdated { get; set; }


    }
}
