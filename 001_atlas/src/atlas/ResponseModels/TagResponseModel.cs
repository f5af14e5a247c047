/*
 * A tag reduced to its title alone.
 */
namespace Atlas.ResponseModels
{
    public class TagResponseModel
    {
        public string Title { get; set; }
    }
}
