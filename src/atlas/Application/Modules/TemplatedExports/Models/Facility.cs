/*
 * Plain data holder; Id is nullable, so a facility may carry no identifier.
 */
namespace Atlas.Application.Modules.TemplatedExports.Models
{
    public class Facility
    {
        public int? Id { get; set; }
        public string PlaceName { get; set; }
        public string Zipcode { get; set; }
        public string State { get; set; }
    }
}
