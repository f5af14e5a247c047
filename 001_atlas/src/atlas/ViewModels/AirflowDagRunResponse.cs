namespace atlas.ViewModels
{
    public class AirflowDagRunResponse
    {

    }
}
