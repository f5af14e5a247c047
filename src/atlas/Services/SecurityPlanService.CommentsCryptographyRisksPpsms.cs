/*
 * Collects records tied to one security plan, limited to the caller's tenant. Each method first
 * resolves the current user's tenant through _userSvc, waiting at most 600 seconds, and some also
 * start from an access-limited query of plans or risks. Comment, cryptography and
 * ports-and-protocols lookups gather the ids of the plan's child records, then fetch rows whose
 * ParentModule string and ParentId point at the plan or at one of those children.
 * GetControlsByStatus turns a status keyword into a set of stored status strings and returns one
 * count per plan.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Versioning;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using Microsoft.IdentityModel.Tokens;
using Novell.Directory.Ldap;
using Atlas.ServiceContracts;
using atlas.Models;
using atlas.ViewModels;
using atlas.Helpers;
using Atlas.Helpers;
using Microsoft.Extensions.Configuration;
using Atlas.ResponseModels;
using AutoMapper;
using Atlas.Models;
using MassTransit;
using MediatR;
using Quartz;

namespace atlas.Services
{
    public sealed partial class SecurityPlanService
    {
        /// <summary>
        /// Gets all comments made to the security plan or any related children
        /// </summary>
        public async Task<object> GetAllCommentsBySecurityPlan(int intId, CancellationToken cancellationToken = new CancellationToken())
        {
            // Access-limited query of plans for the current user; it is composed further below and
            // only runs when awaited.
            var db = _rbacService.FindByUser<atlas.Models.security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // If the tenant lookup takes longer than 600 seconds, WaitAsync throws a
            // TimeoutException instead of returning.
            int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            // The plan must pass both the access filter and the tenant match; otherwise no child
            // or comment query runs.
            bool planVisible = await db.Where(x => x.TenantsId == tenantId).AnyAsync(x => x.Id == intId, cancellationToken);
            // Take(0) yields an empty comment list, so a hidden or missing plan returns an empty
            // list rather than null or an error.
            if (!planVisible)
                return await _context.Comments.AsNoTracking().Take(0).ToListAsync(cancellationToken);

            // Ids of components mapped to the plan through the mapping table.
            var ciIdList = await _context.ComponentMappings.AsNoTracking().Where(cm => cm.SecurityPlanId == intId && cm.TenantsId == tenantId).Select(cm => cm.ComponentId).ToListAsync(cancellationToken);
            var infoTypeIdList = await _context.SecurityPlanInformationTypes.AsNoTracking().Where(ci => ci.SecurityPlanId == intId && ci.TenantsId == tenantId).Select(t => t.Id).ToListAsync(cancellationToken);
            var ports = await _context.PortsProtocols.AsNoTracking().Where(x => x.ParentId == intId && x.ParentModule == "securityplans" && x.TenantsId == tenantId).Select(p => p.Id).ToListAsync(cancellationToken);
            // Keeps only those mapped ids that also exist as component rows.
            var comps = await _context.Components.AsNoTracking().Where(c => ciIdList.Contains((int)c.Id)).Select(c => c.Id).ToListAsync(cancellationToken);
            var assetIds = await _context.Assets.AsNoTracking().Where(x => x.ParentId == intId && x.ParentModule == "securityplans" && x.TenantsId == tenantId).Select(c => c.Id).ToListAsync(cancellationToken);
            // ParentId of each control-part mapping is collected as the control id that comments
            // point at.
            var scIdList = await _context.SecurityPlanControlPartMappings.Where(spcpm => spcpm.SecurityPlanId == intId && spcpm.TenantsId == tenantId).Select(spcpm => spcpm.ParentId).ToListAsync(cancellationToken);
            // A comment matches when its ParentModule names a kind of parent and its ParentId is
            // in that kind's list. For example, a comment with ParentModule "assets" and ParentId
            // 7 is returned only if 7 is in assetIds. When a list is empty, its clause matches
            // nothing.
            return await _context.Comments.AsNoTracking().Where(c => (c.ParentModule == "securityplans" && c.ParentId == intId) ||
                                               (c.ParentModule == "components" && ciIdList.Contains((int)c.ParentId)) || 
                                               (c.ParentModule == "information-types" && infoTypeIdList.Contains((int)c.ParentId)) || 
                                               (c.ParentModule == "portsprotocols" && ports.Contains((int)c.ParentId)) ||
                                               (c.ParentModule == "components" && comps.Contains((int)c.ParentId)) ||
                                               (c.ParentModule == "assets" && assetIds.Contains((int)c.ParentId)) ||
                                               (c.ParentModule == "securitycontrols" && scIdList.Contains((int)c.ParentId))).ToListAsync(cancellationToken);
        }

        /// <summary>
        /// Gets Crypto assigned to the System Security Plan
        /// </summary>
        public async Task<IEnumerable<Cryptography>> GetCryptographyForSecurityPlan(int securtiyPlanId, CancellationToken cancellationToken = new CancellationToken())
        {
            // Sets a 600-second command timeout on this context, so later queries in the method
            // get it.
            _context.Database.SetCommandTimeout(600);

            try
            {
                var db = _rbacService.FindByUser<atlas.Models.security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

                int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

                // Cryptography rows attached directly to the plan, with a 60-second cap on the
                // wait.
                var cryptsOnSSP = await _context.Cryptography.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(t => t.ParentId == securtiyPlanId && t.ParentModule == "securityplans")
                                     .ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);

                // Component ids are kept as nullable ints so the Contains check below compares
                // directly against the crypto rows' ParentId.
                List<int?> componentIds = await _context.ComponentMappings.AsNoTracking().Where(cm => cm.SecurityPlanId == securtiyPlanId)
                                                                          .Select(cm => cm.ComponentId)
                                                                          .ToListAsync();

                // Cryptography owned by those components, limited to the caller's tenant.
                var cryptsFromComps = await _context.Cryptography.AsNoTracking().Where(crypt => crypt.TenantsId == tenantId && componentIds.Contains(crypt.ParentId) && crypt.ParentModule == "components")
                                                                            .ToListAsync();

                // Plan-level rows come first, then component rows. A row has only one
                // ParentModule, so it cannot appear in both lists.
                var combinedCrypto = new List<Cryptography>();
                combinedCrypto.AddRange(cryptsOnSSP);
                combinedCrypto.AddRange(cryptsFromComps);
                return combinedCrypto;
            }
            catch (Exception ex)
            {
                // Writes the message and any inner exception to the console. The bare throw then
                // rethrows with the original stack trace, so callers still see the failure.
                Console.WriteLine($"ERROR: SecurityPlanService.GetCryptographyForSecurityPlan - see server logs - {ex.Message}. {ex.InnerException?.ToString()}");
                throw;
            }
        }

        /// <summary>
        /// Gets control implementation counts, grouped by security plan, for the given status
        /// </summary>
        /// <param name="status">Planned, Implemented, Inherited or any other value for all</param>
        public async Task<object> GetControlsByStatus(string status, CancellationToken cancellationToken = new CancellationToken())
        {
            // The tenant is resolved before the plan query, and both filter the control counts
            // below.
            int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            // Plans visible to the current user; narrowed next to the ids of matching plans.
            var db = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // First, get a list of security plan IDs to query for controls
            var ssps = await db.Where(x => x.ApplicationTypeId == 1 && x.ApplicationRoleId == 1 && x.TenantsId == tenantId)
               .OrderBy(x => x.SystemName).ThenBy(x => x.SystemAcronym)
               .Select(x => x.Id).ToListAsync();

            // Holds the list of anonymous count objects and is returned as a plain object.
            object x;
            /* filter controls of those plans by implementation status */
            switch (status)
            {
                // "Planned" counts only rows whose stored status is "Not Implemented".
                case "Planned":
                    // Rows are grouped per SecurityPlanId, and each group yields its first row's
                    // Status and its row count; the plan id itself is not in the output. For
                    // example, a plan with three "Not Implemented" rows gives one entry with Count
                    // 3.
                    x = await _context.ControlImplementations.AsNoTracking().Where(x => x.TenantsId == tenantId && ssps.Contains((int)x.SecurityPlanId) && new string[]{ "Not Implemented"}.Contains(x.Status))
                            .GroupBy(cg => cg.SecurityPlanId)
                            .Select(cg => new { Status = cg.First().Status, Count = cg.Count() }).ToListAsync(cancellationToken);
                    break;
                // "Implemented" also counts "Manually Inherited Implemented". A plan with 4 rows
                // of one status and 2 of the other gives Count 6, with Status taken from whichever
                // row comes first.
                case "Implemented":
                    x = await _context.ControlImplementations.AsNoTracking().Where(x => x.TenantsId == tenantId && ssps.Contains((int)x.SecurityPlanId) && new string[] { "Implemented", "Manually Inherited Implemented" }.Contains(x.Status) )
                            .GroupBy(cg => cg.SecurityPlanId)
                            .Select(cg => new { Status = cg.First().Status, Count = cg.Count() }).ToListAsync(cancellationToken);
                    break;
                // "Inherited" covers eight stored variants of inherited statuses, counted together
                // per plan.
                case "Inherited":
                    x = await _context.ControlImplementations.AsNoTracking().Where(x => x.TenantsId == tenantId && ssps.Contains((int)x.SecurityPlanId) && new string[]{ "Inherited", "Automatically Inherited", "Manually Inherited Planned", "Inherited Manually Inherited", "Inherited Manually Inherited Planned", "Inherited Automatically Inherited", "Inherited Automatically Inherited Planned", "Inherited Implemented" }.Contains(x.Status) )
                            .GroupBy(cg => cg.SecurityPlanId)
                            .Select(cg => new { Status = cg.First().Status, Count = cg.Count() }).ToListAsync(cancellationToken);
                    break;
                // Any other value, null included, counts every control row of each plan regardless
                // of status.
                default:
                    x = await _context.ControlImplementations.AsNoTracking().Where(x => x.TenantsId == tenantId && ssps.Contains((int)x.SecurityPlanId))
                            .GroupBy(cg => cg.SecurityPlanId)
                            .Select(cg => new { Status = cg.First().Status, Count = cg.Count() }).ToListAsync(cancellationToken);
                    break;
            };

            // One entry per plan that has at least one matching row; plans with no matching rows
            // are absent, not zero.
            return x;
        }

        /// <summary>
        /// Gets a list of risks associated to the security controls of a security plan
        /// </summary>
        public async Task<List<risks>> GetRelatedRisks(int sspId, CancellationToken cancellationToken = new CancellationToken())
        {
            // Query of risks the caller may access, built by RbacHelper from the user's identity
            // and name.
            var db = await RbacHelper.GetAllAccessRbacRiskModules(_context, _userSvc, _httpContextAccessor.HttpContext?.User.Identity, _httpContextAccessor.HttpContext?.User.Identity.Name).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
            // Include loads each risk's related Control with it; only risks of this plan and
            // tenant are kept.
            List<risks> risks = await db.AsNoTracking().Include(x => x.Control).Where(x => x.SecurityPlanId == sspId && x.TenantsId == tenantId).ToListAsync(cancellationToken);
            return risks;
        }

        /// <summary>
        /// Gets the ports, protocols, services, and mission critical applications. PPSMs can be from a Security Plan, Asset, or Hardware Asset
        /// </summary>
        public async Task<List<portsProtocols>> GetRelatedPPSMs(int sspId, CancellationToken cancellationToken = new CancellationToken())
        {
            // The tenant id limits both the plan-level and asset-level ports-and-protocols
            // queries.
            int tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

            //get the ppms on the security plan
            List<portsProtocols> portsAndProtocols = await _context.PortsProtocols.AsNoTracking().Where(x => x.ParentId == sspId && x.ParentModule == "securityplans").Where(x => x.TenantsId == tenantId).ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);

            //get all assets from the security plan
            List<Atlas.Models.assets> assets = await _context.Assets.AsNoTracking().Where(x => x.ParentId == sspId && x.ParentModule == "securityplans").Where(x => x.TenantsId == tenantId).ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);

            // With no assets on the plan, only the plan's own rows are returned and the asset
            // query is skipped.
            if (assets.Count == 0)
            {
                return portsAndProtocols;
            }

            //get asset ids
            List<int> assetIds = assets.Select(x => x.Id).ToList();

            //get and load all ppms related to the assets from the security plan
            List<portsProtocols> assetsPPSMs = await _context.PortsProtocols.AsNoTracking().Where(x => assetIds.Contains(x.ParentId) && x.ParentModule == "assets").Where(x => x.TenantsId == tenantId).ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);

            //load all PPSM to the zone tables
            portsAndProtocols.AddRange(assetsPPSMs);


            // Plan-level rows come first, followed by rows owned by the plan's assets.
            return portsAndProtocols;
        }
    }
}
