/*
 * An empty type; a serialized instance is just an empty object.
 */
namespace Atlas.ResponseModels
{
    public class ReportSubscriptionResponseModel
    {

    }
}
