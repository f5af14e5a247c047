using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    /// <summary>
    /// A key, value and label attached to a parent record through ParentModule and ParentId.
    /// </summary>
    public class PropertyViewModel
    {
        public int Id { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        /// <summary>
        /// Determines if the record is public or not.
        /// true - allow all users of the tenant to see this record.
        /// false - only allow the user and admins to see the data.
        /// </summary>
        public bool IsPublic { get; set; }
        public string? Key { get; set; }
        public string? Value { get; set; }
        public string? Label { get; set; }
        /// <summary>
        /// Free text. Its format is set by whoever writes it.
        /// </summary>
        public string? OtherAttributes { get; set; }
        /// <summary>
        /// Read together with ParentModule to find the owning record.
        /// </summary>
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
