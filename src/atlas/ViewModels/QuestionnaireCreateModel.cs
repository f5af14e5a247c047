/*
 * Input shape for a questionnaire. Title and OwnerId are Required for model validation; it also
 * holds optional text, the sections as a string, the questions, and the setting flags.
 */
using Atlas.Models;
using atlas.Models;

using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class QuestionnaireCreateModel
    {

        public int Id { get; set; }
        public string UUID { get; set; }
        [Required]
        public string Title { get; set; }
        [Required]
        public string OwnerId { get; set; }
        public string? Description { get; set; }
        public string? Instructions { get; set; }
        public string? Rules { get; set; }
        /// <summary>
        /// Starts as an empty list, so questions can be added without a null check.
        /// </summary>
        public List<Question> Questions { get; set; } = new List<Question>();
        public string? Sections { get; set; }
        public bool Active { get; set; }
        public bool IsPublic { get; set; }
        public bool LoginRequired { get; set; }
        public bool AllowPublicUrl { get; set; }
        public bool EnableScoring { get; set; }
    }
}
