/*
 * Holds two shapes of a questionnaire question. QuestionParseModel adds the answer history,
 * instance and response state, assignees and comments, while QuestionViewModel is a plainer copy
 * of the same question fields. Both store QUID in upper case whenever it is assigned, and both
 * start with an empty list of static answers.
 */
using atlas.Helpers;
using Atlas.Models;
using atlas.Models;
using System;
using System.Collections.Generic;
using Atlas.ResponseModels;

namespace atlas.ViewModels
{
    /// <summary>
    /// Superset of QuestionViewModel: besides the shared fields it carries ResponsePrevious,
    /// InstanceState, ResponseState, Assignees and Comments.
    /// </summary>
    public class QuestionParseModel
    {
        /// <summary>
        /// Backing store for QUID, holding the upper-cased form so reads do not see the mixed case
        /// that was assigned.
        /// </summary>
        private string _quid;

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
        /// Defaults to 1, so a question with no section given reads as section 1.
        /// </summary>
        public int Section { get; set; } = 1;
        public string Response { get; set; }
        public string ResponsePrevious { get; set; }

        public string Feedback { get; set; }

        public int? TenantsId { get; set; }

        public DateTime? DateLastUpdated { get; set; }
        public string ControlNumber { get; set; }

        public QuestionnaireQuestionTypes QuestionType { get; set; }
        public QuestionnaireInstanceState InstanceState { get; set; }
        public string ResponseState { get; set; }

        public bool Required { get; set; }
        public bool AskQuestion { get; set; }
        public bool UploadEnabled { get; set; }

        /// <summary>
        /// The setter upper-cases with the current culture, so "ab-1" is stored as "AB-1". Null
        /// stays null instead of throwing.
        /// </summary>
        public string QUID
        {
            get => _quid;
            set => _quid =  value?.ToUpper();
        }
        public int SectionIndex { get; set; }
        public int MaxScore { get; set; }
        public int ResponseScore { get; set; }
        /// <summary>
        /// Starts as an empty list so callers can add options without a null check. Controls and
        /// Assignees have no initializer and stay null until set.
        /// </summary>
        public List<QuestionStaticAnswer> StaticAnswerOptions {get; set;} = new();
        public List<questionControl> Controls { get; set; }
        public List<QuestionAssigneeResponseModel> Assignees { get; set; }
        public string Comments { get; set; }
    }

    /// <summary>
    /// Same question fields as QuestionParseModel, without the previous response, states, assignees
    /// and comments. QUID and StaticAnswerOptions behave the same way.
    /// </summary>
    public class QuestionViewModel
    {
        private string _quid;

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
        public int Section { get; set; } = 1;
        public string Response { get; set; }
        public string Feedback { get; set; }

        public int? TenantsId { get; set; }

        public DateTime? DateLastUpdated { get; set; }
        public string ControlNumber { get; set; }

        public QuestionnaireQuestionTypes QuestionType { get; set; }

        public bool Required { get; set; }
        public bool AskQuestion { get; set; }
        public bool UploadEnabled { get; set; }

        public string QUID
        {
            get => _quid;
            set => _quid = value?.ToUpper();
        }

        public int SectionIndex { get; set; }
        public int MaxScore { get; set; }
        public int ResponseScore { get; set; }
        public List<QuestionStaticAnswer> StaticAnswerOptions { get; set; } = new();
        public List<questionControl> Controls { get; set; }


    }
}
