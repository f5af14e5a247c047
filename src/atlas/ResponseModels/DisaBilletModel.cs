namespace Atlas.ResponseModels
{
    public class DisaBilletModel
    {

    }
}
