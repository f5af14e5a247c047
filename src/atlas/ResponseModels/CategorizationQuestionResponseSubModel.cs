/*
 * A slimmer question view that carries the profile as a string instead of ProfileId, with only the
 * creation audit fields.
 */
using System.Xml.Serialization;

namespace Atlas.ResponseModels
{
    public class CategorizationQuestionResponseSubModel
    {
        public int Id { get; set; }
        public string Question { get; set; } = null!;
        public string Profile { get; set; } = null!;
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
    }
}
