/*
 * Stores one questionnaire instance as an entity, with its assignment, review, scoring, access and
 * scheduling fields and links to users and questionnaires. Two members adapt the class to its
 * interfaces: State is an unmapped alias of InstanceState, and the explicit IEntity.DateCreated
 * presents the nullable stored date as a non-nullable one.
 */
using Atlas.Entities.EntityContracts;
using Atlas.Models;
using Atlas.Models.Contracts;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using atlas.Helpers;

namespace atlas.Models
{
    public partial class QuestionnaireInstances : EntityBase, IEntity, IAccessPermissions, IEmitEvent
    {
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
        public int TenantsId { get; set; }
        public string AssigneeId { get; set; }
        public string ReviewerId { get; set; }
        /// <summary>
        /// An instance is active, and has the one section a new questionnaire starts with, unless its
        /// creator sets otherwise (the lists of a questionnaire's instances take only active ones and
        /// read the sections; the create routes set neither).
        /// </summary>
        public bool ActiveStatus { get; set; } = true;
        public QuestionnairePassingStatuses PassingStatus { get; set; }
        public string Recurrence { get; set; }
        public QuestionnaireInstanceState InstanceState { get; set; }
        /// <summary>
        /// The default is JSON text for one section, Id 1 and Name "1". It is a plain string, so
        /// nothing here checks that a new value parses.
        /// </summary>
        public string Sections { get; set; } = "[{ \"Id\": 1, \"Name\": \"1\" }]";
        public bool LoginRequired { get; set; }
        public string AccessCode { get; set; }
        public int Score { get; set; }
        public string Grade { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string EmailList { get; set; }
        public int Token { get; set; }
        /// <summary>
        /// Both collection navigations start as empty lists, so a new instance can be added to
        /// without a null check.
        /// </summary>
        public virtual List<QuestionnaireInstanceAssignee> Assignees { get; set; } = new List<QuestionnaireInstanceAssignee>();
        public virtual atlasUser Reviewer { get; set; }
        public virtual Questionnaires ParentQuestionnaire { get; set; }
        public string UserAccessType { get; set; }
        /// <summary>
        /// Nullable, unlike the int ParentQuestionnaireId, so an instance may have no value here.
        /// </summary>
        public int? QuestionnairesId { get; set; }
        public int UserAccessGroupId { get; set; }
        public string BindAnswersToInstance { get; set; }
        public virtual Questionnaires Questionnaire { get; set; }
        public string EmailInstructions { get; set; }
        public int PreviousResponseId { get; set; }
        public bool EnableQuestionAssignment { get; set; }
        public virtual atlasUser Assignee { get; set; }
        public virtual List<QuestionAssignee> QuestionAssignees { get; set; } = new List<QuestionAssignee>();
        public virtual atlasUser CreatedBy { get; set; }
        /// <summary>
        /// No column is mapped, and both JSON serializers skip it, so the state is stored and
        /// serialized once, through InstanceState.
        /// </summary>
        [NotMapped]
        [Newtonsoft.Json.JsonIgnore]
        [System.Text.Json.Serialization.JsonIgnore]
        public QuestionnaireInstanceState State { get => InstanceState; set => InstanceState = value; }
        /// <summary>
        /// IEntity needs a non-nullable date, so a null DateCreated reads as DateTime.MinValue, and
        /// setting it always stores a value.
        /// </summary>
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
