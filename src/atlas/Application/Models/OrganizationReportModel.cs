using atlas.Models;

namespace Atlas.Application.Models
{
    /// <summary>
    /// An organization as a report shows one: the id and the name.
    /// </summary>
    public class OrganizationReportModel
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public static OrganizationReportModel MapFrom(Organization organization) => new() { Id = organization.Id, Name = organization.Name };

        /// <summary>The name, as an export's cell shows the organization.</summary>
        public override string ToString() => Name;
    }
}
