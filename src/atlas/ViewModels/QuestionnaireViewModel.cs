/*
 * Display shape of a questionnaire. MapFrom copies a Questionnaires entity into a new object and
 * parses its Sections JSON text into a typed list. When that text is null, it first writes a
 * one-section default onto the entity. Owner, CreatedBy, LastUpdatedBy, Questions and IsScheduled
 * are not filled by it.
 */
using Atlas.Models;
using atlas.Helpers;
using atlas.Models;

using Newtonsoft.Json;
using Atlas.ResponseModels;

using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    /// <summary>
    /// Display shape of a questionnaire. Sections is a list of sections (Id, Name).
    /// </summary>
    public class QuestionnaireViewModel
    {
        /// <summary>
        /// Changes its argument: when Sections is null, the default JSON is assigned to
        /// model.Sections itself, so the caller's entity holds that text afterwards.
        /// </summary>
        public QuestionnaireViewModel MapFrom(Questionnaires model)
        {
            // Only null triggers the default; an empty or whitespace string goes to the
            // deserializer as it is.
            if (model.Sections == null)
            {
                // Default is one section, as the controllers create it.
                model.Sections = "[{ \"Id\": 1, \"Name\": \"1\" }]";
            }
            // Sections must hold a JSON array of sections. Text in any other shape makes
            // deserialization throw.
            var sections = JsonConvert.DeserializeObject<List<QuestionnaireSectionResponseModel>>(model.Sections);

            // Example: with Sections null, the result holds one section with Id 1 and Name "1".
            // With text listing two sections, it holds two, in the order of the text.
            return new QuestionnaireViewModel
            {
                Id = model.Id,
                UUID = model.UUID,
                Title = model.Title,
                OwnerId = model.OwnerId,
                Description = model.Description,
                Instructions = model.Instructions,
                Rules = model.Rules,
                Active = model.Active,
                CreatedById = model.CreatedById,
                DateCreated = model.DateCreated,
                LastUpdatedById = model.LastUpdatedById,
                DateLastUpdated = model.DateLastUpdated,
                IsPublic = model.IsPublic,
                Sections = sections,
                LoginRequired = model.LoginRequired,
                AllowPublicUrl = model.AllowPublicUrl,
                EnableScoring = model.EnableScoring,
                ProfilesId = model.ProfilesId,
                EnableQuestionAssignment = model.EnableQuestionAssignment
            };
        }

        public int Id { get; set; }
        public string UUID { get; set; }
        [Required]
        public string Title { get; set; }
        public string? Owner { get; set; }
        [Required]
        public string OwnerId { get; set; }
        public string? Description { get; set; }
        public string? Instructions { get; set; }
        public string? Rules { get; set; }
        public List<Question>? Questions { get; set; }
        /// <summary>
        /// Starts as an empty list, but MapFrom replaces it with whatever the deserializer returns.
        /// </summary>
        public List<QuestionnaireSectionResponseModel>? Sections { get; set; } = new List<QuestionnaireSectionResponseModel>();
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
        /// <summary>
        /// MapFrom does not set it, so mapped objects read false.
        /// </summary>
        public bool IsScheduled { get; set; }

        public bool LoginRequired { get; set; }

        public bool AllowPublicUrl { get; set; }

        public bool EnableScoring { get; set; }
        /// <summary>
        /// Nullable, so a questionnaire may carry no profile id.
        /// </summary>
        public int? ProfilesId { get; set; }
        public bool EnableQuestionAssignment { get; set; }
    }
}
