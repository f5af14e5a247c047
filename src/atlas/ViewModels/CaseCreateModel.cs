/*
 * Holds the fields supplied to create or update a case, referencing the case worker, facility, org
 * and parent by id only.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels {
    public class CaseCreateModel {

        public int Id { get; set; }

        public bool IsPublic { get; set; }

        public string? UUID { get; set; }

        public string? Title { get; set; }

        public string? CaseNumber { get; set; }

        public string? Description { get; set; }

        public string? CaseWorkerId { get; set; }

        /// <summary>
        /// DateReported is a non-nullable DateTime, so an omitted value becomes DateTime.MinValue,
        /// whereas DateResolved stays null until set.
        /// </summary>
        public DateTime DateReported { get; set; }

        public string? Status { get; set; }

        public DateTime? DateResolved { get; set; }

        public string? Notes { get; set; }

        public string? ReportedBy { get; set; }

        public int? FacilityId { get; set; }

        public int? OrgId { get; set; }

        public int ParentId { get; set; }

        public string? ParentModule { get; set; }
    }
}
