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
    }
}
