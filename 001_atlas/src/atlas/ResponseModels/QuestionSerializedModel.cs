using atlas.Helpers;
using atlas.Models;
namespace Atlas.ResponseModels
{
    public class QuestionSerializedModel
    {
        public bool AskQuestion { get; set; }
        public string ControlNumber { get; set; }
        public List<questionControl> Controls { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string Feedback { get; set; }
        public int Id { get; set; }
        public QuestionnaireInstanceState InstanceState { get; set; }
        public bool IsPublic { get; set; }
        public string Label { get; set; }
        public string LastUpdatedById { get; set; }
        public int MaxScore { get; set; }
        public string Name { get; set; }
        public int ParentQuestionnaireId { get; set; }
        public string Prompt { get; set; }
        public string QUID { get; set; }
        public QuestionnaireQuestionTypes QuestionType { get; set; }
        public bool Required { get; set; }
        public string Response { get; set; }
        public int ResponseScore { get; set; }
        public string ResponseState { get; set; }
        public int Section { get; set; }
        public int SectionIndex { get; set; }
        public string StaticAnswerOptions { get; set; }
        public int? TenantsId { get; set; }
        public string UUID { get; set; }
        public bool UploadEnabled { get; set; }
    }
}
