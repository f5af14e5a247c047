/*
 * Serves tenant-scoped HTTP endpoints that list, count, find, create, update and delete risk trend
 * records, each an assessment tied to a parent risk through RiskId. Every action first turns the
 * signed-in user name into a tenant ID through the user service, and every query is filtered by
 * that tenant. Writes save the trend first and then look up the parent risk in the same tenant and
 * copy assessment values onto it, which is a second save. After a delete, the parent takes the
 * values of the most recent remaining trend by DateAssessed. Reads use no-tracking queries and map
 * entities to view models with AutoMapper, except the scores endpoint, which projects a smaller
 * shape.
 */
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;


namespace atlas.Controllers
{
    /// <summary>
    /// The class-level Authorize requires an authenticated caller for every action. Each action's
    /// Roles list narrows this further, and holding any one of the comma-separated roles is enough.
    /// ReadOnly appears only on the GET actions, so it cannot reach Create, Update or Delete.
    /// </summary>
    [Authorize]
    [Route("/api/riskTrends")]
    public class RiskTrendsController : Controller
    {
        /// <summary>
        /// The database context, AutoMapper and user service are injected per request. The context
        /// tracks entities loaded without AsNoTracking, so changes made to them are written by the
        /// next SaveChangesAsync.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;

        public RiskTrendsController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/riskTrends/getAllByParent/{intID}")]
        public async Task<ActionResult<List<RiskTrendViewModel>>> GetAllByParent(int intID)
        {
            #region validate bearer contains a valid tenant ID
            // The tenant ID comes from the user service, not from the request. A client therefore
            // cannot pick another tenant's data by changing the route or body.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            #endregion validate bearer contains a valid tenant ID

            #region get not null list returned
            // Results are limited to the tenant and to one parent risk, with the newest assessment
            // first. AsNoTracking is used because nothing here is modified. ToListAsync returns an
            // empty list rather than null when no rows match.
            List<RiskTrends>? lstRiskTrend = await context.RiskTrends.AsNoTracking().Where(x=> x.TenantsId == tenantId && x.RiskId == intID).OrderByDescending(x=>x.DateAssessed).ToListAsync();
            #endregion get not null list returned

            #region return the results
            // Both branches answer 200 with a JSON array. An unknown risk ID or a risk with no
            // trends yields an empty array, never a 404.
            if (lstRiskTrend?.Count > 0)
                return Ok(mapper.Map<List<RiskTrendViewModel>>(lstRiskTrend));
            return Ok(new List<RiskTrendViewModel>());
            #endregion return the results
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/riskTrends/getScoresByParent/{intID}")]
        public async Task<IEnumerable<object>> GetScoresByParent(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Rows are ordered oldest first, the reverse of getAllByParent, so reading the result
            // in order walks forward through the assessment dates. The Select keeps only the date,
            // three scores, Difference and AnnualLossExpectancy, so the other columns are not
            // loaded.
            var result = await context.RiskTrends.AsNoTracking()
                                 .Where(x => x.TenantsId == tenantId && x.RiskId == intID)
                                 .OrderBy(x => x.DateAssessed)
                                 .Select(x => new
                                 {
                                     x.DateAssessed,
                                     x.InherentRiskScore,
                                     x.ResidualRiskScore,
                                     x.TargetRiskScore,
                                     x.Difference,
                                     x.AnnualLossExpectancy
                                 })
                                 .ToListAsync();

            // The list is returned directly and serialized as a 200 response. When no rows match,
            // the response is an empty array.
            return result;
        }


        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/riskTrends/getCount")]
        public async Task<int> GetCount()
        {
            #region validate bearer contains a valid tenant ID
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            #endregion validate bearer contains a valid tenant ID

            #region return total number
            // The count covers every trend in the tenant across all risks, not the trends of one
            // risk.
            int intResult = await context.RiskTrends.AsNoTracking().Where(x => x.TenantsId == tenantId).CountAsync();
            return intResult;
            #endregion return total number
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
        public async Task<IActionResult> Create([FromBody] RiskTrendCreateModel d)
        {
            // Model binding validation runs before any database work, so an invalid body never
            // reaches the tenant lookup or the insert.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // Retrieve the tenant ID and user ID
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The user ID string is stamped as both creator and last updater of the new trend, and
            // below as last updater of the parent risk.
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // Map the create model to the entity

            RiskTrends riskTrend = new RiskTrends
            {
                Analysis = d.Analysis,
                RiskTrend = d.RiskTrend,
                CostImpact = d.CostImpact,
                ScheduleImpact = d.ScheduleImpact,
                DateAssessed = d.DateAssessed,
                InherentProbability = d.InherentProbability,
                InherentConsequence  = d.InherentConsequence,
                ThreatChanges  = d.ThreatChanges,
                MitigationEffectiveness  = d.MitigationEffectiveness,
                ResidualProbability  = d.ResidualProbability,
                ResidualConsequence  = d.ResidualConsequence,
                ResidualRisk  = d.ResidualRisk,
                InherentRiskScore  = d.InherentRiskScore,
                ResidualRiskScore  = d.ResidualRiskScore,
                TargetRiskScore  = d.TargetRiskScore,
                Difference  = d.Difference,
                ThreatEventFrequency  = d.ThreatEventFrequency,
                RiskExposure  = d.RiskExposure,
                LossEventFrequency  = d.LossEventFrequency,
                MinimumLoss = d.MinimumLoss,
                MaximumLoss  = d.MaximumLoss,
                ExpectedLost  = d.ExpectedLost,
                AnnualLossExpectancy  = d.AnnualLossExpectancy,
                Assumptions  = d.Assumptions,
                RiskId  = d.RiskId,
                RiskStrategy = d.RiskStrategy,
                OperationalRequirements = d.OperationalRequirements,
                ImpactDescription = d.ImpactDescription,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                TenantsId = tenantId
            };

            // A UUID supplied by the client is kept as sent. When it is null or empty a new GUID
            // string is generated instead. For example, sending "" stores a fresh value like
            // Guid.NewGuid().ToString().
            if (string.IsNullOrEmpty(d.UUID))
            {
                riskTrend.UUID = Guid.NewGuid().ToString();
            }
            else
            {
                riskTrend.UUID = d.UUID;
            }
            // Both timestamps use UtcNow and are read separately, so they can differ by a tiny
            // amount.
            riskTrend.DateCreated = DateTime.UtcNow;
            riskTrend.DateLastUpdated = DateTime.UtcNow;

            // Add record to context and save changes
            context.RiskTrends.Add(riskTrend);
            // This first save commits the trend on its own. If the parent lookup below finds
            // nothing, the trend stays saved and the parent is left unchanged.
            await context.SaveChangesAsync();

            // The parent is matched on both RiskId and the caller's tenant. A RiskId that belongs
            // to another tenant finds nothing, so that risk is not touched.
            risks? result = await context.Risks.Where(x => x.Id == d.RiskId && x.TenantsId == tenantId).FirstOrDefaultAsync();
            // When the parent exists, it takes the new assessment. InherentProbability and
            // InherentConsequence go into Probability and Consequence, and Status is forced to
            // Open with DateClosed cleared, which reopens a closed risk. NextAssessmentDueDate is
            // set from UtcNow by RiskAssessmentFrequency, and a frequency matching none of the six
            // strings leaves it as it was. As a worked example, Quarterly on 31 January gives 30
            // April, because AddMonths clamps to the last day of the month. TargetRiskScore and
            // the loss fields are not copied to the parent.
            if (result != null)
            {
                result.Probability = d.InherentProbability;
                result.Consequence = d.InherentConsequence;
                result.MitigationEffectiveness = d.MitigationEffectiveness;
                result.ResidualProbability = d.ResidualProbability;
                result.ResidualConsequence = d.ResidualConsequence;
                result.ResidualRisk = d.ResidualRisk;
                result.InherentRiskScore = d.InherentRiskScore;
                result.ResidualRiskScore = d.ResidualRiskScore;
                result.Difference = d.Difference;
                result.Status = "Open";
                result.DateClosed = null;
                result.DateLastAssessed = DateTime.UtcNow;
                result.LastUpdatedById = strUser;
                result.DateLastUpdated = DateTime.UtcNow;
                result.RiskStrategy = d.RiskStrategy;
                result.OperationalRequirements = d.OperationalRequirements;
                result.ImpactDescription = d.ImpactDescription;

                // Calculate NextAssessmentDueDate
                if (result.RiskAssessmentFrequency == "Monthly")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddMonths(1);
                else if (result.RiskAssessmentFrequency == "Quarterly")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddMonths(3);
                else if (result.RiskAssessmentFrequency == "Every 6 Months")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddMonths(6);
                else if (result.RiskAssessmentFrequency == "Annually")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddYears(1);
                else if (result.RiskAssessmentFrequency == "Bi-Annually")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddYears(2);
                else if (result.RiskAssessmentFrequency == "Tri-Annually")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddYears(3);

                // Save changes to the context
                await context.SaveChangesAsync();
            }
            // The response echoes the request model as received. Values set on the server, such as
            // a generated UUID, the new Id or the timestamps, are not in it.
            return Ok(d);
        }

        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] RiskTrendCreateModel d)
        {
            // An invalid body is rejected before the ID check and before any database access.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // The body's Id must be positive. The record actually updated is chosen by the route
            // ID, not by d.Id.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            #region Retrieve the tenant ID and user ID
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            #endregion Retrieve the tenant ID and user ID

            #region Retrieve the record from the database based on the ID
            // Filtering by tenant means an ID belonging to another tenant is treated as not found.
            // This query is tracked, so the assignments below are picked up when saving.
            RiskTrends riskTrend = await context.RiskTrends
                .Where(x => x.Id == ID)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            #endregion Retrieve the record from the database based on the ID

            #region Check if the record was found
            // A missing record returns 404 before any field or parent is changed.
            if (riskTrend == null)
            {
                return NotFound();
            }
            #endregion Check if the record was found

            #region Map the updated properties to the existing record
            // Every listed field is overwritten from the body, so a field left out of the JSON
            // replaces the stored value with the model's default. CreatedById, DateCreated and
            // UUID keep their stored values.
            riskTrend.Analysis = d.Analysis;
            riskTrend.RiskTrend = d.RiskTrend;
            riskTrend.CostImpact = d.CostImpact;
            riskTrend.ScheduleImpact = d.ScheduleImpact;
            riskTrend.DateAssessed = d.DateAssessed;
            riskTrend.InherentProbability = d.InherentProbability;
            riskTrend.InherentConsequence  = d.InherentConsequence;
            riskTrend.ThreatChanges  = d.ThreatChanges;
            riskTrend.MitigationEffectiveness  = d.MitigationEffectiveness;
            riskTrend.ResidualProbability  = d.ResidualProbability;
            riskTrend.ResidualConsequence  = d.ResidualConsequence;
            riskTrend.ResidualRisk  = d.ResidualRisk;
            riskTrend.InherentRiskScore  = d.InherentRiskScore;
            riskTrend.ResidualRiskScore  = d.ResidualRiskScore;
            riskTrend.TargetRiskScore  = d.TargetRiskScore;
            riskTrend.Difference  = d.Difference;
            riskTrend.RiskStrategy = d.RiskStrategy;
            riskTrend.OperationalRequirements = d.OperationalRequirements;
            riskTrend.ImpactDescription = d.ImpactDescription;
            riskTrend.ThreatEventFrequency = d.ThreatEventFrequency;
            riskTrend.RiskExposure = d.RiskExposure;
            riskTrend.LossEventFrequency = d.LossEventFrequency;
            riskTrend.MinimumLoss = d.MinimumLoss;
            riskTrend.MaximumLoss = d.MaximumLoss;
            riskTrend.ExpectedLost = d.ExpectedLost;
            riskTrend.AnnualLossExpectancy = d.AnnualLossExpectancy;
            riskTrend.Assumptions = d.Assumptions;
            // RiskId can change here, which moves the trend to another risk. The parent refreshed
            // below is the one named by d.RiskId, and the previous parent is not recalculated.
            riskTrend.RiskId = d.RiskId;

            riskTrend.LastUpdatedById = strUser;
            riskTrend.DateLastUpdated = DateTime.UtcNow;
            // TenantsId is set to the caller's tenant, the same value the lookup was filtered on,
            // so the record stays in its tenant.
            riskTrend.TenantsId = tenantId;
            #endregion Map the updated properties to the existing record

            #region Update the record in the context and save changes

            // Update marks the whole entity as modified, so SaveChangesAsync writes all of its
            // columns.
            context.RiskTrends.Update(riskTrend); 
            // The trend is committed before the parent update, so a failure in the second save
            // leaves the updated trend without a refreshed parent.
            await context.SaveChangesAsync();
            #endregion Update the record in the context and save changes

            #region update parent
            //if risk is parent to risk trend update it with current assessement
            risks? result = await context.Risks.Where(x => x.Id == d.RiskId && x.TenantsId == tenantId).FirstOrDefaultAsync();
            // The parent sync is the same as in Create. It copies the assessment, reopens the
            // risk, stamps the updater and recomputes NextAssessmentDueDate from the parent's
            // frequency.
            if (result != null)
            {
                result.Probability = d.InherentProbability;
                result.Consequence = d.InherentConsequence;
                result.MitigationEffectiveness = d.MitigationEffectiveness;
                result.ResidualProbability = d.ResidualProbability;
                result.ResidualConsequence = d.ResidualConsequence;
                result.ResidualRisk = d.ResidualRisk;
                result.InherentRiskScore = d.InherentRiskScore;
                result.ResidualRiskScore = d.ResidualRiskScore;
                result.Difference = d.Difference;
                result.Status = "Open";
                result.DateClosed = null;
                result.DateLastAssessed = DateTime.UtcNow;
                result.LastUpdatedById = strUser;
                result.DateLastUpdated = DateTime.UtcNow;
                result.RiskStrategy = d.RiskStrategy;
                result.OperationalRequirements = d.OperationalRequirements;
                result.ImpactDescription = d.ImpactDescription;

                // Calculate NextAssessmentDueDate
                if (result.RiskAssessmentFrequency == "Monthly")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddMonths(1);
                else if (result.RiskAssessmentFrequency == "Quarterly")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddMonths(3);
                else if (result.RiskAssessmentFrequency == "Every 6 Months")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddMonths(6);
                else if (result.RiskAssessmentFrequency == "Annually")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddYears(1);
                else if (result.RiskAssessmentFrequency == "Bi-Annually")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddYears(2);
                else if (result.RiskAssessmentFrequency == "Tri-Annually")
                    result.NextAssessmentDueDate = DateTime.UtcNow.AddYears(3);

                // Save changes to the context
                await context.SaveChangesAsync();
            }
            #endregion update parent

            // Return a success response
            return Ok(d);
        }

        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            #region Retrieve the tenant ID and user ID
            // Only the tenant is needed here, because Delete stamps no user onto either record.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            #endregion Retrieve the tenant ID and user ID

