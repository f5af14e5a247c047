/*
 * Bundles a GroupsViewModel with a WorkflowInstanceViewModel in one object.
 */
namespace atlas.ViewModels
{
    public class WorkflowInstanceStepsViewModel
    {
        public GroupsViewModel Groups { get; set; }
        public WorkflowInstanceViewModel WorkflowInstance { get; set; }
    }
}
