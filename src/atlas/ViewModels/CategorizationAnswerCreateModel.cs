/*
 * Holds a yes-or-no Applicable answer for one QuestionId within one InstanceId.
 */
namespace atlas.ViewModels
{
    public class CategorizationAnswerCreateModel
    {
        public int Id { get; set; }

        public int InstanceId { get; set; }

        public int QuestionId { get; set; }

        public bool Applicable { get; set; }
    }
}
