/*
 * Output shape for an event tied to a parent id and module. It carries a type, an optional date,
 * title and description, and creating and updating users with nullable timestamps.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;

#endregion

namespace atlas.ViewModels
{
    public class EventViewModel
    {
        /// <summary>
        /// [Key] marks Id as the entity key for tools that read data annotations, such as Entity
        /// Framework Core.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string EventType { get; set; }
        public DateTime? EventDate { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public string CreatedBy { get; set; }
        public string CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string LastUpdatedBy { get; set; }
        public string LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
