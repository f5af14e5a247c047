/*
 * Presents a case for display with the create model's fields, a CaseWorker, Facility and Org
 * string beside each matching id, and created and last-updated names, ids and dates.
 */
using Microsoft.AspNetCore.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels {
    public class CaseViewModel {
        
        public int Id { get; set; }

        public bool IsPublic { get; set; }

        public string? UUID { get; set; }

        public string? Title { get; set; }

        public string? CaseNumber { get; set; }

        public string? Description { get; set; }

        public string? CaseWorker { get; set; }

        public string? CaseWorkerId { get; set; }

        /// <summary>
        /// As in the create model, DateReported cannot be null, so an unset value reads as
        /// DateTime.MinValue rather than as blank.
        /// </summary>
        public DateTime DateReported { get; set; }

        public string? Status { get; set; }

        public DateTime? DateResolved { get; set; }

        public string? Notes { get; set; }

        public string? ReportedBy { get; set; }

        public string? Facility { get; set; }

        public int? FacilityId { get; set; }

        public string? Org { get; set; }

        public int? OrgId { get; set; }

        /// <summary>
        /// ParentId is a non-nullable int that reads 0 when unset.
        /// </summary>
        public int ParentId { get; set; }

        public string? ParentModule { get; set; }

        public string? CreatedBy { get; set; }

        public string? CreatedById { get; set; }

        public DateTime? DateCreated { get; set; }

        public string? LastUpdatedBy { get; set; }

        public string? LastUpdatedById { get; set; }

        public DateTime? DateLastUpdated { get; set; }
    }
}