            #region Retrieve the record from the database based on the ID
            // This query is tracked, without AsNoTracking, because the entity is passed to Remove
            // below.
            RiskTrends? riskTrend = await context.RiskTrends.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            #endregion Retrieve the record from the database based on the ID

            #region Check if the record was found
            // A missing or foreign-tenant ID returns 404, and then no parent is modified.
            if (riskTrend == null)
            {
                return NotFound();
            }
            #endregion Check if the record was found

            // RiskId is read before removal so the parent can still be found after the trend is
            // gone.
            int riskId = riskTrend.RiskId;

            // The replacement assessment is chosen before the delete, and the deleted ID is
            // excluded. For example, if trends were assessed in January, March and May, deleting
            // May selects March, and deleting January selects May.
            RiskTrends? last = await context.RiskTrends.Where(x => x.TenantsId == tenantId && x.RiskId == riskId && x.Id != ID).OrderByDescending(x => x.DateAssessed).FirstOrDefaultAsync();

            #region Remove the record from the context and save changes
            // Remove the record from the context and save changes
            context.Remove(riskTrend);
            // The delete is committed before the parent is adjusted.
            await context.SaveChangesAsync();
            #endregion Remove the record from the context and save changes

            #region update the parent with the previous items, if we run out set them to zero/null.
            //if risk is parent to risk trend update it with previous assessement

