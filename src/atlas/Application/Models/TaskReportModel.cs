using System.ComponentModel.DataAnnotations;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Models
{
    /// <summary>
    /// The task fields the report builder offers; each takes the task's member of the same name.
    /// </summary>
    public class TaskReportModel : IReportResponseModel
    {
        [Display(Name = "Task Id")] public int Id { get; set; }
        [Display(Name = "Title")] public string title { get; set; }
        [Display(Name = "Description")] public string description { get; set; }
        [Display(Name = "Status")] public string status { get; set; }
        [Display(Name = "Task Type")] public string TaskType { get; set; }
        [Display(Name = "Other Identifier")] public string OtherIdentifier { get; set; }
        [Display(Name = "Due Date")] public DateTime? dueDate { get; set; }
        [Display(Name = "Date Closed")] public DateTime? dateClosed { get; set; }
        [Display(Name = "Percent Complete")] public int percentComplete { get; set; }
        [Display(Name = "Level Of Effort")] public decimal LevelOfEffort { get; set; }
        [Display(Name = "Assigned To")] public PersonReportModel assignedTo { get; set; }
        [Display(Name = "Organization")] public OrganizationReportModel Org { get; set; }
    }
}
