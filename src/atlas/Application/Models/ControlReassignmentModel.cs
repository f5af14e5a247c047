/*
 * Names a parent record, a current and a new owner id, and an optional list of implementation ids.
 */
namespace Atlas.Application.Models {
    public class ControlReassignmentModel {
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
        public string? CurrentOwnerId { get; set; }
        public string? NewOwnerId { get; set; }
        public List<int>? ImplementationIds { get; set; }
    }
}
