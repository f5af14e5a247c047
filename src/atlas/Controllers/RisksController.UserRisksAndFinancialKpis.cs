/*
 * Two non-action helpers read the current user's risks through the RBAC service, without change
 * tracking, and scope them to the user's tenant. One keeps the risks that carry a given custom
 * field value and maps them to view models. The other counts the user's risks created in a given
 * year by status.
 */
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using HtmlAgilityPack;
using LinqKit;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using Microsoft.VisualBasic;
using System.Data;
using System.Net.Mail;
using System.Net.Mime;
using System.Web;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class RisksController : Controller
    {

        [NonAction]
        public async Task<IEnumerable<RiskViewModel>> GetUserRisks(int year, string? strFieldName, string? strValue)
        {
            var risks = _rbacService.FindByUser<risks>(User.Identity.Name);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            risks = risks.AsNoTracking();



            // The join emits one row per matching custom field row, so a risk with two matching
            // rows appears twice.
            var rk = await (from riskss in risks
                                        join cfd in _context.CustomFieldsData on riskss.Id equals cfd.parentId
                                        where cfd.TenantsId == (int?)tenantId && cfd.fieldName == strFieldName && cfd.fieldValue == strValue && cfd.moduleId == 14
                                        orderby riskss.RiskStatement
                                        select riskss).ToListAsync();

            var riskList = rk;
            if (riskList.Count > 0)
            {
                var riskViewModels = _mapper.Map<List<atlas.ViewModels.RiskViewModel>>(riskList);
                return riskViewModels;
            }
            // Returns null rather than an empty list when nothing matches, so callers must check
            // for null.
            return null;
        }
        [NonAction]
        public async Task<object> GetRiskFinancialKPIs(int year)
        {
            var risks = _rbacService.FindByUser<risks>(User.Identity.Name);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            risks = risks.AsNoTracking();

            var queryToList = risks.Where(x => (x.DateCreated.Value.Year == year && x.TenantsId == tenantId)
            )
                .GroupBy(x => new { x.Status })
                .Select(x => new { Status = x.Key.Status, Count = x.Count() }).ToList();

            // Statuses other than "Open" and "Closed" are dropped, and a missing status counts 0,
            // so groups Open=3 and Pending=1 give countOpen 3 and countClosed 0.
            return new { countOpen = queryToList.Where(x => x.Status == "Open").Select(x => x.Count).FirstOrDefault(), countClosed = queryToList.Where(x => x.Status == "Closed").Select(x => x.Count).FirstOrDefault() };
        }
    }
}
