using Atlas.Models.Contracts;
using System;
using atlas.Helpers;
using atlas.Models;

namespace Atlas.Models
{
    public partial class Question : IEntity
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public int ParentQuestionnaireId { get; set; }
        public QuestionnaireQuestionTypes QuestionType { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string Prompt { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string ControlNumber { get; set; }
        public int TenantsId { get; set; }
        public int Section { get; set; }
        public int SectionIndex { get; set; }
        public string StaticAnswerOptions { get; set; }
        public bool Required { get; set; }
        public bool AskQuestion { get; set; }
        public bool UploadEnabled { get; set; }
        public string QUID { get; set; }
        public int MaxScore { get; set; }
        public int ResponseScore { get; set; }
        public virtual List<questionControl> Controls { get; set; } = new List<questionControl>();
        public int? QuestionnairesId { get; set; }
        public virtual Questionnaires ParentQuestionnaire { get; set; }
        public bool Active { get; set; }
        public int QIndex { get; set; }
        public string PopulatedReferenceResponses { get; set; }
        DateTime IEntity.DateCreated { get => DateCreated ?? default; set => DateCreated = value; }
    }
}
