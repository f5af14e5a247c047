/*
 * Pairs a capability's integer Id with its Title, a minimal id-and-label shape.
 */
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class CapabilityIdAndTitleResponse
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
