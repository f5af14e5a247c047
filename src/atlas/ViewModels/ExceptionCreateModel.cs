/*
 * Input fields for an exception record. It holds a title, owner and technical contact ids, risk
 * analysis, mitigations, description and justification text, and a status. It also has optional
 * submission, approval and expiration dates and optional facility and organisation ids.
 */
using System;

namespace atlas.ViewModels
{
    /// <summary>
    /// The data type that is returned for an exception
    /// </summary>
    public class ExceptionCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Title { get; set; }
        public string ExceptionOwnerId { get; set; }
        public string TechnicalPocId { get; set; }
        public string RiskAnalysis { get; set; }
        public string Mitigations { get; set; }
        public string Description { get; set; }
        public string Justification { get; set; }
        /// <summary>
        /// All three dates here are nullable and can be left null.
        /// </summary>
        public DateTime? DateSubmitted { get; set; }
        public string Status { get; set; }
        public DateTime? DateApproved { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public int? FacilityId { get; set; }
        public int? OrgId { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public bool IsPublic { get; set; }
    }
}
