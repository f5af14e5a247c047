/*
 * Holds a milestone for display. It keeps each referenced person and predecessor step as a string
 * beside its id, and adds fields recording who created and last updated it.
 */
namespace atlas.ViewModels;

public class MilestoneViewModel
{
    public int Id { get; set; }
    public string CreatedBy { get; set; }
    public string CreatedById { get; set; }
    /// <summary>
    /// This and DateLastUpdated are nullable, so either date may be absent.
    /// </summary>
    public DateTime? DateCreated { get; set; }
    public string LastUpdatedBy { get; set; }
    public string LastUpdatedById { get; set; }
    public bool IsPublic { get; set; }
    public string Title { get; set; }
    public DateTime MilestoneDate { get; set; }
    public string ResponsiblePerson { get; set; }
    public string ResponsiblePersonId { get; set; }
    public string PredecessorStep { get; set; }
    /// <summary>
    /// This is nullable and may be null even when other fields are set.
    /// </summary>
    public int? PredecessorStepId { get; set; }
    public int ParentID { get; set; }
    public string ParentModule { get; set; }
    public DateTime? DateLastUpdated { get; set; }
}
