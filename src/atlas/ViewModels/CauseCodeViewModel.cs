/*
 * Presents one cause with its code and type and, flattened alongside, the name, code and id of its
 * parent cause, plus audit fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.AspNetCore.Mvc.ModelBinding.Validation;

namespace atlas.ViewModels
{
    public class CauseCodeViewModel
    {
        [Key]
        public int Id { get; set; }

        public string? CauseName { get; set; }

        public string? CauseCode { get; set; }
        public string? CauseType { get; set; }
        public string? ParentCauseName { get; set; }
        public string? ParentCauseCode { get; set; }
        /// <summary>
        /// ParentCauseId is a non-nullable int here, so it has no null state and reads 0 when
        /// unset, unlike ParentCauseId in the Cause models, which can be null.
        /// </summary>
        public int ParentCauseId { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
