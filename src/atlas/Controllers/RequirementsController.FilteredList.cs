/*
 * Fetches the requirements the signed-in user is allowed to see, keeps those with a custom-field
 * row whose name and value match the arguments for the user's tenant and module 13, orders them by
 * title and maps them to view models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Atlas.Utilities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Net.Http.Headers;
using Microsoft.EntityFrameworkCore.Query.Internal;
using MediatR;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class RequirementsController : Controller
    {
        /// <summary>
        /// Returns a Filtered Requirement List
        /// </summary>
        /// <returns>Requirement List Filtered By Custom Field</returns>
        [NonAction]
        public async Task<IEnumerable<RequirementViewModel>?> GetFilteredRequirementList(string strFieldName, string strValue)
        {
            var query = _rbacService.FindByUser<Requirement>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The inner join emits one pair per matching custom-field row, so requirements with no
            // matching row drop out.
            var x = query.AsNoTracking().Join(_context.CustomFieldsData,
                                              req => req.Id,
                                              cfd => cfd.parentId,
                                              (req, cfd) => new { req, cfd })
                    .Where(x => x.cfd.TenantsId == tenantId &&
                                x.cfd.fieldName == strFieldName &&
                                x.cfd.fieldValue == strValue &&
                                x.cfd.moduleId == 13);
            // Sorting happens before projecting to the requirement, and the database query runs
            // only here.
            List<Requirement>? lstRequirement = await x.OrderBy(x => x.req.Title).Select(x => x.req).ToListAsync();
            // No match yields null instead of an empty list, so callers must check for null.
            if (lstRequirement.Count > 0)
            {
                var map = _mapper.Map<List<RequirementViewModel>>(lstRequirement);
                return map;
            }
            else
                return null;
        }
    }
}
