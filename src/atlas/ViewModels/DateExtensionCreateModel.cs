/*
 * Input fields for a date extension: the original and requested dates, a justification, a parent
 * id and module, and audit ids with nullable timestamps.
 */
using System;

namespace atlas.ViewModels
{
    public class DateExtensionCreateModel
    {
        public int Id { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so unset ones hold default(DateTime) rather than null.
        /// </summary>
        public DateTime OriginalDate { get; set; }

        public DateTime RequestedDate { get; set; }

        public string Justification { get; set; }

        public int ParentId { get; set; }

        public string ParentModule { get; set; }

        public string CreatedById { get; set; }

        public DateTime? DateCreated { get; set; }

        public string LastUpdatedById { get; set; }

        public bool IsPublic { get; set; }

        public DateTime? DateLastUpdated { get; set; }
    }
}
