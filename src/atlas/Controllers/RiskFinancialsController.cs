/*
 * Exposes a tenant-scoped REST API for the financial figures attached to a risk. Create and Update
 * first check the model state and the Validate rules. They then stamp the caller's tenant and user
 * ids and save the record. A second save copies AnnualLossExpectancy into the parent risk's
 * FutureCosts. Every action looks up the tenant from the signed-in user name and filters queries
 * by it, so records from other tenants come back as missing. The read actions return mapped view
 * models, not entities.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using System.Collections.Generic;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level attribute only requires a signed-in user, so Find and FindByParentRisk are
    /// open to any role, while the write actions narrow access to the four listed roles.
    /// </summary>
    [Authorize]
    [Route("/api/riskFinancials")]
    public class RiskFinancialsController : Controller
    {
        #region Constructor and DI.
        private readonly ATLASDbContext context;
        private readonly AutoMapper.IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;
        public RiskFinancialsController(ATLASDbContext context, AutoMapper.IMapper mapper, IUserService userSvc, IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this._validatorService = validatorService;
        }
        #endregion

        #region CRUD

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
        public async Task<IActionResult> Create([FromBody] RiskFinancialsCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Validate returns an empty string only when every rule passes, so any text here means
            // at least one failure and goes back to the caller unchanged.
            string validationErrors = Validate(d);
            if (validationErrors == string.Empty)
            {
                // Both lookups key on the identity name; the tenant id both stamps the new record
                // and scopes the later parent-risk lookup.
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                RiskFinancials newRisk = new RiskFinancials();
                newRisk.IsPublic = d.IsPublic;
                // Each create gets a fresh GUID string, independent of the database-assigned Id.
                newRisk.UUID = Guid.NewGuid().ToString();
                newRisk.RiskId = d.RiskId;
                newRisk.ThreatEventFrequency = d.ThreatEventFrequency;
                newRisk.RiskExposure = d.RiskExposure;

                newRisk.LossEventFrequency = d.LossEventFrequency;
                newRisk.MinimumLoss = d.MinimumLoss;
                newRisk.MaximumLoss = d.MaximumLoss;
                newRisk.ExpectedLost = d.ExpectedLost;
                newRisk.AnnualLossExpectancy = d.AnnualLossExpectancy;
                newRisk.Assumptions = d.Assumptions;


                newRisk.DateCreated = DateTime.UtcNow;
                newRisk.DateLastUpdated = DateTime.UtcNow;
                newRisk.CreatedById = strUser;
                newRisk.LastUpdatedById = strUser;
                newRisk.TenantsId = tenantId;

                context.RiskFinancials.Add(newRisk);
                // This first save commits the financials record before the parent is touched, so
                // it stays stored even if no matching risk is found below.
                await context.SaveChangesAsync();
                
                // Risk Financials successfully added, update parent risk's FutureCosts field
                risks? objRisk = await context.Risks.Where(x => x.Id == newRisk.RiskId && x.TenantsId == tenantId).FirstOrDefaultAsync();
                // The risk is only updated when it belongs to the caller's tenant; a RiskId from
                // another tenant or an unknown RiskId leaves FutureCosts unchanged without an
                // error.
                if (objRisk != null)
                {
                    objRisk.FutureCosts = newRisk.AnnualLossExpectancy;

                    context.Risks.Update(objRisk);
                    await context.SaveChangesAsync();
                }

                // Returns the saved entity, including its generated Id, UUID and audit fields.
                return Ok(newRisk);
            }
            else
            {
                return BadRequest(validationErrors);
            }
        }

        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] RiskFinancialsCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Validation runs first, but the Id check below is answered before its result is used.
            string validationErrors = Validate(d);
            // This tests the Id in the body, while the record to change is chosen by the route ID;
            // the body Id only has to be positive.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (validationErrors == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                // Filtering by tenant makes a record owned by another tenant indistinguishable
                // from a missing one, giving NotFound.
                var existingRisk = await context.RiskFinancials
                    .Where(x => x.TenantsId == tenantId && x.Id == ID)
                    .OrderBy(x => x.Id).FirstOrDefaultAsync();

                var objRiskFinancials = existingRisk;
                if (objRiskFinancials == null)
                {
                    return NotFound();
                }
                objRiskFinancials.IsPublic = d.IsPublic;
                // RiskId may change here; the parent update below then writes FutureCosts only on
                // the newly referenced risk.
                objRiskFinancials.RiskId = d.RiskId;
                objRiskFinancials.ThreatEventFrequency = d.ThreatEventFrequency;
                objRiskFinancials.RiskExposure = d.RiskExposure;

                objRiskFinancials.LossEventFrequency = d.LossEventFrequency;
                objRiskFinancials.MinimumLoss = d.MinimumLoss;
                objRiskFinancials.MaximumLoss = d.MaximumLoss;
                objRiskFinancials.ExpectedLost = d.ExpectedLost;
                objRiskFinancials.AnnualLossExpectancy = d.AnnualLossExpectancy;
                objRiskFinancials.Assumptions = d.Assumptions;

                objRiskFinancials.DateLastUpdated = DateTime.UtcNow;
                objRiskFinancials.LastUpdatedById = strUser;

                context.RiskFinancials.Update(objRiskFinancials);
                await context.SaveChangesAsync();

                risks? objRisk = await context.Risks.Where(x => x.Id == objRiskFinancials.RiskId && x.TenantsId == tenantId).FirstOrDefaultAsync();
                if (objRisk != null)
                {
                    objRisk.FutureCosts = objRiskFinancials.AnnualLossExpectancy;

                    context.Risks.Update(objRisk);
                    await context.SaveChangesAsync();
                }

                // Echoes the request model rather than the stored entity, so server-set fields
                // such as the audit stamps are not in the response.
                return Ok(d);
            }
            else
            {
                return BadRequest(validationErrors);
            }
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(RiskFinancialsCreateModel r)
        {
            string msg = string.Empty;

            if (r.RiskId <= 0)
            {
                msg += "Parent Risk is required.\n";
            }
            if (r.ThreatEventFrequency <= 0)
            {
                msg += "Threat Event Frequency is required and must be greater than zero.\n";
            }
            if (r.RiskExposure <= 0)
            {
                msg += "Risk Exposure is required and must be greater than zero.\n";
            }
            else if (r.RiskExposure > 1)
            {
                msg += "Risk Exposure must be between 0 and 1.\n";
            }

            return msg;
        }

        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            // Deletion is tenant-scoped like the other actions; the parent risk's FutureCosts is
            // left as it was.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            RiskFinancials d = await context.RiskFinancials
                .Where(x => x.TenantsId == tenantId && x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            if (d == null)
            {
                return NotFound();
            }
            context.RiskFinancials.Remove(d);
            await context.SaveChangesAsync();

            // Returns the deleted ID so the client can drop it from its own list.
            return Ok(ID);
        }

        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The query is read-only with no tracking; the creator and updater users are loaded so
            // the mapper can fill the view model's user details.
            RiskFinancials d = await context.RiskFinancials
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .AsNoTracking()
                .Where(d => d.Id == intID && d.TenantsId == tenantId)
                .FirstOrDefaultAsync();
            if (d == null)
            {
                return NotFound();
            }
            var vm = mapper.Map<RiskFinancialsViewModel>(d);
            return Ok(vm);
        }

        [HttpGet]
        [Route("/api/riskFinancials/findByParentRisk/{intID}")]
        public async Task<IActionResult> FindByParentRisk(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // No ordering is applied, so if several records share this RiskId the query does not
            // fix which one is returned.
            RiskFinancials? d = await context.RiskFinancials
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .AsNoTracking()
                .Where(d => d.RiskId == intID && d.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            if (d == null)
            {
                // A risk without financials counts as a normal result: the caller gets a success
                // status with no body instead of a 404.
                return Ok(null);
            }
            var vm = mapper.Map<RiskFinancialsViewModel>(d);
            return Ok(vm);
        }

        #endregion
    }
}
