/*
 * Output shape for a date extension: the same fields as DateExtensionCreateModel, plus CreatedBy
 * and LastUpdatedBy display strings beside their ids.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class DateExtensionViewModel
    {
        /// <summary>
        /// [Key] marks Id as the entity key for tools that read data annotations, such as Entity
        /// Framework Core.
        /// </summary>
        [Key]
        public int Id { get; set; }

        public DateTime OriginalDate { get; set; }

        public DateTime RequestedDate { get; set; }

        public string Justification { get; set; }

        public int ParentId { get; set; }

        public string ParentModule { get; set; }

        public string CreatedBy { get; set; }

        public string CreatedById { get; set; }

        public DateTime? DateCreated { get; set; }

        public string LastUpdatedBy { get; set; }

        public string LastUpdatedById { get; set; }

        public bool IsPublic { get; set; }

        public DateTime? DateLastUpdated { get; set; }
    }
}
