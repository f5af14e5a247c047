/*
 * Builds two read-only views of the current user's projects, both scoped to the set the RBAC
 * service exposes for that user and to the user's tenant. GetProjectReports counts projects per
 * month of one year, keyed on the end, start or creation date. GetAllSummaryAsync filters and
 * pages projects, then loads each page project's non-deleted issues and requirements and reduces
 * them to status counts through the two GetQueries overloads. The shorter overload forwards to the
 * longer one and discards its last two results.
 */
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using AutoMapper;
using Atlas.Application.Interfaces;
using LinqKit;
using Microsoft.AspNetCore.Http;
using Atlas.ServiceContracts;
using atlas.Models;
using model = atlas.Models;
using Atlas.Application.Enums;

namespace atlas.Services
{
    public partial class ProjectService : IProjectService
    {
        //Get report
        public async Task<dynamic> GetProjectReports(string dvar, int year)
        {

            IQueryable<atlas.Models.projects> projects = _rbacService.FindByUser<atlas.Models.projects>(_requestContext.UserName).AsNoTracking();
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);

            if (dvar == "EndDate")
            {
                // Projects with no end date are left out by the year test.
                projects = projects.Where(pr => pr.TenantsId == tenantId && pr.EndDate.Value.Year == year);
                var query = projects
                             .GroupBy(pr => new { month = pr.EndDate.Value.Month, year = pr.EndDate.Value.Year })
                             .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });

