/*
 * Has no members yet, so an instance carries no data at all.
 */
namespace Atlas.ResponseModels
{
    public class ReportBuilderConfigResponseModel
    {

    }
}
