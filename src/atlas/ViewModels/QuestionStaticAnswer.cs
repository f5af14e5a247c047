namespace atlas.ViewModels
{
    /// <summary>
    /// One fixed answer a question offers, with the score it gives.
    /// </summary>
    public class QuestionStaticAnswer
    {
        public string AnswerOption { get; set; }
        public int AnswerScore { get; set; }
    }
}
