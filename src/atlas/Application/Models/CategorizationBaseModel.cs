using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Models {
    /// <summary>
    /// CategorizationBaseModel is a Data Transfer Object (DTO) containing categorization properties.
    /// </summary>
    public class CategorizationBaseModel {
        public bool IsPublic { get; set; }
        /// <summary>
        /// Universally Unique Identifier
        /// </summary>
        /// <example>eb5d57e1-12b1-44af-8ba4-88fb23160e71</example>
        public string? UUID { get; set; }

        /// <summary>
        /// The name of the questionnaire
        /// </summary>
        /// <example>Lorem ipsum</example>
        /// The name of the questionnaire, used to identify it.
        public string Name { get; set; }

        /// <summary>
        /// Kept so existing clients that still send the field can be deserialized.
        /// </summary>
        [Obsolete("Archived is no longer valid")]
        public bool Archived { get; set; } = false;
    }

    /// <summary>
    /// CategorizationCreateModel inherits from CategorizationBaseModel and is used for creating new categorization objects 
    /// </summary>
    public class CategorizationCreateModel : CategorizationBaseModel {
    }

    /// <summary>
    /// CategorizationUpdateModel inherits from CategorizationBaseModel and is used for updating categorization objects
    /// </summary>
    public class CategorizationUpdateModel : CategorizationBaseModel {
        /// <summary>
        /// Identifies the questionnaire being updated.
        /// </summary>
        public int Id { get; set; }
    }

    /// <summary>
    /// CategorizationQuestionBaseModel is a Data Transfer Object (DTO) containing categorization questions properties.
    /// </summary>
    public class CategorizationQuestionBaseModel {
        /// <summary>
        /// Universally Unique Identifier
        /// </summary>
        /// <example>eb5d57e1-12b1-44af-8ba4-88fb23160e71</example>
        public string? UUID { get; set; }

        /// <summary>
        /// The question being asked in the questionnaire.
        /// </summary>
        /// <example>xyz</example>
        /// The question text that is asked as per the Categorization Level.
        [Required]
        public string Question { get; set; }

        /// <summary>
        /// Unique internal ID for the Categorization the question refers to.
        /// </summary>
        /// <example>14</example>
        /// Has a one to many relationship with Categorization entity.
        public int CategorizationId { get; set; }

        /// <summary>
        /// Unique internal ID for the Profile the question refers to.
        /// </summary>
        /// <example>14</example>
        /// Has a one to many relationship with Profile entity.
        public int ProfileId { get; set; }

        /// <summary>
        /// Unlike the questionnaire flag, this one is still in use for questions.
        /// </summary>
        public bool Archived { get; set; } = false;
    }

    /// <summary>
    /// CategorizationQuestionCreateModel inherits from CategorizationQuestionBaseModel and is used for creating categorization question objects
    /// </summary>
    public class CategorizationQuestionCreateModel : CategorizationQuestionBaseModel {
    }

    /// <summary>
    /// CategorizationQuestionUpdateModel inherits from CategorizationQuestionBaseModel and is used for updating categorization questions objects
    /// </summary>
    public class CategorizationQuestionUpdateModel : CategorizationQuestionBaseModel {
        [Key]
        public int Id { get; set; }
    }
}
