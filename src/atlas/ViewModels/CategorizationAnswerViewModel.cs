/*
 * Same answer as the create model, plus the Question text beside QuestionId; Applicable reads
 * false when unset.
 */
namespace atlas.ViewModels
{
    public class CategorizationAnswerViewModel
    {
        public int Id { get; set; }

        public int InstanceId { get; set; }

        public string? Question { get; set; }

        public int QuestionId { get; set; }

        public bool Applicable { get; set; }
    }
}
