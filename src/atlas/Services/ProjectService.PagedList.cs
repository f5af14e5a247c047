/*
 * Builds one page of the projects the current user may see within that user's tenant, optionally
 * filtered by search text, owner and phase. Each filter is added to a single query. The total is
 * counted before paging. Risks, issues, requirements and milestones for the projects on the page
 * are then fetched in four bulk queries and split up per project in memory. The result is a
 * ListView whose TotalItems counts every match and whose Items holds the page.
 */
using Atlas.Application.Interfaces;
using atlas.Models;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    public partial class ProjectService : IProjectService
    {
        public async Task<dynamic> GetList(string strSearch, int intPage, int pageSize, string strOwner, string strPhase, CancellationToken cancellationToken = default)
        {
            var projects = _rbacService.FindByUser<projects>(_requestContext.UserName);
            var tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);

            // The search text is URL-decoded and lowercased once, so it can be matched against the
            // lowercased fields below.
            strSearch = System.Net.WebUtility.UrlDecode(strSearch).ToLower();

            projects = projects.AsNoTracking().Where(x => x.TenantsId == tenantId).AsQueryable();
            // The literal string "undefined" means the filter was not supplied. Owner and phase
            // use the same rule.
            if (strSearch != "undefined")
            {
                // The title, OtherID and the search term are lowercased, so case does not matter.
                projects = projects.Where(t => t.Title.ToLower().Contains(strSearch) || t.Id.ToString().Contains(strSearch) || t.OtherID.ToLower().Contains(strSearch));
            }
            if (strOwner != "undefined")
            {
                projects = projects.Where(t => t.ProjectManagerId == strOwner);
            }
            if (strPhase != "undefined")
            {
                projects = projects.Where(t => t.Phase == strPhase);
            }

            var listView = new ListView<dynamic>();
            // Counting happens after filtering but before paging, so TotalItems covers all
            // matches, not just this page.
            listView.TotalItems = await projects.CountAsync(cancellationToken);
            var projectList = listView;

            // A page number of zero or less becomes 1. For example, page 3 with pageSize 20 skips
            // 40 rows and takes 20.
            if (intPage <= 0)
            {
                intPage = 1;
            }

            // Ordering by Title gives Skip and Take a defined order to page through.
            var data = await projects.OrderBy(x => x.Title).Skip((intPage - 1) * pageSize).Take(pageSize).ToListAsync(cancellationToken);
            var projIdList = data.Select(x => x.Id).ToList();

            var rbacRisks = _rbacService.FindByUser<risks>(_requestContext.UserName);
            var rbacIssues = _rbacService.FindByUser<issues>(_requestContext.UserName);
            var rbacRequirements = _rbacService.FindByUser<Requirement>(_requestContext.UserName);

            // Related rows are limited to the ids on this page and fetched once, not per project.
            // Risks of every status are kept, while issues leave out Closed, Draft and Cancelled.
            var riskCounts = await rbacRisks.AsNoTracking().Where(x => projIdList.Contains((int)x.ProjectId)).Select(x => new { x.Id, x.Status, x.ProjectId }).ToListAsync();

            var issueCounts = await rbacIssues.AsNoTracking().Where(x => projIdList.Contains((int)x.ProjectId) && x.Status != "Closed" && x.Status != "Draft" && x.Status != "Cancelled").Select(x => new { x.Id, x.Title, x.DueDate, x.Status, x.SeverityLevel, x.ProjectId }).ToListAsync();

            var requirementCounts = await rbacRequirements.AsNoTracking().Where(x => projIdList.Contains(x.ParentId) && x.ParentModule == "projects").Select(x => new { x.ParentId, x.LastAssessmentResult, x.Status }).ToListAsync();

            var milestoneCounts = await _context.Milestones.AsNoTracking().Where(x => projIdList.Contains(x.ParentId) && x.ParentModule == "projects").Select(x => new { x.Id, x.Title, x.MilestoneDate, x.DateCompleted, x.Completed, x.ResponsiblePersonId, x.ParentID }).ToListAsync();


            var listProjects = new List<dynamic>();
            foreach (var project in data)
            {
                IEnumerable<dynamic> reqCounts = null;
                IEnumerable<dynamic> projectRequirements = requirementCounts.Where(x => x.ParentId == project.Id).ToList();
                // reqCounts stays null when a project has no requirements, and is passed to
                // GetScoreCounts that way.
                if (requirementCounts.Any(x => x.ParentId == project.Id))
                {
                    reqCounts = projectRequirements.Select(x => new { x.Status, x.LastAssessmentResult }).ToList();
                }

                var issueCounts1 = issueCounts.Where(x => x.ProjectId == project.Id).ToList();
                var riskCounts1 = riskCounts.Where(x => x.ProjectId == project.Id).ToList();
                IEnumerable<dynamic> milestoneCount = milestoneCounts.Where(x => x.ParentID == project.Id).ToList();

                var statBoard = GetScoreCounts(reqCounts, riskCounts1, issueCounts1);

                // riskCount counts risks that are neither Closed nor Cancelled, and
                // riskCountClosed counts Closed ones. issueCount comes from the issue list that is
                // already filtered.
                var newProject = new
                {
                    project,
                    milestones = milestoneCount,
                    riskCount = riskCounts.Count(x => x.ProjectId == project.Id && x.Status != "Closed" && x.Status != "Cancelled"),
                    riskCountClosed = riskCounts.Count(x => x.ProjectId == project.Id && x.Status == "Closed" && x.Status != "Cancelled"),
                    issueCount = issueCounts.Count(x => x.ProjectId == project.Id),
                    scoreCounts = statBoard,
                };
                listProjects.Add(newProject);
            }
            // projectList is the same object as listView, so the TotalItems set earlier is
            // returned alongside these Items.
            projectList.Items = listProjects;

            return projectList;
        }
    }
}
