/*
 * Input for a condition attached to a parent record, which ParentID and ParentModule identify
 * together, with its type, description, justification and notes text.
 */
using atlas.Models;

namespace atlas.ViewModels
{
    public class ConditionsCreateModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string? Title { get; set; }
        public string? ConditionType { get; set; }
        public string? Description { get; set; }
        public string? Justification { get; set; }
        public string? Notes { get; set; }
        public int ParentID { get; set; }
        public string? ParentModule { get; set; }
    }
}