                return query;
            }
            else if (dvar == "StartDate")
            {
                projects = projects.Where(pr => pr.TenantsId == tenantId && pr.StartDate.Value.Year == year);
                var query = projects
                             .GroupBy(pr => new { month = pr.StartDate.Value.Month, year = pr.StartDate.Value.Year })
                             .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
                return query;
            }
            else
            {
                projects = projects.Where(pr => pr.TenantsId == tenantId && pr.DateCreated.Value.Year == year);
                var query = projects
                             .GroupBy(pr => new { month = pr.DateCreated.Value.Month, year = pr.DateCreated.Value.Year })
                             .Select(d => new { dt = string.Format("{0}/{1}", d.Key.month, d.Key.year), count = d.Count() });
                return query;

            }

        }

        public async Task<ListView<object>> GetAllSummaryAsync(string strSearch, string strOwner, string strPhase, CancellationToken cancellationToken, int intPage, int pageSize)
        {
            try
            {
                // Filters are stacked onto this query and all run in one database query when it is
                // counted or listed.
                var IEProjects = _rbacService.FindByUser<projects>(_requestContext.UserName).AsNoTracking();

                int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
                IEProjects = IEProjects.Where(x => x.TenantsId == tenantId);

                // Only the empty string turns a filter off. The search matches the upper-cased Id
                // and Name run together, so "7Alpha" matches a project with Id 7 named Alpha.
                if (strSearch != "")
                {
                    IEProjects = IEProjects.Where(x => (x.Id + x.Name).Trim().ToUpper().Contains(strSearch.Trim().ToUpper()) &&
                       x.TenantsId == tenantId);
                }

                if (strOwner != "")
                {
                    // strOwner is expected to hold an integer and is compared with the project's
                    // Id.
                    IEProjects = IEProjects.Where(x => x.Id == Convert.ToInt32(strOwner) &&
                        x.TenantsId == tenantId);
                }

                if (strPhase != "")
                {
                    IEProjects = IEProjects.Where(x => x.Phase == strPhase &&
                        x.TenantsId == tenantId);
                }

                ListView<object> objProjects = new ListView<object>();

                // The total is taken before paging, so it counts every matching project, not just
                // this page.
                objProjects.TotalItems = IEProjects.Count();

                // Pages start at 1 and run newest Id first: intPage 3 with pageSize 10 skips 20
                // rows and takes 10.
                List<projects> projects = await IEProjects.OrderByDescending(x => x.Id).Skip((intPage - 1) * pageSize).Take(pageSize).ToListAsync(cancellationToken);

                var IEIssues = _rbacService.FindByUser<issues>(_requestContext.UserName).AsNoTracking();


                var IERequirements = _rbacService.FindByUser<Requirement>(_requestContext.UserName).AsNoTracking();


                List<object> ltProjects = new List<object>();

                if (projects != null)
                {
                    foreach (projects objProject in projects)
                    {
                        // Issues and requirements are loaded separately for each page project,
                        // matching its Id and tenant and leaving out soft-deleted rows.
                        List<issues> issues = await IEIssues.Where(x => x.ProjectId == objProject.Id
                        && x.TenantsId == objProject.TenantsId && x.IsDeleted == false).ToListAsync(cancellationToken);

                        List<Requirement> requirements = await IERequirements.Where(x => x.ProjectId == objProject.Id
                        && x.TenantsId == objProject.TenantsId && x.IsDeleted == false).ToListAsync(cancellationToken);


                        var countDraft = 0;
                        var countNotStarted = 0;
                        var countStarted = 0;
                        var countInQA = 0;
                        var countClosed = 0;

                        // A set ProjectStatusId is used as the status for both requirements and
                        // issues in both calls. Otherwise the fixed enum values are used.
                        if ((objProject.ProjectStatusId != null ? objProject.ProjectStatusId : 0) != 0)
                        {
                            // countDraft counts requirements with the first status,
                            // countNotStarted counts issues with it, and countStarted counts
                            // requirements with any other status.
                            GetQueries(requirements, issues, objProject.ProjectStatusId.ToString(), objProject.ProjectStatusId.ToString(),
                            out countDraft, out countNotStarted, out countStarted, out _);

                            // countInQA counts requirements with the status and countClosed counts
                            // issues with it.
                            GetQueries(requirements, issues, objProject.ProjectStatusId.ToString(), objProject.ProjectStatusId.ToString(),
                            out countInQA, out countClosed);
                        }
                        else
                        {
                            GetQueries(requirements, issues, ((int)RequirementStatus.Draft).ToString(), ((int)IssueStatus.Draft).ToString(),
                            out countDraft, out countNotStarted, out countStarted, out _);

                            GetQueries(requirements, issues, ((int)RequirementStatus.InQA).ToString(), ((int)IssueStatus.Closed).ToString(),
                            out countInQA, out countClosed);
                        }

                        // Each item is an anonymous object, so callers see only these property
                        // names. The full requirement list is also included.
                        ltProjects.Add(new
                        {
                            id = objProject.Id,
                            name = objProject.Name,
                            description = objProject.Description,
                            countRequirements = requirements.Count(),
                            countDraft = countDraft,
                            countNotStarted = countNotStarted,
                            countStarted = countStarted,
                            countQa = countInQA,
                            countClosed = countClosed,
                            requirements = requirements.ToList()
                        });
                    }
                }

                objProjects.Items = ltProjects;

                return objProjects;

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Gives only the two equality counts of the longer overload.
        /// </summary>
        private static void GetQueries(List<Requirement> lstProjectRequirement,
            List<issues> lstProjectIssues,
            string reqStatusVariable1,
            string issueStatusVariable1,
            out int countReqStatusVariable1,
            out int countIssueStatusVariable1)
        {
            GetQueries(lstProjectRequirement, lstProjectIssues, reqStatusVariable1, issueStatusVariable1,
             out countReqStatusVariable1, out countIssueStatusVariable1, out int _, out int _);
        }

        /// <summary>
        /// Each status string is parsed with Convert.ToInt32 and compared with every element. The
        /// second pair of counts is the complement of the first within each list, so for 10
        /// requirements with 4 matching, the requirement counts are 4 and 6.
        /// </summary>
        private static void GetQueries(List<Requirement> lstReq,
             List<issues> lstIssues, string reqStatusVariable1, string issueStatusVariable1, out int countReqStatusVariable1,
             out int countIssueStatusVariable1, out int countReqStatusVariable2, out int countIssueStatusVariable2)
        {

            countReqStatusVariable1 = lstReq.Where(x => x.ReqStatusId == Convert.ToInt32(reqStatusVariable1)).Count();
            countIssueStatusVariable1 = lstIssues.Where(x => x.IssueStatusId == Convert.ToInt32(issueStatusVariable1)).Count();
            countReqStatusVariable2 = lstReq.Where(x => x.ReqStatusId != Convert.ToInt32(reqStatusVariable1)).Count();
            countIssueStatusVariable2 = lstIssues.Where(x => x.IssueStatusId != Convert.ToInt32(issueStatusVariable1)).Count();

           
        }
    }
}
