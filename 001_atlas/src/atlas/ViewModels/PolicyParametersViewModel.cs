namespace atlas.ViewModels
{
    public class PolicyParametersViewModel
    {

    }
}
