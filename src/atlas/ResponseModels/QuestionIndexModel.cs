namespace Atlas.ResponseModels
{
    public class QuestionIndexModel
    {
        public int Id { get; set; }
        public int ParentQuestionnaireId { get; set; }
        public int Section { get; set; }
        public int SectionIndex { get; set; }
    }
}
