/*
 * A response model class with no members, so it carries no data.
 */
namespace Atlas.ResponseModels
{
    public class ExportBuilderConfigResponseModel
    {

    }
}
