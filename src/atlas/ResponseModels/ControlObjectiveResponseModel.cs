/*
 * Adds a [Key] Id and audit fields to the members inherited from ControlObjectiveBaseModel, and
 * declares no other members of its own.
 */
using Atlas.Application.Models;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class ControlObjectiveResponseModel : ControlObjectiveBaseModel
    {
        [Key]
        public int Id { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
