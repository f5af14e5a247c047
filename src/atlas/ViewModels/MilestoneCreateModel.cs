/*
 * Holds the values supplied when creating a milestone. It has only settable properties, with no
 * logic or validation of its own.
 */
namespace atlas.ViewModels;

public class MilestoneCreateModel
{
    public int Id { get; set; }
    public bool IsPublic { get; set; }
    public string Title { get; set; }
    public DateTime MilestoneDate { get; set; }
    public string ResponsiblePersonId { get; set; }
    /// <summary>
    /// This is nullable, so a milestone can be created with no predecessor step.
    /// </summary>
    public int? PredecessorStepId { get; set; }
    public int ParentID { get; set; }
    public string ParentModule { get; set; }
    public bool Completed { get; set; }
    /// <summary>
    /// Set only when the milestone is marked complete.
    /// </summary>
    public DateTime? DateCompleted { get; set; }
    public string Notes { get; set; }
}
