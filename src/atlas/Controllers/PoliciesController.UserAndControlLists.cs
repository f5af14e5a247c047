/*
 * Two GET endpoints return read-only lists for the signed-in user: the policies that user may see,
 * and the controls implemented under one policy. Each starts from the role-filtered query for the
 * user's name, narrows it to the user's tenant, and projects rows into anonymous objects whose
 * owner reads as last name, comma, first name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers;

public sealed partial class PoliciesController : Controller
{
    [HttpGet("List-Users")]
    public async Task<IEnumerable<object>> ListPolicies()
    {
        var policies = _rbacService.FindByUser<policies>(User.Identity!.Name!);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
        // The query runs only at ToListAsync, so tenant filter, title ordering and projection join
        // the role filter in one call; an owner with LastName Smith and FirstName Jane appears as
        // "Smith, Jane".
        var consolidatedPolicyList = await policies
            .AsNoTracking()   
            .Where(x => x.TenantsId == tenantId)
            .Where(c => c.TenantsId == tenantId)
            .OrderBy(c => c.Title)
            .Select(c => new
            {
                c.Id,
                c.Title,
                PolicyOwner = c.PolicyOwner.LastName + ", " + c.PolicyOwner.FirstName,
                c.PolicyOwnerId,
                c.PolicyNumber,
                c.Status,
                c.ExpirationDate,
                c.PolicyTemplate,
                c.PolicyParameters
            }).ToListAsync();

        return consolidatedPolicyList;
    }

    [HttpGet]
    [Route("List-Controls")]
    public async Task<IEnumerable<object>> ListControls(int intPolicyId)
    {
        var ctrls = _rbacService.FindByUser<controlImplementation>(User.Identity!.Name!);
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

        // The inner join drops any implementation whose ControlID has no matching security control
        // row, so such controls never reach the list.
        var consolidatedPolicyList = await ctrls
            .AsNoTracking()
            .Join(_context.SecurityControls,
                ctrls => ctrls.ControlID,
                sc => sc.Id,
                (ctrls, sc) => new { ctrls, sc })
            .Where(x => x.ctrls.InheritedPolicyId == intPolicyId && x.ctrls.TenantsId == tenantId)
            .Select(x => new
            {
                Id = x.ctrls.Id,
                ControlId = x.sc.ControlId,
                Title = x.sc.Title,
                Status = x.ctrls.Status,
                Owner = x.ctrls.ControlOwner!.LastName + ", " + x.ctrls.ControlOwner.FirstName
            })
            .ToListAsync();

        return consolidatedPolicyList;
    }
}
