namespace Atlas.ResponseModels
{
    public class QuestionnaireSectionResponseModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
