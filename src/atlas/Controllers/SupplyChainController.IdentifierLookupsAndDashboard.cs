/*
 * Read-only supply-chain endpoints that look up a single record by an industry or company
 * identifier (NAICS, CAGE code, EIN or DUNS), plus a dashboard that counts records grouped by a
 * caller-chosen property. Every action starts from the queryable that the RBAC service scopes to
 * the current user. It then narrows that to the user's tenant, so results must pass both filters.
 * Lookups return 404 on no match or the mapped view model otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using AutoMapper;
using atlas.Models;
using Atlas.ServiceContracts;

namespace atlas.Controllers
{
    public partial class SupplyChainController : Controller
    {
        [HttpGet("findByNAIC/{strNAIC}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser, ReadOnly")]
        public async Task<IActionResult> FindByNAIC(string strNAIC)
        {
            // The RBAC-scoped queryable is only a starting point; the tenant filter below is
            // applied on top of it.
            var db = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // No-tracking suits a read-only response. The navigation includes load the related
            // facility, org, user and contract-owner rows with the match. Only one record is
            // returned even when several share the NAICS value.
            var supplyChain = await db.AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.ContractOwner)
                .Where(x => x.NAICS == strNAIC && x.TenantsId == tenantId).FirstOrDefaultAsync();

            // A match outside the user's RBAC scope or tenant also ends here, so the caller cannot
            // tell it apart from a missing record.
            if (supplyChain == null)
            {
                return NotFound();
            }

            // The response body is the view model, not the entity itself.
            var modelReturned = _mapper.Map<atlas.ViewModels.SupplyChainViewModel>(supplyChain);

            return Ok(modelReturned);
        }

        [HttpGet("findByCageCode/{strCAGE}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser, ReadOnly")]
        public async Task<IActionResult> FindByCageCode(string strCAGE)
        {
            // Same flow as FindByNAIC, matching the CageCodes column by exact string equality.
            var db = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var supplyChain = await db.AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.ContractOwner)
                .Where(x => x.CageCodes == strCAGE && x.TenantsId == tenantId).FirstOrDefaultAsync();

            if (supplyChain == null)
            {
                return NotFound();
            }

            var modelReturned = _mapper.Map<atlas.ViewModels.SupplyChainViewModel>(supplyChain);

            return Ok(modelReturned);
        }

        [HttpGet("findByEIN/{strEIN}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser, ReadOnly")]
        public async Task<IActionResult> FindByEIN(string strEIN)
        {
            // Same flow as FindByNAIC, matching EIN exactly as passed in the route, so formatting
            // must match the stored value.
            var db = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var supplyChain = await db.AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.ContractOwner)
                .Where(x => x.EIN == strEIN && x.TenantsId == tenantId).FirstOrDefaultAsync();

            if (supplyChain == null)
            {
                return NotFound();
            }

            var modelReturned = _mapper.Map<atlas.ViewModels.SupplyChainViewModel>(supplyChain);

            return Ok(modelReturned);
        }

        [HttpGet("findByDUNS/{strDUNS}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser, ReadOnly")]
        public async Task<IActionResult> FindByDUNS(string strDUNS)
        {
            // Same flow as FindByNAIC, matching DUNS by exact string equality.
            var db = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            var supplyChain = await db.AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.ContractOwner)
                .Where(x => x.DUNS == strDUNS && x.TenantsId == tenantId).FirstOrDefaultAsync();

            if (supplyChain == null)
            {
                return NotFound();
            }

            var modelReturned = _mapper.Map<atlas.ViewModels.SupplyChainViewModel>(supplyChain);

            return Ok(modelReturned);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser, ReadOnly")]
        [Route("dashboard/{strGroupBy}")]
        public async Task<object> Dashboard(string strGroupBy)
        {
            var db = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The group-by text is spliced into a Dynamic LINQ expression, so it must be
            // dot-separated identifiers that IsPropertyPath accepts for SupplyChain. For example,
            // "Facility.Name" passes the pattern, while "1abc", "Org..Name" or "Name)" fail it.
            if (string.IsNullOrWhiteSpace(strGroupBy) || !Regex.IsMatch(strGroupBy, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") || !IsPropertyPath(typeof(SupplyChain), strGroupBy))
            {
                // Invalid input yields an empty list rather than an error status, so the client
                // sees an empty chart.
                return new List<object>();
            }

            // The query groups tenant records by the chosen path and projects each key as Name
            // with its row count. It then orders by key and keeps the first ten groups. With 15
            // distinct NAICS values, only the 10 lowest keys come back and the other five are
            // dropped.
            var grp = await db.AsNoTracking()
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.ContractOwner)
                .Where(t => t.TenantsId == tenantId)
                .AsQueryable()
                .GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync();

            // Returned as a plain object, so the framework serializes the dynamic list directly as
            // the response body.
            return grp;
        }
    }
}
