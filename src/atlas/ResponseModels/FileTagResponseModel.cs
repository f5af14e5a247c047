/*
 * Holds one file tag: title, tag type, an OscalRequired flag, identity and audit fields.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class FileTagResponseModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string Title { get; set; } = null!;
        public string TagType { get; set; } = null!;
        /// <summary>
        /// OscalRequired is a plain bool, so an unset tag reads as false.
        /// </summary>
        public bool OscalRequired { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
