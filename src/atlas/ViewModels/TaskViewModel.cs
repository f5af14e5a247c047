/*
 * Create and view shapes of a task attached to a parent record through parentId and parentModule.
 * The view model adds the assignee and organisation display text and audit fields, and both models
 * map LevelOfEffort to a decimal(18,2) column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace atlas.ViewModels
{
    public class TaskCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public string? OtherIdentifier { get; set; }
        public string? TaskType { get; set; }
        public string? assignedToId { get; set; }
        public string? title { get; set; }
        public string? description { get; set; }
        public string? results { get; set; }
        public DateTime? dueDate { get; set; }
        public DateTime? originalDueDate { get; set; }
        /// <summary>
        /// dateSlide and percentComplete are plain ints set by the caller; nothing in this class
        /// derives them from the dates or the status.
        /// </summary>
        public int dateSlide { get; set; }
        public string? status { get; set; }
        public DateTime? dateClosed { get; set; }
        public int percentComplete { get; set; }
        public string? statusUpdate { get; set; }
        public int? OrgId { get; set; }
        /// <summary>
        /// When this type is mapped by Entity Framework, the column holds up to 18 digits with 2
        /// after the point, so a value such as 1234.56 fits.
        /// </summary>
        [Column(TypeName = "decimal(18,2)")]
        public decimal LevelOfEffort { get; set; }
        public int parentId { get; set; }
        public string? parentModule { get; set; }
        public bool IsPublic { get; set; }
    }

    public class TaskViewModel
    {
        /// <summary>
        /// Key marks Id as the identifying property; the create model has no such attribute.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string UUID { get; set; }
        public string? OtherIdentifier { get; set; }
        public string? TaskType { get; set; }
        /// <summary>
        /// assignedTo is display text for assignedToId and is present only in the view model.
        /// </summary>
        public string? assignedTo { get; set; }
        public string? assignedToId { get; set; }
        public string? title { get; set; }
        public string? description { get; set; }
        public string? results { get; set; }
        public DateTime? dueDate { get; set; }
        public DateTime? originalDueDate { get; set; }
        public int dateSlide { get; set; }
        public string? status { get; set; }
        public DateTime? dateClosed { get; set; }
        public int percentComplete { get; set; }
        public string? statusUpdate { get; set; }
        public string? Org { get; set; }
        public int? OrgId { get; set; }
        [Column(TypeName = "decimal(18,2)")]
        public decimal LevelOfEffort { get; set; }
        public int parentId { get; set; }
        public string? parentModule { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
        public bool IsPublic { get; set; }
    }
}