            risks? result = await context.Risks.Where(x => x.Id == riskId && x.TenantsId == tenantId).FirstOrDefaultAsync();
            // When the parent is not found in the tenant, the delete still succeeds and only the
            // trend is removed.
            if (result != null)
            {
                // With no trends left for the risk, its assessment fields are reset. Scores become
                // 0, text fields become empty strings, and DateLastAssessed and
                // NextAssessmentDueDate become null.
                if (last == null)
                {
                    result.InherentRiskScore = 0;
                    result.Consequence = String.Empty;
                    result.Probability = String.Empty;
                    result.MitigationEffectiveness = String.Empty;
                    result.ResidualProbability = String.Empty;
                    result.ResidualConsequence = String.Empty;
                    result.ResidualRisk = String.Empty;
                    result.ResidualRiskScore = 0;
                    result.DateLastAssessed = null;
                    result.RiskStrategy = String.Empty;
                    result.OperationalRequirements = String.Empty;
                    result.ImpactDescription = String.Empty;
                    result.NextAssessmentDueDate = null;
                }else
                {
                    // Otherwise the parent takes the remaining latest trend's values, mapping
                    // InherentConsequence and InherentProbability to Consequence and Probability.
                    // DateLastAssessed becomes that trend's DateAssessed. Status, Difference and
                    // NextAssessmentDueDate are not changed in this branch.
                    result.InherentRiskScore = last.InherentRiskScore;
                    result.Consequence = last.InherentConsequence;
                    result.Probability = last.InherentProbability;
                    result.MitigationEffectiveness = last.MitigationEffectiveness;
                    result.ResidualProbability = last.ResidualProbability;
                    result.ResidualConsequence = last.ResidualConsequence;
                    result.ResidualRisk = last.ResidualRisk;
                    result.ResidualRiskScore  = last.ResidualRiskScore;
                    result.DateLastAssessed = last.DateAssessed;
                    result.RiskStrategy = last.RiskStrategy;
                    result.OperationalRequirements = last.OperationalRequirements;
                    result.ImpactDescription = last.ImpactDescription;
                }
                // The parent is already tracked from the query above, and Update marks all of its
                // columns as modified for the save.
                context.Risks.Update(result);
                // Save changes to the context
                await context.SaveChangesAsync();
            }
            #endregion update the parent with the previous items, if we run out set them to zero/null.
            // Return a success response
            return Ok(ID);
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/riskTrends/find/{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            #region validate bearer contains a valid tenant ID
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            #endregion validate bearer contains a valid tenant ID

            #region get a single record
            // AsNoTracking is used because the record is only read and mapped. The tenant filter
            // turns another tenant's ID into a 404.
            RiskTrends? psRecord = await context.RiskTrends.AsNoTracking().Where(x => x.Id == intID).Where(x=> x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            #endregion get a single record

            #region return the results
            // A missing record gives 404, unlike getAllByParent, which answers an empty list.
            if (psRecord == null)
            {
                return NotFound();
            }
            else
            {
                // AutoMapper builds the view model from the entity. Which fields reach the
                // response depends on the mapping profile.
                var itmToReturn = mapper.Map<RiskTrendViewModel>(psRecord);
                return Ok(itmToReturn);
            }
            #endregion return the results
        }

        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/riskTrends/findByGUID/{strGUID}")]
        public async Task<IActionResult> FindByGUID(string strGUID)
        {
            #region validate bearer contains a valid tenant ID
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            #endregion validate bearer contains a valid tenant ID

            #region get a single record
            // The UUID is matched by exact string comparison within the tenant. The query has no
            // OrderBy, so if the tenant had duplicate UUIDs, which row is returned is not fixed by
            // the query.
            RiskTrends? psRecord = await context.RiskTrends.AsNoTracking().Where(x => x.UUID == strGUID).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();
            #endregion get a single record

            #region return the results
            // An unmatched UUID, including one that exists only in another tenant, gives 404.
            if (psRecord == null)
            {
                return NotFound();
            }
            else
            {
                // The mapping is the same as in Find, so both lookups return the same view model
                // shape.
                var itmToReturn = mapper.Map<RiskTrendViewModel>(psRecord);
                return Ok(itmToReturn);
            }
            #endregion return the results
        }

    }
}
