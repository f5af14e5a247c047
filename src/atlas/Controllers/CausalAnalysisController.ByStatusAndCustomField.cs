/*
 * Both methods start from the signed-in user's role-filtered CausalAnalysis query and that user's
 * tenant id, then answer summary lookups: per-status counts for one due-date year, and records
 * matched by a custom field value. They are marked NonAction, so they are not routable and are
 * called from other controller code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Security.Claims;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Data;
using Microsoft.Data.SqlClient;
using Atlas.Models;
using atlas.Models;
using AutoMapper;
using Atlas.ServiceContracts;

namespace atlas.Controllers
{
    public partial class CausalAnalysisController : Controller
    {
        [NonAction]
        public async Task<object> GetCausalAnalysisDataByStatus(int year)
        {
            var query = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var rs = query
                .AsNoTracking()
                .Where(x => x.DateDue.Value.Year == year && x.TenantsId == tenantId);

            // Grouping and counting happen in the database, and ToList brings back one row per
            // distinct status.
            var result = rs.GroupBy(x => new
            {
                x.Status
            }).Select(x => new
            {
                status = x.Key.Status,
                count = x.Count()
            }).ToList();

            // Only the two literal statuses are reported; others are ignored, and a status with no
            // rows yields 0 through FirstOrDefault.
            return new
            {
                inProgreeStatus = result.Where(x => x.status == "In Progress").Select(x => x.count).FirstOrDefault(),
                completedStatus = result.Where(x => x.status == "Completed").Select(x => x.count).FirstOrDefault(),
            };
        }

        [NonAction]
        public async Task<IEnumerable<atlas.ViewModels.CausalAnalysisViewModel>> GetCausalAnalysisByCustomFields(string strFieldName, string strValue)
        {
            var query = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var rs = query
                .AsNoTracking();

            // The tenant is checked on the custom field row, not on the record. A record with
            // several matching custom field rows appears once per match.
            var result =await (from ca in rs
                         join cfd in _context.CustomFieldsData on ca.Id equals cfd.parentId
                         where cfd.TenantsId == tenantId
                         && cfd.fieldName == strFieldName && cfd.fieldValue == strValue && cfd.moduleId == 24
                         orderby ca.Title
                         select ca).ToListAsync();

            // No match returns null, not an empty list, so callers must check for null.
            if (result.Count > 0)
            {
                var model = _mapper.Map<List<atlas.ViewModels.CausalAnalysisViewModel>>(result);
                return model;
            }
            else
                return null;
        }
    }
}
