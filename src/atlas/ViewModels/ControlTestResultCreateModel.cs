/*
 * Input for the result of one control test within one assessment, linked by ParentTestId and
 * ParentAssessmentId. It holds findings, risk ratings, a recommendation for mitigation and who
 * assessed it.
 */
namespace atlas.ViewModels
{
    public class ControlTestResultCreateModel
    {
        public int Id { get; set; }
        public string? UUID { get; set; }
        public string? Result { get; set; }
        public string? Observations { get; set; }
        public string? Gaps { get; set; }
        public string? Evidence { get; set; }
        public bool bIssue { get; set; }
        public string? OriginalRisk { get; set; }
        public string? IdentifiedRisk { get; set; }
        public string? Likelihood { get; set; }
        public string? Impact { get; set; }
        public string? RecommendationForMitigation { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateAssessed { get; set; }
        public string? AssessedById { get; set; }
        public int ParentTestId { get; set; }
        public int ParentAssessmentId { get; set; }
    }
}
