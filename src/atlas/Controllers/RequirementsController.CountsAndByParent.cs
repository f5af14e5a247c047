/*
 * Counts and lists requirement records that belong to one parent item in one module. Both methods
 * start from the set the RBAC service returns for the current user's name and keep only rows in
 * that user's tenant. Queries run without change tracking. The count applies the search model's
 * filters before loading rows, while the list returns title, ID and status sorted by title.
 */
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement.Mvc;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using SearchModel = Atlas.ResponseModels.SearchModel;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using System.Security.Claims;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Http.HttpResults;
using System.Dynamic;

namespace atlas.Controllers
{
    public partial class RequirementsController : Controller
    {
        /// <summary>
        /// NonAction stops MVC from routing this public method as an endpoint, so it can only be
        /// called from code.
        /// </summary>
        [NonAction]
        public async Task<int> GetAllReqCount(SearchModel s)
        {
            var requirements = _rbacService.FindByUser<atlas.Models.Requirement>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var fields = requirements
                 .AsNoTracking()
                 .Where(x =>
                      (x.TenantsId == tenantId &&
                      x.ParentId == s.ParentID && x.ParentModule == s.Module))
                 .Select(x => new
                 {
                     Id = x.Id,
                     ParentId = x.ParentId,
                     ParentModule = x.ParentModule,
                 })
                 .AsQueryable();
            // The first Where already requires exact ParentID and Module matches, so a ParentID of
            // 0 or an empty Module still narrows the rows to those values rather than widening the
            // search.
            if (s.ParentID != 0)
            {
                fields = fields.Where(t => t.ParentId == s.ParentID);

            }
            if (!String.IsNullOrEmpty(s.Module))
            {
                fields = fields.Where(t => t.ParentModule == s.Module);
            }

            // FilterQuery adds the remaining criteria from the search model before the rows are
            // loaded.
            fields = fields.FilterQuery(s);
            var fieldsResult = await fields.ToListAsync();
            var list = new List<object>();
            foreach (var item in fieldsResult)
            {
                var obj = new
                {
                    ID = item.Id,
                };

                list.Add(obj);

            }

            // The result is the number of loaded rows, since the list gets one entry per row.
            return list.Count;
        }

        [NonAction]
        public async Task<IEnumerable<object>> GetReqByParentId(int intParentId, string strModule)
        {
            var requirements = _rbacService.FindByUser<atlas.Models.Requirement>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The ordering is applied before ToListAsync, so rows come back already sorted by
            // title.
            var fields = await requirements
                 .AsNoTracking()
                 .Where(e => e.ParentId == intParentId && e.ParentModule == strModule && e.TenantsId == tenantId)
                 .Select(e => new
                 {
                     e.Title,
                     ID = e.Id,
                     e.Status,
                 })
                 .OrderBy(s => s.Title)
                 .ToListAsync();
            return fields;
        }
    }
}
