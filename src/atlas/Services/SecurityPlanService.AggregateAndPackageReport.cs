/*
 * Gathers a security plan's data for the current user in three shapes: a full aggregate of the
 * plan and its related records, the plans matching a custom field value, and a package report.
 * Each public method starts from the RBAC service's user-scoped plan query, keyed by the
 * HttpContext user name, and also looks up that user's tenant id. GetSecurityPlanAggregateAsync
 * resolves the plan first. It then calls GetPlanRecordsAsync to build a base result and copies it
 * with a `with` expression that adds the plan-level records. Reads use AsNoTracking, so the
 * returned entities are not tracked by the context.
 */
#nullable disable
using System.Security;
using System.Diagnostics;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Identity;
using System.Data;
using atlas.Models;
using atlas.ViewModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.AspNetCore.Http.Features;
using atlas.Services;
using Microsoft.Extensions.Configuration;

/*
 *  This file is used to declare asynchronous method implementations
 *  of the ISecurityPlanService interface.
 */

namespace atlas.Services
{
    public sealed partial class SecurityPlanService
    {
        /// <summary>
        /// Loads one plan through the user-scoped query, so a plan outside the caller's visibility
        /// yields an empty result exactly like a missing id. A plan found comes with its records: those
        /// the plan documents print, and those the eMASS workbooks read (owner, comments, issues,
        /// stakeholders, its assets' security checklists by checklist, components, control assessments).
        /// </summary>
        public async Task<SecurityPlanAggregateResult> GetSecurityPlanAggregateAsync(int intId, CancellationToken cancellationToken)
        {
            // The plan query is scoped to what the named user may see; when there is no
            // HttpContext, null is passed as the user name.
            IQueryable<security_plans> query = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            ///****************************************
            /// Get Security Plan information
            ///****************************************
            security_plans objSecurityPlan = await query.Include(t => t.SystemOwner).Include(t => t.PlanInformationSystemSecurityOfficer).Include(t => t.SystemSecurityManager).Include(t => t.PlanAuthorizingOfficial).SingleOrDefaultAsync(t => t.Id == intId, cancellationToken);
            // An empty result (SecurityPlan null) means either no such plan or no access; callers cannot tell these apart.
            if (objSecurityPlan == null)
            {
                // Returning here means no tenant lookup and no record loading happen for a plan
                // the caller cannot see.
                return default;
            }

            ///****
            /// BEGIN: Contracts query capability.
            ///****
            //get contract data from RbacService
            var stopWatch = new Stopwatch();
            // The stopwatch times only building the controlImplementation query and the tenant
            // lookup, not the record loading that follows.
            stopWatch.Start();

            IQueryable<controlImplementation> cctr_Implementation_Query = null;

            // A failure while building the controlImplementation query is logged and swallowed,
            // leaving the variable null; the method carries on either way.
            try
            {
                cctr_Implementation_Query = _rbacService.FindByUser<controlImplementation>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to get queryable controlImplementation Data.");
            }

            // The tenant id is used further down to restrict the implementing roles to the
            // caller's tenant.
            var intTenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            stopWatch.Stop();
            _logger.LogInformation("SecurityPlanService.GetSecurityPlanForUser: contract query execution time in milliseconds: " + stopWatch.ElapsedMilliseconds);

            ///****
            /// END: Contracts query capability.
            ///****

            // The plan's records the plan documents print (SspDocBuilder stages each of these), with those
            // the eMASS workbooks read beside them.
            var records = await GetPlanRecordsAsync(objSecurityPlan.Id, cancellationToken);
            // These asset ids come from records.Assets, so checklists are loaded only for assets
            // parented to this plan, not for all assets the user can see.
            var assetIds = records.Assets.Select(a => a.Id).ToList();
            var checklists = await _context.SecurityChecklists.AsNoTracking().Include(c => c.Asset).Where(c => assetIds.Contains(c.AssetId)).ToListAsync(cancellationToken);
            // componentIds is left as an unexecuted query, so the Contains on the next line is
            // composed into the components query rather than run as a separate round trip.
            var componentIds = _context.ComponentMappings.Where(m => m.SecurityPlanId == intId).Select(m => m.ComponentId);
            var components = await _context.Components.AsNoTracking().Include(c => c.ComponentOwner).Where(c => componentIds.Contains(c.Id)).ToListAsync(cancellationToken);
            // The `with` copy keeps everything GetPlanRecordsAsync loaded and overrides only the
            // members set here. The awaits in the initializer run one after another in written
            // order, which keeps the shared DbContext to one operation at a time. Checklists are
            // grouped by Baseline in first-seen order: baselines A, B, A give group A with two
            // checklists and group B with one.
            SecurityPlanAggregateResult aggregateResult = records with
            {
                SecurityPlan = objSecurityPlan,
                Comments = await _context.Comments.AsNoTracking().Where(c => c.ParentId == intId && c.ParentModule == "securityplans").ToListAsync(cancellationToken),
                Issues = await _context.Issues.AsNoTracking().Include(i => i.RiskIssueMappings).Where(i => i.ParentId == intId && i.ParentModule == "securityplans").ToListAsync(cancellationToken),
                Stakeholders = _mapper.Map<List<StakeholderViewModel>>(await _context.Stakeholders.AsNoTracking().Where(s => s.ParentId == intId && s.ParentModule == "securityplans").ToListAsync(cancellationToken)),
                SecurityChecklists = checklists.GroupBy(c => c.Baseline).Select(g => new SecurityChecklistGroup { Key = g.Key, SecurityChecklists = g.ToList() }).ToList(),
                Components = components.Select(c => new NormalizedComponent { Id = c.Id, Uuid = c.UUID, Title = c.Title, Description = c.Description, Purpose = c.Purpose, Status = c.Status, Type = c.ComponentType, Owner = c.ComponentOwner }).ToList()
            };

            List<ImplementingRoles> objImplementingRoles = new List<ImplementingRoles>();
            
            // The roles are matched by the plan's systemSecurityPlanId rather than its Id, and are
            // limited to the caller's tenant.
            objImplementingRoles = await _context.ImplementingRoles.Where(ir => ir.ControlImplementationId == objSecurityPlan.systemSecurityPlanId && ir.statusId == 1 && ir.tenantId == intTenantId).AsNoTracking().ToListAsync(cancellationToken);

            return aggregateResult;
        }

