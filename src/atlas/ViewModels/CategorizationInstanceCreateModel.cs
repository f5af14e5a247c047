/*
 * Attaches a categorization, by CategorizationId, to a parent record named by ParentId and
 * ParentModule.
 */
namespace atlas.ViewModels {
    public class CategorizationInstanceCreateModel {
        public int Id { get; set; }

        public string? UUID { get; set; }

        public int CategorizationId { get; set; }

        public int ParentId { get; set; }

        public string? ParentModule { get; set; }
    }
}
