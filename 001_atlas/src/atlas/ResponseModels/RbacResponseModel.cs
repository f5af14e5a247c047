/*
 * A response type with no members, so it serializes to an empty object.
 */
namespace Atlas.ResponseModels
{
    public class RbacResponseModel
    {

    }
}
