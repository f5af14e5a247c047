/*
 * Bundles a GroupsViewModel with a WorkflowTemplateViewModel in one object.
 */
namespace atlas.ViewModels
{
    public class WorkflowTemplateStepsViewModel
    {
        public GroupsViewModel Groups { get; set; }
        public WorkflowTemplateViewModel WorkflowTemplate { get; set; }
    }
}
