/*
 * Finds the components the signed-in user may see whose custom field of the given name holds the
 * given value, limited to the user's tenant and module id 27, and returns them as view models
 * ordered by title.
 */
using atlas.Models;
using AutoMapper;
using Asp.Versioning;
using Atlas.ResponseModels;
using LinqKit;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class ComponentsController : Controller
    {
        #region PUBLIC METHODS

        /// <summary>
        /// NonAction keeps this public method from being exposed as a routed action.
        /// </summary>
        [NonAction]
        public async Task<IEnumerable<ComponentViewModel>> FindByStringAndModuleId(string strFieldName, string strValue)
        {
            var query = _rbacService.FindByUser<Components>(User.Identity!.Name!);
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

            // The join pairs each component with its custom field rows through parentId.
            var result = query.AsNoTracking().Join(_context.CustomFieldsData, comp => comp.Id, cfd => cfd.parentId, (comp, cfd) => new { comp, cfd })
                .Where(x => x.cfd.fieldName == strFieldName && x.cfd.fieldValue == strValue && x.cfd.moduleId == 27 && x.cfd.TenantsId == tenantId)
            .OrderBy(x => x.comp.Title).Select(x => x.comp);

            var listComp = await result.ToListAsync();

            if (listComp.Count > 0)
            {
                var lstCompVM = _mapper.Map<List<ComponentViewModel>>(listComp);

                return lstCompVM;
            }
            else
            {
                // An empty match yields null, not an empty list, so callers must check for null.
                return null;
            }
        }
        #endregion PUBLIC METHODS
    }
}
