/*
 * Shape of an assigned questionnaire instance. The constructor and property initializers give the
 * strings empty values, the id list an empty list, and turn email sending on. The static MapFrom
 * copies a QuestionnaireInstances entity field by field, and its list overload does the same for
 * each entity.
 */
using atlas.Helpers;
using atlas.Models;

using Newtonsoft.Json;

namespace atlas.ViewModels
{
    public class QuestionnaireInstanceCreateModel
    {
        /// <summary>
        /// Repeats the property initializers; the constructor body runs after them, so the result
        /// is the same. Title, Rules, AccessCode, Grade and EmailInstructions are not set and stay
        /// null.
        /// </summary>
        public QuestionnaireInstanceCreateModel()
        {
            EmailList = string.Empty;
            UUID = string.Empty;
            ParentModule = string.Empty;
            QuestionnaireIds = new List<int>();
            SendEmail = true;
        }
        /// <summary>
        /// Reads the listed fields only. AssignmentType, QuestionnaireIds, SendEmail,
        /// EmailInstructions and PreviousResponseId keep their defaults, which are an empty list
        /// and true for the two initialized ones. A null entity throws NullReferenceException.
        /// </summary>
        public static QuestionnaireInstanceCreateModel MapFrom(QuestionnaireInstances model)
        {
            return new QuestionnaireInstanceCreateModel
            {
                Id = model.Id,
                UUID = model.UUID,
                Title = model.Title,
                Rules = model.Rules,
                ParentQuestionnaireId = model.ParentQuestionnaireId,
                CreatedById = model.CreatedById,
                DateCreated = model.DateCreated,
                LastUpdatedById = model.LastUpdatedById,
                DateLastUpdated = model.DateLastUpdated,
                IsPublic = model.IsPublic,
                DueDate = model.DueDate,
                TenantsId = model.TenantsId,
                JsonData = model.JsonData,
                AssigneeId = model.AssigneeId,
                ReviewerId = model.ReviewerId,
                ActiveStatus = model.ActiveStatus,
                PassingStatus = model.PassingStatus,
                Recurrence = model.Recurrence,
                ParentId = model.ParentId,
                ParentModule = model.ParentModule,
                EmailList = model.EmailList,
                Token = model.Token,
                LoginRequired = model.LoginRequired,
                AccessCode = model.AccessCode,
                Score = model.Score,
                Grade = model.Grade

            };
        }

        /// <summary>
        /// Select keeps the input order. An empty list gives an empty list, and a null list throws
        /// ArgumentNullException from LINQ.
        /// </summary>
        public static List<QuestionnaireInstanceCreateModel> MapFrom(List<QuestionnaireInstances> models)
        {
            return models.Select(MapFrom).ToList();
        }
        public int Id { get; set; }
        public string UUID { get; set; }
        public string? Title { get; set; }
        public string? Rules { get; set; }
        public int ParentQuestionnaireId { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public int TenantsId { get; set; }
        public QuestionnaireInstanceAssignmentType AssignmentType { get; set; } //deprecated, not needed. Just keeping it around for now to not mess up the UI
        public string? JsonData { get; set; }
        public string? AssigneeId { get; set; }
        public string? ReviewerId { get; set; }
        public int ParentId { get; set; } //refers to the control, component, or projectID
        public string ParentModule { get; set; } = string.Empty; //Refers to the module referencing this record.  Will be used to access the access control policy and to find related records.
        /// <summary>
        /// An int copied from the entity by MapFrom; nothing in this class generates it.
        /// </summary>
        public int Token { get; set; }
        public bool ActiveStatus { get; set; }
        /// <summary>
        /// Never null after construction unless a caller assigns null. Consumers split the
        /// addresses on commas.
        /// </summary>
        public string EmailList { get; set; } = string.Empty; //comma separated
        public QuestionnairePassingStatuses PassingStatus { get; set; }
        public string? Recurrence { get; set; }
        /// <summary>
        /// MapFrom never copies this, so a mapped instance holds an empty list here.
        /// </summary>
        public List<int> QuestionnaireIds { get; set; } = new List<int>();
        public bool SendEmail { get; set; } = true;

        public bool LoginRequired { get; set; }

        public string AccessCode { get; set; }

        public int Score { get; set; }

        public string Grade { get; set; }
        public string EmailInstructions { get; set; }
        public int PreviousResponseId { get; set; }
    }
}
