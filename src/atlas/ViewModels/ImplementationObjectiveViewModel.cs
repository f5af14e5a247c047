/*
 * Output shape for an implementation objective: the fields of ImplementationObjectiveCreateModel
 * plus creating and updating users as name and id, with nullable timestamps.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;

#endregion

namespace atlas.ViewModels
{
    public class ImplementationObjectiveViewModel
    {
        /// <summary>
        /// [Key] marks Id as the entity key for tools that read data annotations, such as Entity
        /// Framework Core.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string Notes { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Non-nullable, so an objective with no recorded assessment reads as default(DateTime)
        /// rather than null.
        /// </summary>
        public DateTime DateLastAssessed { get; set; }
        public int? OptionId { get; set; }
        public int ImplementationId { get; set; }

        public int? SecurityControlId { get; set; }

        public int? ObjectiveId { get; set; }

        public string Statement { get; set; }

        public string CloudResponsibility { get; set; }

        public string CustomerResponsibility { get; set; }

        /// <summary>
        /// A plain bool, so it defaults to false when not set.
        /// </summary>
        public bool Inherited { get; set; }

        public int? ParentObjectiveId { get; set; }

        public int? AuthorizationId { get; set; }

        public string Responsibility { get; set; }

        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
