/*
 * Builds the project list: a raw SQL query reads each project joined to its creator, the rows are
 * mapped into anonymous objects with fixed placeholder counts, tasks and statuses, and the result
 * is wrapped in one ListView page. GetInitials derives the creator's initials, and ProjectListRow
 * receives the query columns by matching their aliases.
 */
using Atlas.Application.Interfaces;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;

namespace atlas.Services
{
    public partial class ProjectService : IProjectService
    {
        public async Task<ListView<object>> GetAllProjects()
        {
            // The inner JOIN leaves out any project whose CreatedBy has no matching User row, and
            // the column aliases must match ProjectListRow property names for the mapping to work.
            var query = @"
            SELECT 
                p.Id as id,
                p.Name as name,
                p.Name as projectName,
                p.CreatedAt as createdDate,
                u.Name as createdByName,
                p.CreatedBy as createdUserId
            FROM Project p
            JOIN [User] u ON u.Id = p.CreatedBy
            ORDER BY p.CreatedAt DESC";

            var projectsRaw = await _context.Database
                .SqlQueryRaw<ProjectListRow>(query)
                .ToListAsync();

            // The last-modified date and user repeat the creation values. Because projects is
            // lazy, Count() and each later read of Items rerun this projection over the loaded
            // list.
            var projects = projectsRaw.Select(p => new
            {
                id = p.id,
                name = p.name,
                projectName = p.projectName,
                fileImportCount = 0,
                fileInboundCount = 0,
                fileOutboundCount = 0,
                task = "No tasks",
                statusType = "No Status",
                completion = 0.0,
                createdDate = p.createdDate,
                createdBy = new
                {
                    name = p.createdByName,
                    initials = GetInitials(p.createdByName)
                },
                lastModifiedDate = p.createdDate,
                lastModifiedBy = new
                {
                    name = p.createdByName,
                    initials = GetInitials(p.createdByName)
                },
                createdByUserId = (Guid?)p.createdUserId,
                statusTypeId = (Guid?)null,
                statusId = (Guid?)null,
                taskId = (Guid?)null
            });

            return new ListView<object>
            {
                PageInfo = new PaginationModel { Page = 1, PageSize = 1000 },
                TotalItems = projects.Count(),
                Items = projects.Cast<object>()
            };
        }

        private static string GetInitials(string? name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return "?";

            var parts = name.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // With two or more words it takes the first letters of the first two, so "alpha beta
            // gamma" gives "AB"; a single word gives its first letter, so "delta" gives "D".
            if (parts.Length >= 2)
                return $"{parts[0][0]}{parts[1][0]}".ToUpper();

            return name[0].ToString().ToUpper();
        }

        private sealed class ProjectListRow
        {
            public Guid id { get; set; }
            public string? name { get; set; }
            public string? projectName { get; set; }
            public DateTime createdDate { get; set; }
            public string? createdByName { get; set; }
            public Guid? createdUserId { get; set; }
        }
    }
}
