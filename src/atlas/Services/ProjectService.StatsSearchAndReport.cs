/*
 * Reports project statistics, custom-field searches and a payment listing for the current user.
 * Each method starts from the projects the RBAC service returns for the request's user name, looks
 * up that user's tenant, and runs a no-tracking EF Core query filtered to it. GetProjectsWithStats
 * counts projects by phase for one year; SearchProjectsByField matches projects through their
 * custom field rows; AddProjectsToReport joins projects with extension, service and payment
 * milestone rows into a flat list ordered by service category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class ProjectService : IProjectService
    {
        /// <summary>
        /// Returns an anonymous object with plan and actual counts for projects whose end date
        /// falls in the given year.
        /// </summary>
        public async Task<object> GetProjectsWithStats(int year)
        {
            var projects = _rbacService.FindByUser<projects>(_requestContext.UserName);
            var tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            // Grouping by Phase yields one row per phase with its project count; the list is then
            // read twice in memory.
            var results = projects.AsNoTracking().Where(x => x.EndDate.Value.Year == year && x.TenantsId == tenantId)
            .GroupBy(x => new { Status = x.Phase })
                .Select(x => new { x.Key.Status, Count = x.Count() })
                .ToList();
            // Plan sums every phase except Complete and Cancelled, and actual is the Complete
            // count or 0 if none. Example: Design 3, Build 2, Complete 4, Cancelled 1 gives plan
            // 5, actual 4.
            var plan = new
            {
                plan = results.Where(x => x.Status != "Complete" && x.Status != "Cancelled").Select(x => x.Count).Sum(),
                actual = results.Where(x => x.Status == "Complete").Select(x => x.Count).FirstOrDefault()
            };
            return plan;
        }
        public async Task<IEnumerable<ProjectViewModel>> SearchProjectsByField(string strFieldName, string strValue, CancellationToken cancellationToken)
        {
            var projects = _rbacService.FindByUser<projects>(_requestContext.UserName);
            var tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            // A project with several matching custom field rows appears once per row. Only rows
            // with moduleId 12 and the user's tenant are matched, and results are ordered by
            // title.
            List<projects> dbEntryQ = await projects.AsNoTracking().Join(_context.CustomFieldsData,
                 proj => proj.Id,
                 cfd => cfd.parentId,
                 (proj, cfd) =>
                 new
                 {
                     proj,
                     cfd
                 }).Where(h => h.cfd.fieldName == strFieldName &&
                 h.cfd.fieldValue == strValue &&
                 h.cfd.moduleId == 12 &&
                 h.cfd.TenantsId == tenantId).
                 OrderBy(h => h.proj.Title).Select(h => h.proj).ToListAsync(cancellationToken);

            var projlist = new List<projects>();

            // With no matches the caller receives null, not an empty sequence.
            if (dbEntryQ.Count > 0)
            {
                projlist = dbEntryQ;
                return _mapper.Map<List<ProjectViewModel>>(projlist);
            }
            else
            {
                return null;
            }
        }
        public async Task<object> AddProjectsToReport(string strReport, CancellationToken cancellationToken)
        {
            var projects = _rbacService.FindByUser<projects>(_requestContext.UserName);
            var tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            // The inner joins drop any project lacking an extension, service or payment milestone
            // row, and each combination of matching rows produces its own output row.
            var paymentMilestones = await projects.AsNoTracking().Join(_context.ProjectExtensions,
                proj => proj.Id,
                mil => mil.projectId,
                (proj, mil) =>
                new
                {
                    proj,
                    mil
                }).Join(_context.ProjectServices,
                hqjoin => hqjoin.proj.Id,
                svc => svc.ProjectId,
                (hqjoin, svc) =>
                new
                {
                    hqg = hqjoin,
                    svc
                })
              .Join(_context.PaymentMilestones,
               hqGj => hqGj.hqg.proj.Id,
               pymt => projects.AsNoTracking().Where(p => p.Id == ((int?)pymt.ContractId)
                                                     && pymt.TenantsId == tenantId).FirstOrDefault().Id,
               (hqGj, pymt) =>
               new
               {
                   hqGj,
                   pymt
               })
              .Select(h => new
              {
                  h.hqGj.hqg.proj.Id,
                  h.hqGj.hqg.proj.ProjectType,
                  h.hqGj.hqg.proj.Title,
                  h.hqGj.hqg.mil.ProjectNo,
                  h.hqGj.hqg.mil.ServiceCategory,
                  h.pymt.PaymentDate,
                  h.pymt.Amount,
              })
               .OrderBy(p => p.ServiceCategory).ToListAsync(cancellationToken);
            return paymentMilestones;
        }
    }
}
