/*
 * A list row that pairs a categorization question with its profile name and its profile and
 * categorization ids.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class CategorizationQuestionListReponseModel
    {
        [Key]
        public int Id { get; set; }
        public string Question { get; set; } = null!;
        /// <summary>
        /// [Description] attaches the label "Profile Name" as metadata to the lower-case name
        /// member.
        /// </summary>
        [Description("Profile Name")]
        public string? name { get; set; }
        public int ProfileId { get; set; }
        public int CategorizationId { get; set; }
    }
}
