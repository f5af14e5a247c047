/*
 * Fills in lineage foreign keys on issues, assessments and risks by following each record's parent
 * chain up through the other module tables. Each lookup loads its starting record for the current
 * tenant, hands the record's ParentModule and ParentId together with the entity itself to
 * findParent, then marks the entity updated and saves it once. findParent climbs one ancestor per
 * pass. On each pass it picks a DbSet by the module string, writes the ancestor's Id onto the
 * entity through dynamic binding, and then follows that ancestor's own parent link. The database
 * context and the tenant id read at construction are shared by every method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System.Threading;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using Atlas.Models;
using atlas.Models;

namespace atlas.Services
{
    /// <summary>
    /// Bound to the request context supplied at construction, so every lookup starts only from a
    /// record belonging to that request's tenant.
    /// </summary>
    public class LineageService : ILineageService
    {
        /// <summary>
        /// Shared by the lookups and findParent. The ancestor rows findParent reads and the entity
        /// it edits both go through this context, and the lookup's single SaveChangesAsync writes
        /// the edits.
        /// </summary>
        private readonly ATLASDbContext _atlasDbContext;
        /// <summary>
        /// Its TenantId limits which issue, assessment or risk a lookup can start from.
        /// </summary>
        private readonly RequestContext _requestContext;

        public LineageService(ATLASDbContext atlasDbContext, RequestContextAccessor requestContextAccessor)
        {
            _atlasDbContext = atlasDbContext;
            // Read once here, so if the accessor's RequestContext is replaced after construction,
            // this instance does not see the new one.
            _requestContext = requestContextAccessor.RequestContext;
        }

        /**
         * Main functions
         */
        public async Task<bool> IssueLookup(int intRecordId, string strUser, CancellationToken cancellationToken = default)
        {
            // strUser is not used. This overload only forwards to the two-argument version, so
            // both overloads return the same result for the same record.
            return await IssueLookup(intRecordId, cancellationToken);
        }

        /// <summary>
        /// Returns false, without saving, when the issue is not found for this tenant or has no
        /// parent. True means the walk ran and the save completed, not that any foreign key
        /// actually changed.
        /// </summary>
        public async Task<bool> IssueLookup(int intRecordId, CancellationToken cancellationToken = default)
        {
            // FirstOrDefaultAsync yields null instead of throwing when no row matches both the Id
            // and the current tenant.
            issues objIssue = await _atlasDbContext.Issues.Where(x => x.Id == intRecordId && x.TenantsId == _requestContext.TenantId).FirstOrDefaultAsync(cancellationToken);

            if (objIssue != null)
            {
                // 0 marks a record with no parent. Returning here skips both the walk and the
                // save.
                if (objIssue.ParentId == 0)
                {
                    return false;
                }
                int intParentId = objIssue.ParentId;
                string strParentModule = objIssue.ParentModule;

                // The walk starts at the parent, not at the issue. Example: issue 10 has parent
                // risk 5, and risk 5 has parent assessment 2, whose ParentId is 0. The walk sets
                // RiskId to 5 and AssessmentId to 2 on issue 10, then stops.
                await findParent(strParentModule, intParentId, objIssue, cancellationToken);
                // Update marks every property of the entity as modified, so the save writes the
                // whole row, not just the foreign keys findParent assigned.
                _atlasDbContext.Issues.Update(objIssue);
                // This is the only save. If the walk throws, for example when the token is
                // cancelled during a query, the changes made to the entity are not saved.
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Same flow as IssueLookup, applied to assessments. strUser is accepted but not used.
        /// </summary>
        public async Task<bool> AssessmentLookup(int intRecordId, string strUser, CancellationToken cancellationToken = default)
        {
            // Filters on the current tenant just as IssueLookup does, and yields null when no row
            // matches.
            assessments objAssessment = await _atlasDbContext.Assessments.Where(x => x.Id == intRecordId && x.TenantsId == _requestContext.TenantId).FirstOrDefaultAsync(cancellationToken);

            if (objAssessment != null)
            {
                if (objAssessment.ParentId == 0)
                {
                    return false;
                }
                int intParentId = objAssessment.ParentId;
                string strParentModule = objAssessment.ParentModule;

                // If the chain passes through another assessment, that ancestor's Id is written
                // into this assessment's own AssessmentId property.
                await findParent(strParentModule, intParentId, objAssessment, cancellationToken);
                _atlasDbContext.Assessments.Update(objAssessment);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Same flow as AssessmentLookup, applied to risks. The id parameter is spelled intRecordID
        /// here but plays the same role.
        /// </summary>
        public async Task<bool> RiskLookup(int intRecordID, string strUser, CancellationToken cancellationToken = default)
        {
            risks objRisk = await _atlasDbContext.Risks.Where(x => x.Id == intRecordID && x.TenantsId == _requestContext.TenantId).FirstOrDefaultAsync(cancellationToken);
            if (objRisk != null)
            {
                if (objRisk.ParentId == 0)
                {
                    return false;
                }
                int intParentId = objRisk.ParentId;
                string strParentModule = objRisk.ParentModule;

                // A risk that names itself as its own parent gets RiskId set to its own Id on the
                // first pass. The visited set then ends the walk on the second pass.
                await findParent(strParentModule, intParentId, objRisk, cancellationToken);
                _atlasDbContext.Risks.Update(objRisk);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Walks upward from the given parent, one record per pass, and writes each ancestor's Id
        /// onto the matching foreign-key property of t (AssessmentId, ControlId, RiskId and so on).
        /// The record passed as t is never written itself; only its ancestors are. If a module
        /// appears twice in the chain, the higher ancestor is written last and wins. For example, a
        /// risk whose parent is risk 7, whose parent is risk 3, ends with RiskId = 3. The walk
        /// stops when a ParentId is 0, a record is not found or is reached a second time, or the
        /// module name is not one of the strings below. The module names are compared exactly, so
        /// they are case-sensitive. The method always returns true; callers learn nothing about
        /// where the walk stopped.
        /// </summary>
        public async Task<bool> findParent(string strModule, int intId, dynamic t, CancellationToken cancellationToken)
        {
            // Any branch sets this to -1 to end the walk once the current pass finishes. Nothing
            // sets it back to a positive value.
            int intProcessing = 1;
            // Holds every (module, id) pair already processed. Both parts make up the key, so risk
            // 5 and issue 5 count as different records.
            var visited = new HashSet<(string, int)>();
            // HashSet.Add returns false for a pair that is already present. So a chain such as
            // risk 7 to risk 3 to risk 7 stops before risk 7 is loaded a second time, instead of
            // looping forever, and RiskId is left at 3.
            while (intProcessing > 0 && visited.Add((strModule, intId)))
            {
                // Module names are compared with ==, so a null or differently cased name matches
                // no branch and reaches the final else.
                if (strModule == "assessments")
                {
                    assessments objModule = await _atlasDbContext.Assessments.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        // t is dynamic, so the property is bound at run time. If the entity type
                        // has no AssessmentId, the binder throws and the catch writes the module
                        // and id to the console. The walk then carries on to this assessment's
                        // parent.
                        try
                        {
                            t.AssessmentId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("AssessmentId does not exist on " + strModule + " - " + intId);
                        }
                        // Moving to this record's ParentModule and ParentId climbs one level, and
                        // the next pass dispatches on the new module string.
                        if (objModule.ParentId != 0)
                        {
                            intId = objModule.ParentId;
                            strModule = objModule.ParentModule;
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        // A dangling reference, meaning a parent id with no matching row, ends the
                        // walk quietly. Keys written on earlier passes stay on t.
                        intProcessing = -1;
                    }
                }
                else if (strModule == "capabilities")
                {
                    Capabilities objModule = await _atlasDbContext.Capabilities.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.CapabilityId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("CapabilityId does not exist on " + strModule + " - " + intId);
                        }
                        // Capabilities end the walk: once CapabilityId is written, no further
                        // ancestor is followed.
                        intProcessing = -1;
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "components")
                {
                    Components objModule = await _atlasDbContext.Components.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.ComponentId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("ComponentId does not exist on " + strModule + " - " + intId);
                        }

                        // Components climb through SecurityPlansId instead of a ParentId and
                        // ParentModule pair, and the next module is always securityplans.
                        // SecurityPlansId can be null, and both null and 0 end the walk, so the
                        // cast on the next line only runs when a value is present. Example:
                        // component 4 with SecurityPlansId 9 sets ComponentId to 4, and the next
                        // pass loads security plan 9.
                        if (objModule.SecurityPlansId != 0 && objModule.SecurityPlansId != null)
                        {
                            intId = (int)objModule.SecurityPlansId;
                            strModule = "securityplans";
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "controls")
                {
                    // The controls module reads the ControlImplementation table, so ControlId
                    // receives the Id of a control implementation.
                    controlImplementation objModule = await _atlasDbContext.ControlImplementation.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.ControlId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("ControlId does not exist on " + strModule + " - " + intId);
                        }

                        // The parent link is followed exactly as for assessments, so a control can
                        // lead into any module named in its ParentModule.
                        if (objModule.ParentId != 0)
                        {
                            intId = objModule.ParentId;
                            strModule = objModule.ParentModule;
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "incidents")
                {
                    // Incidents climb through ParentId and ParentModule in the same way as the
                    // other chained modules.
                    incidents objModule = await _atlasDbContext.Incidents.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.IncidentId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("IncidentId does not exist on " + strModule + " - " + intId);
                        }

                        if (objModule.ParentId != 0)
                        {
                            intId = objModule.ParentId;
                            strModule = objModule.ParentModule;
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "issues")
                {
                    // An issue ancestor overwrites IssueId, including when the entity passed as t
                    // is itself an issue.
                    issues objModule = await _atlasDbContext.Issues.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.IssueId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("IssueId does not exist on " + strModule + " - " + intId);
                        }

                        if (objModule.ParentId != 0)
                        {
                            intId = objModule.ParentId;
                            strModule = objModule.ParentModule;
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "policies")
                {
                    // Policies keep climbing while they have a parent, unlike programs and
                    // capabilities.
                    policies objModule = await _atlasDbContext.Policies.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.PolicyId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("PolicyId does not exist on " + strModule + " - " + intId);
                        }

                        if (objModule.ParentId != 0)
                        {
                            intId = objModule.ParentId;
                            strModule = objModule.ParentModule;
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "programs")
                {
                    Atlas.Models.Programs objModule = await _atlasDbContext.Programs.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.ProgramId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("ProgramId does not exist on " + strModule + " - " + intId);
                        }
                        // Programs end the walk in the same way as capabilities: ProgramId is
                        // written and no further ancestor is followed.
                        intProcessing = -1;
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "projects")
                {
                    // Projects climb through ParentId and ParentModule in the same way as issues
                    // and risks.
                    projects objModule = await _atlasDbContext.Projects.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.ProjectId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("ProjectId does not exist on " + strModule + " - " + intId);
                        }

                        if (objModule.ParentId != 0)
                        {
                            intId = objModule.ParentId;
                            strModule = objModule.ParentModule;
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "requirements")
                {
                    // Requirements are read from the Requirements set and climb through their
                    // ParentModule in the same way.
                    Requirement objModule = await _atlasDbContext.Requirements.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.RequirementId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("RequirementId does not exist on " + strModule + " - " + intId);
                        }

                        if (objModule.ParentId != 0)
                        {
                            intId = objModule.ParentId;
                            strModule = objModule.ParentModule;
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "risks")
                {
                    // Several risk ancestors in a row each overwrite RiskId in turn, so the last
                    // risk reached is the one kept.
                    risks objModule = await _atlasDbContext.Risks.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.RiskId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("RiskId does not exist on " + strModule + " - " + intId);
                        }

                        if (objModule.ParentId != 0)
                        {
                            intId = objModule.ParentId;
                            strModule = objModule.ParentModule;
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "securityplans")
                {
                    security_plans objModule = await _atlasDbContext.SecurityPlans.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.SecurityPlanId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("SecurityPlanId does not exist on " + strModule + " - " + intId);
                        }

                        // A security plan whose parent is another security plan ends the walk
                        // here, so nested plans are not climbed and SecurityPlanId keeps the first
                        // plan reached. Example: plan 9 with ParentModule "programs" and ParentId
                        // 1 goes on to set ProgramId to 1.
                        if (objModule.ParentId != 0 && objModule.ParentModule != "securityplans")
                        {
                            intId = objModule.ParentId;
                            strModule = objModule.ParentModule;
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else if (strModule == "supplychain")
                {
                    // SupplyChain rows are read from the SupplyChain set, and the Id is written to
                    // SupplyChainId.
                    SupplyChain objModule = await _atlasDbContext.SupplyChain.Where(x => x.Id == intId).FirstOrDefaultAsync(cancellationToken);
                    if (objModule != null)
                    {
                        try
                        {
                            t.SupplyChainId = objModule.Id;
                        }
                        catch
                        {
                            Console.WriteLine("SupplyChainId does not exist on " + strModule + " - " + intId);
                        }

                        // This entity exposes its parent link as lowercase parentId and
                        // parentModule members. Apart from that, the step is the same as for the
                        // other chained modules.
                        if (objModule.parentId != 0)
                        {
                            intId = objModule.parentId;
                            strModule = objModule.parentModule;
                        }
                        else
                        {
                            intProcessing = -1;
                        }
                    }
                    else
                    {
                        intProcessing = -1;
                    }
                }
                else
                {
                    // Any module string not listed above, including null, ends the walk. t keeps
                    // whatever keys earlier passes assigned.
                    intProcessing = -1;
                }
            }
            // Returned whether or not any ancestor was found. The three lookups await this call
            // but do not read its value.
            return true;
        }
    }
}
