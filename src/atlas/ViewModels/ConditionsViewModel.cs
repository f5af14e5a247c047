/*
 * Shows one condition: the same content fields as ConditionsCreateModel, including the parent
 * given by ParentID and ParentModule, plus audit fields for creation and last update.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class ConditionsViewModel
    {
        public int Id { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public string? Title { get; set; }
        public string? ConditionType { get; set; }
        public string? Description { get; set; }
        public string? Justification { get; set; }
        public string? Notes { get; set; }
        /// <summary>
        /// ParentID is an int, so it reads 0, not null, when no parent is set.
        /// </summary>
        public int ParentID { get; set; }
        public string? ParentModule { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
