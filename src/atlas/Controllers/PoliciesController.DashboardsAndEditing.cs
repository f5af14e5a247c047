/*
 * Serves the policy module's dashboard, report and lookup endpoints and its create, update and
 * delete actions, all scoped to the caller's tenant. The grouping endpoints take the caller's
 * RBAC-visible policies, narrow them to the tenant, and group them by a property path named in the
 * URL through System.Linq.Dynamic.Core, after first checking that path. Create and Update both run
 * Validate, save through the shared _context, write an audit entry, then reload the record with
 * Get and store its JSON in the time travel table, so the snapshot is taken after the save. Delete
 * applies tenant, RBAC and creator-or-administrator checks, then removes the policy with its
 * assessments, issues and risks in one SaveChangesAsync. Report, Schedule, Filter and
 * QueryByCustomField hand their work to helpers or _policyService.
 */
using AutoMapper;
using atlas.Helpers;
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Services;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Net.Mail;
using System.Net.Mime;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public sealed partial class PoliciesController : Controller
    {

        [HttpGet()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("graphByDate/{strGroupBy}/{year}")]
        public async Task<object> GraphByDate(string strGroupBy, int year)

        {
            // The regex accepts only identifiers or dotted identifier paths such as
            // "Facility.Name", and IsMemberPath must also accept the path for policies, before the
            // string reaches the dynamic GroupBy, which parses it as an expression. A value like
            // "Status" passes, while "Status;x" or an empty or null value is rejected with 400.
            if (!Regex.IsMatch(strGroupBy ?? string.Empty, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") || !IsMemberPath(typeof(policies), strGroupBy))
            {
                return BadRequest("Invalid grouping field.");
            }

            var db = _rbacService.FindByUser<policies>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // A policy counts for the year in one of two ways. Non-active records count by the
            // year they were created, and Active records count by the year they expire. For year
            // 2024, an Active policy created in 2020 that expires in 2024 is counted, and so is a
            // Draft created in 2024.
            var Db = db
                .AsNoTracking()
                .Include(x => x.PolicyOwner)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.TenantsId == tenantId && ((x.DateCreated.Value.Year == year && x.Status != "Active") || (x.ExpirationDate.Value.Year == year && x.Status == "Active")))
                .AsQueryable();

            // Each group becomes a row with Name set to the key and Count set to its size. Rows
            // are sorted by key in ascending order and cut to the first ten, so any groups past
            // the tenth key are not returned.
            var result = await Db.GroupBy(strGroupBy)

            .Select("new(Key AS Name, COUNT() AS Count)")

            .OrderBy("Name")

            .Take(10).ToDynamicListAsync();
            return result;
        }

        [HttpGet("mainDashboard/{intYear}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        public async Task<object> MainDashboard(int intYear)
        {
            // Grouping on the constant 1 puts every matching row into one group, so both counts
            // come back from a single query. Scoping here comes from FindByUser and the creation
            // year only. Expired means an expiration date earlier than the current UTC time,
            // counted among policies created in intYear.
            var policyCounts = await _rbacService.FindByUser<policies>(User.Identity.Name)
                .Where(p => p.DateCreated.HasValue && p.DateCreated.Value.Year == intYear)
                .GroupBy(p => 1)
                .Select(g => new
                {
                    policiesCount = g.Count(),
                    expiredCount = g.Count(p => p.ExpirationDate.HasValue && p.ExpirationDate.Value < DateTime.UtcNow)
                })
                .FirstOrDefaultAsync();

            // When no policy matches, FirstOrDefaultAsync yields null, and both counts fall back
            // to 0 instead of throwing.
            var intPoliciesCount = policyCounts?.policiesCount ?? 0;
            var intExpiredCount = policyCounts?.expiredCount ?? 0;

            var result = new
            {
                Name = "policies",
                PoliciesCount = intPoliciesCount,
                ExpiredCount = intExpiredCount
            };
            return result;
        }

        [HttpGet()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("dashboard/{strGroupBy}")]
        public async Task<object> Dashboard(string strGroupBy)

        {
            // This uses the same path check as GraphByDate. Unlike GraphByDate there is no year
            // filter, so every record the caller sees in the tenant is grouped.
            if (!Regex.IsMatch(strGroupBy ?? string.Empty, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") || !IsMemberPath(typeof(policies), strGroupBy))
            {
                return BadRequest("Invalid grouping field.");
            }

            var db = _rbacService.FindByUser<policies>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var Db = db
                .AsNoTracking()
                .Include(x => x.PolicyOwner)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)

                .Where(x => x.TenantsId == tenantId)
                .AsQueryable();

            var result = await Db.GroupBy(strGroupBy)

            .Select("new(Key AS Name, COUNT() AS Count)")

            .OrderBy("Name")

            .Take(10).ToDynamicListAsync();
            return result;
        }

        [HttpGet()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("report/{strReport}")]
        public async Task<object> Report(string strReport)
        {
            // since this view is a per individual user view, we can skip the RBAC here
            var resp = await GetForExcelReports(strReport);
            return resp;
        }

        [HttpGet()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("schedule/{year}/{dvar}")]
        public async Task<object> Schedule(int year, string dvar)
        {
            // The year and dvar values are passed to GetPoliciesByYear unchanged.
            var resp = await GetPoliciesByYear(year, dvar);
            return resp;
        }

        [HttpPost()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("filterPolicies")]
        public async Task<ListView<object>> Filter([FromBody] SearchModel s)
        { 
            // Filtering and paging rules live in _policyService.Filter, and its ListView is
            // returned as is.
            var result = await _policyService.Filter(s);
            return result;
        }

        [HttpGet()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [Route("/api/policies/queryByCustomField/{strFieldName}/{strValue}")]
        public async Task<IEnumerable<PolicyViewModel>> QueryByCustomField(string strFieldName, string strValue)
        {
            // Both route values go straight to GetQueryGrid, which builds the result.
            var response = await GetQueryGrid(strFieldName, strValue);
            return response;
           
        }

        /// <summary>
        /// ReadOnly is left out of the role list, so read-only users cannot create policies.
        /// </summary>
        [HttpPost()]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
        public async Task<IActionResult> Create([FromBody] PolicyCreateModel d)
        {
            // Model binding errors return 400 before Validate runs. Validate then returns a
            // concatenation of messages, and an empty string means the input is valid.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            string s = Validate(d);
            if (s == string.Empty)
            {
                var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
                var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

                // The server sets the tenant, both timestamps, creator, last updater and a fresh
                // UUID. Every other field is copied from the body, and any Id in the body is not
                // used.
                var pt = new policies
                {
                    TenantsId = tenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    UUID = Guid.NewGuid().ToString(),

                    ParentId = d.ParentId,
                    ParentModule = d.ParentModule,
                    PolicyNumber = d.PolicyNumber,
                    PolicyOwnerId = d.PolicyOwnerId,
                    PolicyType = d.PolicyType,
                    DateApproved = d.DateApproved,
                    ExpirationDate = d.ExpirationDate,
                    Status = d.Status,
                    Title = d.Title,
                    Description = d.Description,
                    PracticeLevel = d.PracticeLevel,
                    ProcessLevel = d.ProcessLevel,
                    FacilityId = d.FacilityId,
                    OrgId = d.OrgId,
                    PolicyTemplate = d.PolicyTemplate,
                    PolicyTemplateId = d.PolicyTemplateId,
                };

                _context.Policies.Add(pt);
                // The save has to happen before the audit log and time travel calls, because both
                // of them use pt.Id, which holds the stored key only after the save.
                await _context.SaveChangesAsync();

                await _historyService.CreateAuditLog("policies", pt.Id, "Create");

                // ----------------------------------------------------------------------------------------------------------
                // record the addition to the time travel table so we can reconstruct historical records
                var ttd = await Get(pt.Id);
                // The time travel link is written through the same _context the controller uses.
                var tt = new TimeTravelService(_context, null);
                await tt.CreateLinkAsync(strUser,
                        pt.Id,
                        "policies",
                        JsonConvert.SerializeObject(ttd),
                        tenantId);
                // ----------------------------------------------------------------------------------------------------------

                return Ok(_mapper.Map<PolicyViewModel>(pt));
            }
            else
            {
                // All validation messages are returned together in one 400 response, one per line.
                return BadRequest(s);
            }
        }

        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
        public async Task<IActionResult> Update(int id, [FromBody] PolicyCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            string s;

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

            // The lookup matches on both the route id and the caller's tenant. The query is
            // tracked so that the edits below are saved.
            var pt = await _context.Policies
                .AsTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == id)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (pt == null)
            {
                // The same 404 is returned whether the id does not exist or belongs to another
                // tenant.
                return NotFound();
            }
            else
            {
                // Public policies skip the RBAC check, so any caller with one of the allowed roles
                // may edit them. Refusals on private policies are logged with the user name before
                // 403 is returned.
                if (!pt.IsPublic)
                {
                    // Check if user has permission to update
                    if (!await _rbacService.CanUpdate<policies>(id, User.Identity.Name))
                    {
                        _logger.LogWarning("Unauthorized Access Attempt on Policy #" + pt.Id.ToString() + " by " + User.Identity.Name);
                        return Forbid();
                    }
                }
            }

            s = Validate(d);
            // The body's Id must be positive even though the record was loaded by the route id.
            // The history snapshot below uses the loaded record's Id.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (s == string.Empty)
            {
                // Only these fields change. ParentId, ParentModule, CreatedById, DateCreated and
                // UUID keep their stored values, even though Validate still checks the parent from
                // the body.
                pt.TenantsId = tenantId;
                pt.DateLastUpdated = DateTime.UtcNow;
                pt.LastUpdatedById = strUser;
                pt.PolicyNumber = d.PolicyNumber;
                pt.PolicyOwnerId = d.PolicyOwnerId;
                pt.PolicyType = d.PolicyType;
                pt.DateApproved = d.DateApproved;
                pt.ExpirationDate = d.ExpirationDate;
                pt.Status = d.Status;
                pt.Title = d.Title;
                pt.Description = d.Description;
                pt.PracticeLevel = d.PracticeLevel;
                pt.ProcessLevel = d.ProcessLevel;
                pt.FacilityId = d.FacilityId;
                pt.OrgId = d.OrgId;
                pt.PolicyTemplate = d.PolicyTemplate;
                pt.PolicyTemplateId = d.PolicyTemplateId;

                // Update marks the tracked entity as modified before the save writes it.
                _context.Policies.Update(pt);
                await _context.SaveChangesAsync();

                // As in Create, the audit entry and time travel snapshot are written only after
                // the save succeeds.
                await _historyService.CreateAuditLog("policies", pt.Id, "Update");

                // ----------------------------------------------------------------------------------------------------------
                // record the change to the time travel table so we can reconstruct historical records
                var ttd = await Get(pt.Id);
                var tt = new TimeTravelService(_context, null);
                await tt.CreateLinkAsync(strUser,
                        pt.Id,
                        "policies",
                        JsonConvert.SerializeObject(ttd),
                        tenantId);
                // ----------------------------------------------------------------------------------------------------------

                return Ok(_mapper.Map<PolicyViewModel>(pt));
            }
            else
            {
                return BadRequest(s);
            }
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(PolicyCreateModel p)
        {
            var strError = string.Empty;

            strError += _validatorService.ValidateParent(p.ParentId, p.ParentModule);

            if (string.IsNullOrEmpty(p.Title.Trim()))
            {
                strError += "Title is required.\n";
            }
            if (string.IsNullOrEmpty(p.PolicyOwnerId.Trim()))
            {
                strError += "Policy Owner is required.\n";
            }
            if (string.IsNullOrEmpty(p.PolicyType.Trim()))
            {
                strError += "Policy Type is required.\n";
            }
            if (string.IsNullOrEmpty(p.Status.Trim()))
            {
                strError += "Status is required.\n";
            }

            return strError;
        }

        /// <summary>
        /// Deletion passes three gates in order. The record must be in the caller's tenant, the
        /// caller must pass the RBAC update check unless the policy is public, and the caller must
        /// be the creator or an Administrator.
        /// </summary>
        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
        public async Task<IActionResult> Delete(int id)
        {

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // This role check is the only path that lets someone other than the creator delete the
            // policy.
            var bAdmin = _userSvc.IsUserInRole(User.Identity, "Administrator");

            // This query does not use AsTracking, unlike Update, but pt is later passed to
            // _context.Remove.
            var pt = await _context.Policies
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == id)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (pt == null)
            {
                return NotFound();
            }
            else
            {
                if (!pt.IsPublic)
                {
                    // Check if user has permission to update
                    if (!await _rbacService.CanUpdate<policies>(id, User.Identity.Name))
                    {
                        _logger.LogWarning("Unauthorized Access Attempt on Policy #" + pt.Id.ToString() + " by " + User.Identity.Name);
                        return Forbid();
                    }
                }
            }

            // Passing CanUpdate is not enough to delete, because the caller must also have created
            // the record or hold the Administrator role.
            if (pt.CreatedById == strUser || bAdmin)
            {
                var m = new Maintenance(_context);
                // Subsystem cleanup for this policy runs before the related rows below are queued
                // for removal.
                var intAssociatedCount = m.CleanupSubsystems(id, "policies");

                // remove the associated data
                var lstAssessments = await _context.Assessments.Where(x => x.PolicyId == id).ToListAsync();
                // Removals are only queued in the context here. Nothing is deleted until the
                // SaveChangesAsync call after the policy itself is removed.
                foreach (var i in lstAssessments)
                {
                    _context.Remove(i);
                }

                var lstIssues = await _context.Issues.Where(x => x.PolicyId == id).ToListAsync();
                foreach (var i in lstIssues)
                {
                    _context.Remove(i);
                }

                var lstRisks = await _context.Risks.Where(x => x.PolicyId == id).ToListAsync();
                foreach (var i in lstRisks)
                {
                    _context.Remove(i);
                }

                _context.Remove(pt);
                // A single save commits the removal of the policy together with its assessments,
                // issues and risks.
                await _context.SaveChangesAsync();
                // The deleted id is returned so the client can drop it from its list.
                return Ok(id);
            }
            else
            {
                return Forbid();
            }
        }

    }
}
