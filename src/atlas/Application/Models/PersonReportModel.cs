using atlas.Models;

namespace Atlas.Application.Models
{
    /// <summary>
    /// A user as a report shows one: the id and the name.
    /// </summary>
    public class PersonReportModel
    {
        public string Id { get; set; }
        public string Name { get; set; }

        public static PersonReportModel MapFrom(atlasUser user) => new()
        {
            Id = user.Id,
            Name = string.IsNullOrEmpty(user.FullName) ? $"{user.FirstName} {user.LastName}".Trim() : user.FullName
        };
    }
}
