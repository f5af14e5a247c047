/*
 * Declares an empty class body, so instances carry no values.
 */
namespace Atlas.Application.Models
{
    public class ExternalMappingImpactModel
    {

    }
}