        /// <summary>
        /// Returns the plans the user can see that have a custom field row in the caller's tenant,
        /// with this field name, this exact value and moduleId 16. They are sorted by SystemName
        /// and mapped to view models.
        /// </summary>
        public async Task<IEnumerable<SecurityPlanViewModel>> GetSecurityPlanAggregateByCustomFieldDataAsync(string strFieldName, string strValue, CancellationToken cancellationToken)
        {
            var query = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var intTenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // The inner join yields one row per matching custom field record, so a plan with two
            // rows holding the same name and value appears twice in the list.
            var lstSecurityPlans = await query.AsNoTracking()
                                            .Join(_context.CustomFieldsData, sp => sp.Id, cfd => cfd.parentId,
                                                (sp, cfd) => new { sp, cfd })
                                            .Where(t => (
                                                t.cfd.TenantsId == intTenantId &&
                                                t.cfd.fieldName == strFieldName &&
                                                t.cfd.fieldValue == strValue &&
                                                t.cfd.moduleId == 16)
                                            ).OrderBy(x => x.sp.SystemName).Select(t => t.sp).ToListAsync(cancellationToken);

            // An empty match returns null rather than an empty list, so callers must check for
            // null before enumerating.
            if (lstSecurityPlans.Count > 0)
            {
                var objSecurityPlanViewModelsResult = _mapper.Map<List<SecurityPlanViewModel>>(lstSecurityPlans);
                return objSecurityPlanViewModelsResult;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// For strReport "sar", returns an anonymous object of distinct control tenant numbers,
        /// licensed baseline short names and family numbers; for any other value, returns the plan
        /// entity itself. Both paths return null when the plan is not visible to the caller.
        /// </summary>
        public async Task<object> GetPackageReportAsync(int intSecurityPlanId, string strReport, CancellationToken cancellationToken)
        {
            var query = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var intTenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            List<control_with_all_basline_maps> ctrls = new();
            // Controls are selected by plan id and the caller's tenant straight from the context,
            // before the plan's visibility is checked.
            var lstSecurityControls = await _context.Controls.AsNoTracking().Where(ctrl => ctrl.systemSecurityPlanId == intSecurityPlanId && ctrl.tenantId == intTenantId).ToListAsync();

            // With no controls, ctrls stays an empty list and all three "sar" arrays come back
            // empty.
            if(lstSecurityControls.Count > 0)
            {
                List<int> intLstSecurityControlIds = lstSecurityControls.Select(control => control.Id).ToList();
                if (intLstSecurityControlIds != null && lstSecurityControls != null)
                {
                    // The map rows are fetched for all of the plan's control ids in one query;
                    // repeated values across rows are collapsed by Distinct below.
                    ctrls = await _context.control_with_all_basline_maps.AsNoTracking().Where(c => intLstSecurityControlIds.Contains(c.control_id)).ToListAsync();
                }
            }
    
            // The visibility check comes after the control loading, so an invisible plan still
            // costs those queries before null is returned.
            security_plans objSecurityPlan = await query.AsNoTracking().SingleOrDefaultAsync(x => x.Id == intSecurityPlanId, cancellationToken);
            if(objSecurityPlan == null) { return null; }

            // The comparison is ordinal and case-sensitive: "SAR" falls through to the else branch
            // and gets the plan.
            if(strReport == "sar") {
                // Example: rows with tenant numbers X, X, Y, baselines "", "L", "L" and families
                // null, F, F give [X, Y], ["L"] and ["F"]; empty baselines and families are left
                // out.
                return new {
                                    control_tenant_nbrs = ctrls.Select(c => c.control_tenant_nbr).Distinct().ToArray(),
                                    lic_baselines = ctrls.Where(c => !string.IsNullOrEmpty(c.licensed_baseline_short_name)).Select(c => c.licensed_baseline_short_name).Distinct().ToArray(),
                                    families = ctrls.Where(c => !string.IsNullOrEmpty(c.family_nbr)).Select(c => c.family_nbr).Distinct().ToArray()
                };
            } else {
                return objSecurityPlan;
            }
        }
        /// <summary>
        /// The records of a plan, as the plan aggregate holds them: team, references, attachments,
        /// assets (with the software on each hardware asset), information types, cryptography, roles,
        /// leveraged authorizations, control implementations, ports (the plan's, and with its assets'),
        /// interconnections with their ports, the deviations of its issues, and its risks.
        /// </summary>
        private async Task<SecurityPlanAggregateResult> GetPlanRecordsAsync(int planId, CancellationToken cancellationToken)
        {
            // Plan-owned records are matched by ParentId plus this module name. Their children use
            // their own module names instead: "assets" and "interconnects" for ports, and
            // "controls" for assessments.
            const string module = "securityplans";
            var teams = await _context.Teams.AsNoTracking().Include(t => t.Member)
                .Where(t => t.ParentId == planId && t.ParentModule == module).ToListAsync(cancellationToken);
            var references = _mapper.Map<List<ReferenceViewModel>>(await _context.References.AsNoTracking()
                .Where(r => r.ParentID == planId && r.ParentModule == module).ToListAsync(cancellationToken));
            var attachments = await _context.Files.AsNoTracking()
                .Where(f => f.ParentId == planId && f.ParentModule == module).ToListAsync(cancellationToken);

            // The asset ids collected next serve both the software lookup and the asset ports
            // lookup.
            var assetRecords = await _context.Assets.AsNoTracking().Include(a => a.Facility).Include(a => a.AssetOwner)
                .Where(a => a.ParentId == planId && a.ParentModule == module).ToListAsync(cancellationToken);
            var assetIds = assetRecords.Select(a => a.Id).ToList();
            // All software for the plan's assets is read in a single query and split per asset in
            // memory. For example, with assets 5 and 7 and software rows parented to 5, 5 and 7,
            // asset 5 gets two entries and asset 7 gets one.
            var software = _mapper.Map<List<SoftwareInventoryViewModel>>(await _context.SoftwareInventory.AsNoTracking()
                .Where(s => assetIds.Contains(s.ParentHardwareAssetId)).ToListAsync(cancellationToken));
            var assets = assetRecords.Select(a => new NormalizedAssetViewModel(_mapper.Map<Atlas.ResponseModels.AssetResponseModel>(a))
            {
                SoftwareInventoryList = software.Where(s => s.ParentHardwareAssetId == a.Id).ToList()
            }).ToList();

            // Because this is an inner join, a classified record whose ClassificationTypeId
            // matches no classification type is dropped from the result.
            var classifications = await _context.ClassifiedRecords.AsNoTracking()
                .Where(c => c.ParentRecordId == planId && c.ParentModule == module)
                .Join(_context.ClassificationTypes.AsNoTracking(), c => c.ClassificationTypeId, t => t.Id, (c, t) => new { c, t })
                .ToListAsync(cancellationToken);
            var cryptography = _mapper.Map<List<CryptographyViewModel>>(await _context.Cryptography.AsNoTracking()
                .Where(c => c.ParentId == planId && c.ParentModule == module).ToListAsync(cancellationToken));
            // System roles and leveraged authorizations are keyed by SecurityPlanId directly, not
            // by the ParentId and ParentModule pair.
            var systemRoles = await _context.SystemRoles.AsNoTracking().Where(r => r.SecurityPlanId == planId).ToListAsync(cancellationToken);
            var authorizations = await _context.LeveragedAuthorizations.AsNoTracking().Where(a => a.SecurityPlanId == planId).ToListAsync(cancellationToken);

            var controls = await _context.ControlImplementations.AsNoTracking().Include(c => c.Control)
                .Where(c => c.ParentId == planId && c.ParentModule == module).ToListAsync(cancellationToken);
            // These are implementation ids, so assessments are found by ParentId equal to a
            // control implementation's id under the "controls" module.
            var controlIds = controls.Select(c => c.Id).ToList();
            var controlAssessments = await _context.Assessments.AsNoTracking()
                .Where(a => controlIds.Contains(a.ParentId) && a.ParentModule == "controls").ToListAsync(cancellationToken);

            // One mapping for plan, asset and interconnect ports alike; Service is carried over as
            // Name, and ParentId is kept so the ports can be grouped by owner afterwards.
            static NormalizedPortsAndProtocols Port(portsProtocols p) => new()
            {
                ParentId = p.ParentId, Protocol = p.Protocol, Purpose = p.Purpose, Name = p.Service, Uuid = p.UUID,
                StartPort = p.StartPort, EndPort = p.EndPort, UsedBy = p.UsedBy
            };
            var ports = (await _context.PortsProtocols.AsNoTracking()
                .Where(p => p.ParentId == planId && p.ParentModule == module).ToListAsync(cancellationToken)).Select(Port).ToList();
            // Asset ports are kept out of Ports and appear only in AllPorts, which lists the
            // plan's own ports first and then the asset ports; interconnect ports are in neither.
            var assetPorts = (await _context.PortsProtocols.AsNoTracking()
                .Where(p => assetIds.Contains(p.ParentId) && p.ParentModule == "assets").ToListAsync(cancellationToken)).Select(Port).ToList();

            var interconnectRecords = await _context.Interconnections.AsNoTracking()
                .Where(i => i.ParentId == planId && i.ParentModule == module).ToListAsync(cancellationToken);
            var interconnectIds = interconnectRecords.Select(i => i.Id).ToList();
            var interconnectPorts = (await _context.PortsProtocols.AsNoTracking()
                .Where(p => interconnectIds.Contains(p.ParentId) && p.ParentModule == "interconnects").ToListAsync(cancellationToken)).Select(Port).ToList();

            // Deviations are reached through their ParentIssue, so only deviations of issues
            // parented to this plan are returned.
            var deviations = await _context.Deviations.AsNoTracking()
                .Where(d => d.ParentIssue.ParentId == planId && d.ParentIssue.ParentModule == module).ToListAsync(cancellationToken);
            var risks = await _context.Risks.AsNoTracking()
                .Where(r => r.ParentId == planId && r.ParentModule == module).ToListAsync(cancellationToken);

            // Members not set here, such as SecurityPlan, Comments, Issues, Stakeholders,
            // checklists and components, are left at their defaults for the caller to fill.
            // StatementJustification joins the non-empty justifications with spaces: "A", null,
            // "C" gives "A C", and all empty gives "". Implementations whose Control did not load
            // are skipped. Of each control's lists, only Assessments is filled; the others start
            // empty.
            return new SecurityPlanAggregateResult
            {
                Teams = teams,
                References = references,
                Attachments = attachments,
                Assets = assets,
                Classification = classifications.Select(x => new NormalizedClassifications
                {
                    Title = x.t.Title,
                    Identifier = x.t.Identifier,
                    Confidentiality = x.t.Confidentiality,
                    Integrity = x.t.Integrity,
                    Availability = x.t.Availability,
                    AdjustedConfidentiality = x.c.AdjustedConfidentiality,
                    AdjustedIntegrity = x.c.AdjustedIntegrity,
                    AdjustedAvailability = x.c.AdjustedAvailability,
                    StatementJustification = string.Join(" ", new[] { x.c.ConfidentialityJustification, x.c.IntegrityJustification, x.c.AvailabilityJustification }
                        .Where(j => !string.IsNullOrEmpty(j)))
                }).ToList(),
                Cryptography = cryptography,
                SystemRoles = systemRoles,
                Authorizations = authorizations,
                NormalizedControls = controls.Where(c => c.Control != null).Select(c => new NormalizedControls
                {
                    // The implementation's id (the documents link the control by it, the SLCM sheet reads its
                    // parameters and tests by it), the implementation and its control.
                    Control = (c.Id, c, c.Control),
                    InheritedControls = new List<InheritedControls>(),
                    ImplementingRoles = new List<ImplementingRoles>(),
                    Attachments = new List<files>(),
                    Evidence = new List<files>(),
                    Links = new List<links>(),
                    Comments = new List<comments>(),
                    Objectives = new List<NormalizedObjectives>(),
                    Parameters = new List<NormalizedParameter>(),
                    Assessments = controlAssessments.Where(a => a.ParentId == c.Id).ToList()
                }).ToList(),
                Ports = ports,
                AllPorts = ports.Concat(assetPorts).ToList(),
                Interconnects = interconnectRecords.Select(i => (object)new
                {
                    // Each interconnect is paired with the ports whose ParentId equals its id,
                    // taken from the ports loaded in one query for all of the plan's
                    // interconnects.
                    Interconnect = i,
                    PortsProtocols = interconnectPorts.Where(p => p.ParentId == i.Id).ToList()
                }).ToList(),
                Deviations = deviations,
                Risks = risks.Select(r => new NormalizedRisk { Risk = r }).ToList()
            };
        }
    }
}
