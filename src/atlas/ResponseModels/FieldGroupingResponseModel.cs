/*
 * Pairs a group Name with an integer Count, 0 when unset.
 */
namespace Atlas.ResponseModels
{
    public class FieldGroupingResponseModel
    {
        public string Name { get; set; }
        public int Count { get; set; }
 
    }
}
