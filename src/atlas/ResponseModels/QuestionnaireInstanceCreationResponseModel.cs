namespace Atlas.ResponseModels
{
    public class QuestionnaireInstanceCreationResponseModel
    {
        public List<QuestionnaireInstanceResponseModel> CreatedInstances { get; set; }
        public List<string> EmailFailureMessages { get; set; }
        public string Message { get; set; }
    }
}
