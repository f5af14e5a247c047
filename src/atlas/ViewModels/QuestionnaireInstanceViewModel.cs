/*
 * Shapes one questionnaire instance for display. MapFrom copies an entity's fields into a new view
 * model, pulls the assignee and reviewer emails from their related records, and parses the stored
 * Sections JSON into a list. The list overload maps a whole collection the same way. Fields that
 * MapFrom does not set keep their defaults, so callers fill them in afterwards.
 */
using Microsoft.AspNetCore.Identity;
using atlas.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Atlas.ResponseModels;


namespace atlas.ViewModels
{
    public class QuestionnaireInstanceViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string Rules { get; set; }
        public int ParentQuestionnaireId { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public string JsonData { get; set; }
        public bool IsPublic { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public int? TenantsId { get; set; }
        public string? AssigneeName { get; set; }
        public string? AssigneeId { get; set; }
        public string? AssigneeEmail { get; set; }
        public string? ReviewerName { get; set; }
        public string? ReviewerId  { get; set; }
        public string? ReviewerEmail  { get; set; }
        public string? Email { get; set; }
        public bool ActiveStatus { get; set; }
        public QuestionnairePassingStatuses PassingStatus { get; set; }
        public string? Recurrence { get; set; }
        public string? Link { get; set; }
        public QuestionnaireInstanceState InstanceState { get; set; }
        public int PercentComplete { get; set; }
        /// <summary>
        /// Filled in MapFrom by deserializing the entity's Sections string as a JSON array of
        /// sections, so a value like [{"Id":1,"Name":"1"}] becomes one section.
        /// </summary>
        public List<QuestionnaireSectionResponseModel> Sections { get; set; }
        public bool LoginRequired { get; set; }
        public string AccessCode { get; set; }
        public int Score { get; set; }
        public string Grade { get; set; }
        public string? AssigneesFlat { get; set; }
        public List<string> Assignees { get; set; }
        public bool EnableQuestionAssignment { get; set; }
        public string? EmailList { get; set; }





        /// <summary>
        /// Builds a fresh object and never reads the instance it is called on, so any instance,
        /// even a blank one, can serve as the mapper. model must not be null, because model.Id is
        /// read before anything else. The ?. steps only matter for the Assignee and Reviewer
        /// navigations, whose emails come out null when those navigations are null. AssigneeName,
        /// ReviewerName, Email, Link, PercentComplete, AssigneesFlat, Assignees,
        /// EnableQuestionAssignment and EmailList are left at null, false or 0.
        /// </summary>
        public QuestionnaireInstanceViewModel MapFrom(Models.QuestionnaireInstances model)
        {
            return new QuestionnaireInstanceViewModel()
            {
                Id = model.Id,
                UUID = model.UUID,
                Title = model.Title,
                Rules = model.Rules,
                ParentQuestionnaireId = model.ParentQuestionnaireId,
                CreatedById = model.CreatedById,
                DateCreated = model.DateCreated,
                LastUpdatedById = model.LastUpdatedById,
                JsonData = model.JsonData,
                IsPublic = model.IsPublic,
                DueDate = model.DueDate,
                DateLastUpdated = model.DateLastUpdated,
                TenantsId = model.TenantsId,
                AssigneeId = model?.AssigneeId,
                AssigneeEmail = model?.Assignee?.Email,
                ReviewerId  = model?.ReviewerId,    
                ReviewerEmail = model?.Reviewer?.Email,
                ActiveStatus = model.ActiveStatus,
                PassingStatus = model.PassingStatus,
                Recurrence = model.Recurrence,
                InstanceState = model.InstanceState,
                Sections = JsonConvert.DeserializeObject<List<QuestionnaireSectionResponseModel>>(model.Sections),
                LoginRequired = model.LoginRequired,
                AccessCode = model.AccessCode,
                Score = model.Score,
                Grade = model.Grade

            };
        }

        /// <summary>
        /// Sends each entity in order through the single-item MapFrom, so the result has the same
        /// count and order. An empty list gives an empty list, and a null list throws.
        /// </summary>
        public List<QuestionnaireInstanceViewModel> MapFrom(List<Models.QuestionnaireInstances> model)
        {
            return model.Select(MapFrom).ToList();
        }





    }
}
