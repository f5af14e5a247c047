/*
 * Holds one question's text tied to a CategorizationId and a ProfileId, with an Archived flag that
 * starts false.
 */
namespace atlas.ViewModels
{
    public class CategorizationQuestionCreateModel
    {
        public int Id { get; set; }

        public string? UUID { get; set; }

        public string? Question { get; set; }

        public int CategorizationId { get; set; }

        public int ProfileId { get; set; }

        public bool Archived { get; set; }
    }
}
