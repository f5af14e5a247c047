/*
 * Builds policy lists for query grids and Excel reports, each starting from the policies the
 * current user may see through the RBAC service and narrowed to that user's tenant. The grid path
 * joins policies to custom field rows matching one field name and value, then maps them to view
 * models. The report path picks a status and expiration filter by report name and projects a few
 * columns for export.
 */
using AutoMapper;
using atlas.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public sealed partial class PoliciesController : Controller
    {
        /// <summary>
        /// Returns null rather than an empty list when nothing matches, so callers must check for
        /// null.
        /// </summary>
        private async Task<IEnumerable<PolicyViewModel>?> GetQueryGrid(string strFieldName, string strValue)
        {
            var query = _rbacService.FindByUser<policies>(User.Identity!.Name!);

            var tenantId = await _userSvc.GetUserTenantByUserName(User!.Identity!.Name!);

            // Each policy is kept only if it has a custom field row for this tenant, under module
            // id 11, whose name and value equal the arguments exactly.
            var policyTask = await (from pol in query.AsNoTracking()
                                    join cfd in _context.CustomFieldsData.AsNoTracking() on pol.Id equals cfd.parentId
                                    where cfd.TenantsId == tenantId
                                        && cfd.fieldName == strFieldName
                                        && cfd.fieldValue == strValue
                                        && cfd.moduleId == 11
                                    orderby pol.Title
                                    select pol)
                .ToListAsync(default);

            if (policyTask is not null && policyTask.Count > 0 )
            {
                var policyList = _mapper.Map<List<PolicyViewModel>>(policyTask);
                return policyList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a list of anonymous objects, so callers see only the object type.
        /// </summary>
        private async Task<object> GetForExcelReports(string strReport)
        {
            var query = _rbacService.FindByUser<policies>(User.Identity!.Name!)
                .AsNoTracking();

            var tenantId = await _userSvc.GetUserTenantByUserName(User!.Identity!.Name!); //Apply tenant filter in case admin user is not assigned to a tenant
            query = query
                    .Include(x => x.PolicyOwner)
                    .Include(x => x.Facility)
                    .Include(x => x.Org)
                .AsQueryable();

            query = query.Where(x => x.TenantsId == tenantId);

            // Report names are compared exactly; any other name keeps every tenant policy, with no
            // status filter and no ordering.
            if (strReport == "Expired Policies")
            {
                // Expired means still Active while the expiration date is already before today.
                query = query.Where(t => t.Status == "Active" && t.ExpirationDate < DateTime.Today).OrderBy(t => t.ExpirationDate);
            }
            else if (strReport == "In Progress Policies")
            {
                query = query.Where(t => t.Status == "Pending Approval" || t.Status == "Draft" || t.Status == "Undergoing Review/Comment")
                    .OrderBy(t => t.Status);
            }
            else if (strReport == "Expiring in 90 Days")
            {
                // Both ends are inclusive: a policy expiring today or exactly 90 days from today
                // is listed.
                query = query.Where(t => t.Status == "Active"
                    && t.ExpirationDate >= DateTime.Today
                    && t.ExpirationDate <= DateTime.Today.AddDays(90))
                    .OrderBy(t => t.ExpirationDate);
            }

            var trainings = await query
                    .Select(x => new
                    {
                        x.Id,
                        x.Title,
                        PolicyOwner = x.PolicyOwner.LastName + ", " + x.PolicyOwner.FirstName,
                        x.PolicyNumber,
                        x.Status,
                        x.ExpirationDate
                    })
                .ToListAsync();

            return trainings;
        }
    }
}
