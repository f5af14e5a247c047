using atlas.Models;

namespace Atlas.Application.Models
{
    /// <summary>
    /// A facility as a report shows one: the id and the name.
    /// </summary>
    public class FacilitiesReportModel
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public static FacilitiesReportModel MapFrom(facilities facility) => new() { Id = facility.Id, Name = facility.Name };

        /// <summary>The name, as an export's cell shows the facility.</summary>
        public override string ToString() => Name;
    }
}
