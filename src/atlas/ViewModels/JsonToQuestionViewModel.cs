/*
 * Flat record of one questionnaire question: its name, label and prompt text, control number,
 * question type, parent questionnaire id, tenant id, and audit ids and dates.
 */
using System;
using atlas.Helpers;

namespace atlas.ViewModels
{
    public class JsonToQuestionViewModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedById { get; set; }
        public bool IsPublic { get; set; }
        public int ParentQuestionnaireId { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string Prompt { get; set; }
        /// <summary>
        /// Nullable, unlike ParentQuestionnaireId, so a question can have no tenant, while a
        /// missing parent reads as 0.
        /// </summary>
        public int? TenantsId { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public string ControlNumber { get; set; }
        public QuestionnaireQuestionTypes QuestionType { get; set; }
    }
}
