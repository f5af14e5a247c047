namespace atlas.ViewModels
{
    public class WorkflowInstanceViewModel
    {

    }
}
