using atlas.Helpers;
using atlas.Models;
using atlas.ViewModels;
using Newtonsoft.Json;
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
        public string Comments { get; set; }

        /// <summary>
        /// The instance's stored shape of its parsed questions (JsonData): the answer options go back to JSON text.
        /// </summary>
        public List<QuestionSerializedModel> MapFrom(List<QuestionParseModel> models)
        {
            return models.Select(model => new QuestionSerializedModel
            {
                AskQuestion = model.AskQuestion,
                ControlNumber = model.ControlNumber,
                Controls = model.Controls,
                CreatedById = model.CreatedById,
                DateCreated = model.DateCreated,
                DateLastUpdated = model.DateLastUpdated,
                Feedback = model.Feedback,
                Id = model.Id,
                InstanceState = model.InstanceState,
                IsPublic = model.IsPublic,
                Label = model.Label,
                LastUpdatedById = model.LastUpdatedById,
                MaxScore = model.MaxScore,
                Name = model.Name,
                ParentQuestionnaireId = model.ParentQuestionnaireId,
                Prompt = model.Prompt,
                QUID = model.QUID,
                QuestionType = model.QuestionType,
                Required = model.Required,
                Response = model.Response,
                ResponseScore = model.ResponseScore,
                ResponseState = model.ResponseState,
                Section = model.Section,
                SectionIndex = model.SectionIndex,
                StaticAnswerOptions = model.StaticAnswerOptions == null ? null : JsonConvert.SerializeObject(model.StaticAnswerOptions),
                TenantsId = model.TenantsId,
                UUID = model.UUID,
                UploadEnabled = model.UploadEnabled,
                Comments = model.Comments
            }).ToList();
        }
    }
}
