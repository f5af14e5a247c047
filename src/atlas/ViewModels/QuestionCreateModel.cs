/*
 * Edit shape of a questionnaire question. MapFrom copies a Question entity into a new instance. It
 * clears the response and serializes the static answer options with Newtonsoft, so this model
 * carries the options as a JSON string.
 */
using Atlas.Models;
using atlas.Helpers;
using atlas.Models;

using Newtonsoft.Json;

namespace atlas.ViewModels
{

    public class QuestionCreateModel
    {

        /// <summary>
        /// An instance method that reads only its argument and returns a new object; the instance
        /// it is called on is left unchanged.
        /// </summary>
        public QuestionCreateModel MapFrom(Question question)
        {
            // Response is set to an empty string, not copied. SerializeObject turns a null option
            // list into the text "null", and a list of two options into a two-item JSON array. A
            // null question throws NullReferenceException.
            return new QuestionCreateModel
            {
                Id = question.Id,
                UUID = question.UUID,
                CreatedById = question.CreatedById,
                DateCreated = question.DateCreated,
                LastUpdatedById = question.LastUpdatedById,
                IsPublic = question.IsPublic,
                ParentQuestionnaireId = question.ParentQuestionnaireId,
                QuestionType = question.QuestionType,
                Name = question.Name,
                Label = question.Label,
                Prompt = question.Prompt,
                Response = "",
                DateLastUpdated = question.DateLastUpdated,
                ControlNumber = question.ControlNumber,
                TenantsId = question.TenantsId,
                Section = question.Section,
                SectionIndex = question.SectionIndex,
                StaticAnswerOptions = JsonConvert.SerializeObject(question.StaticAnswerOptions),
                Required = question.Required,
                AskQuestion = question.AskQuestion,
                UploadEnabled = question.UploadEnabled,
                QUID = question.QUID,
                MaxScore = question.MaxScore,
                ResponseScore = question.ResponseScore

            };
        }


        public int Id { get; set; }
        public string UUID { get; set; }
        public bool IsPublic { get; set; }
        public int ParentQuestionnaireId { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string Prompt { get; set; }
        public string Response { get; set; }
        public string ControlNumber { get; set; }
        public QuestionnaireQuestionTypes QuestionType { get; set; }
        public string? StaticAnswerOptions { get; set; }
        public bool Required { get; set; }
        public bool AskQuestion { get; set; }
        public bool UploadEnabled { get; set; }
        public string? QUID { get; set; }
        /// <summary>
        /// Defaults to 1 when not bound; MapFrom overwrites it with the question's section.
        /// </summary>
        public int Section { get; set; } = 1;
        public int SectionIndex { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public int? TenantsId { get; set; }
        public int MaxScore { get; set; }
        public int ResponseScore { get; set; }
        /// <summary>
        /// MapFrom fills neither QIndex nor Controls, so QIndex reads 0 and Controls is null until
        /// assigned.
        /// </summary>
        public int QIndex { get; set; }
        public List<questionControl> Controls { get; set; }
    }
}
