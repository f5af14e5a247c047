using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Atlas.Models;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.Extensions.Logging;
using atlas.Helpers;
using atlas.Services;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class SupplyChainController : Controller
    {
        /// <summary>
        /// Updates Supply Chain record.
        /// Fields that should be provided in the updated model:
        /// 1. Id - Unique identifier of the record to be updated.
        /// 2. Title - Title of the supply chain record.
        /// Note: Additional fields can be included in the update model if necessary.
        /// </summary>
        /// <param name="id">Unique identifier of the record to be updated.</param>
        /// <param name="d">Model containing the updated supply chain details.</param>
        /// <returns>
        /// A message indicating the outcome of the update operation.
        /// </returns>
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser")]
        public async Task<IActionResult> Update(int id, [FromBody] SupplyChainCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);

            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name, CancellationToken.None);

            // AsTracking is needed so the field assignments below are detected and written by
            // SaveChangesAsync. Filtering by tenant means an id from another tenant yields
            // NotFound rather than Forbid.
            var fromDb = await _context.SupplyChain
                .AsTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == id)
                .OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (fromDb == null)
                return NotFound();

            //integrate RBAC
            if (!fromDb.IsPublic)
            {
                // Only non-public records go through the role-based check; public records skip it
                // and can be updated by any caller with one of the listed roles.
                var isAuthorized = await _rbacService.CanUpdate<SupplyChain>(id, User.Identity.Name);
                if (!isAuthorized)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Supply Chain #" + fromDb.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            // Validation runs only after the record is found and authorized. A missing or
            // forbidden record therefore returns 404 or 403 before any validation message.
            string strErr = Validate(d);

            if (d.Id <= 0)
                return BadRequest("Invalid ID provided for updating the record.");

            // Validate signals success with exactly string.Empty; any accumulated message rejects
            // the whole update and nothing is written.
            if (strErr == string.Empty)
            {
                // Setting Audit Fields
                fromDb.DateLastUpdated = DateTime.UtcNow;
                fromDb.LastUpdatedById = strUser;

                fromDb.ContractNumber = d.ContractNumber;
                fromDb.Title = d.Title;
                fromDb.FIPS = d.FIPS;
                fromDb.StrategicTier = d.StrategicTier;
                fromDb.ContractType = d.ContractType;
                fromDb.Scope = d.Scope;
                fromDb.StartDate = d.StartDate;
                fromDb.EndDate = d.EndDate;
                fromDb.ContractOwnerId = d.ContractOwnerId;
                fromDb.ContractValue = d.ContractValue;
                fromDb.FundedAmount = d.FundedAmount;
                fromDb.ActualCosts = d.ActualCosts;
                fromDb.Status = d.Status;
                fromDb.ViolationURL = d.ViolationURL;
                fromDb.StockURL = d.StockURL;
                fromDb.DUNS = d.DUNS;
                fromDb.EIN = d.EIN;
                fromDb.CageCodes = d.CageCodes;
                fromDb.NAICS = d.NAICS;
                fromDb.StockSymbol = d.StockSymbol;
                fromDb.AribaNetworkId = d.AribaNetworkId;
                fromDb.FacilityId = d.FacilityId;
                fromDb.OrgId = d.OrgId;

                // Update marks every property of the entity as modified, so all mapped columns are
                // written, not just the changed ones.
                _context.SupplyChain.Update(fromDb);
                await _context.SaveChangesAsync();

                await _historyService.CreateAuditLog("supplychain", fromDb.Id, "Update", CancellationToken.None);

                // The snapshot is read back after SaveChangesAsync so it holds the saved values.
                // It goes through the same user-filtered, tenant-filtered query as Find and is not
                // tracked, so it does not reuse the tracked entity being edited.
                var model = await Get(fromDb.Id);
                TimeTravelService timeTravel = new TimeTravelService(_context, null);
                // The serialized view model is stored against the record id and tenant as a
                // point-in-time copy. It comes after the audit log entry, so both exist only when
                // the save succeeded.
                await timeTravel.CreateLinkAsync(strUser, fromDb.Id, "supplychain", JsonConvert.SerializeObject(model), tenantId);

                return Ok(_mapper.Map<SupplyChainViewModel>(fromDb));
            }
            else
            {
                return BadRequest(strErr);
            }

        }

        /// <summary>
        /// Validates the provided Supply Chain model against certain business rules and constraints.
        /// This ensures the data integrity and prevents any logical inconsistencies from being persisted in the database.
        /// </summary>
        /// <param name="sc">The supply chain model to validate.</param>
        /// <returns>
        /// A string containing validation error messages, or an empty string if the model is deemed valid.
        /// </returns>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(SupplyChainCreateModel? sc)
        {
            // Errors are appended, each ending in a newline, so one response reports every rule
            // that failed rather than only the first.
            string strErr = string.Empty;

            // The parent check runs first, so its messages lead the returned text.
            strErr += _validatorService.ValidateParent(sc.parentId, sc.parentModule);

            if (string.IsNullOrEmpty(sc.Title.Trim())) strErr += "Title is required.\n";
            if (string.IsNullOrEmpty(sc.ContractOwnerId.Trim())) strErr += "Contract Owner is required.\n";
            if (string.IsNullOrEmpty(sc.Status.Trim())) strErr += "Status is required.\n";
            // The dates are compared only when both are present; an open-ended start or end is
            // accepted. Equal dates pass.
            if (sc.StartDate.HasValue && sc.EndDate.HasValue && sc.StartDate > sc.EndDate)
                strErr += "The contract start date must be before the end date.\n";
            if (sc.ContractValue < 0) strErr += "The contract value cannot be less than zero.\n";
            if (sc.FundedAmount < 0) strErr += "The funded amount cannot be less than zero.\n";
            if (sc.ActualCosts < 0) strErr += "The actual costs cannot be less than zero.\n";
            // The three amount rules chain ContractValue >= FundedAmount >= ActualCosts. For
            // example, value 100, funded 80 and costs 90 fails only the funded-amount rule. Value
            // 100, funded 120 and costs 110 fails two rules.
            if (sc.FundedAmount > sc.ContractValue) strErr += "The contract funded amount cannot exceed the contract value.\n";
            if (sc.ActualCosts > sc.FundedAmount) strErr += "The contract actual costs cannot exceed the funded amount.\n";
            // Given the two preceding rules this follows from them, but it is still reported
            // separately when it fails.
            if (sc.ActualCosts > sc.ContractValue) strErr += "The contract actual costs cannot exceed the contract value.\n";

            return strErr;
        }

        /// <summary>
        /// Deletes Supply Chain record.
        /// Fields that should be provided in the deletion model:
        /// 1. Unique identifier of the record to be deleted.
        /// </summary>
        /// <param name="id">Unique identifier of the record to be deleted.</param>
        [HttpDelete("{id}")]

        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser")]

        public async Task<IActionResult> Delete(int id)
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);

            var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name, CancellationToken.None);

            // The administrator flag lets an administrator delete records created by other users;
            // non-administrators may delete only their own.
            bool bAdmin = _userSvc.IsUserInRole(User.Identity, "Administrator");
            var fromDb = await _context.SupplyChain
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == id)
                .OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (fromDb == null)
                return NotFound();

            //integrate RBAC
            if (!fromDb.IsPublic)
            {
                var isAuthorized = await _rbacService.CanUpdate<SupplyChain>(id, User.Identity.Name);
                if (!isAuthorized)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Supply Chain #" + fromDb.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }

            // This ownership check is in addition to the role-based check above. Passing the
            // role-based check alone is not enough to delete.
            if (fromDb.CreatedById == strUser || bAdmin)
            {
                Maintenance maintenance = new Maintenance(_context);
                // Subsystem cleanup runs before the child rows are loaded and removed.
                int iNumRecs = maintenance.CleanupSubsystems(id, "supplychain");

                //delete children/orphans prior to deleting parent
                var childAssessments = await _context.Assessments.Where(x => x.SupplyChainId == id).ToListAsync();
                foreach (var rec in childAssessments)
                {
                    _context.Remove(rec);
                }
                // Children are only marked for removal here. They are deleted together with the
                // parent in the single SaveChangesAsync below, so they go before the parent row.
                var childIssues = await _context.Issues.Where(x => x.SupplyChainId == id).ToListAsync();
                foreach (var rec in childIssues)
                {
                    _context.Remove(rec);
                }
                var childRisks = await _context.Risks.Where(x => x.SupplyChainId == id).ToListAsync();
                foreach (var rec in childRisks)
                {
                    _context.Remove(rec);
                }

                // The parent is removed last so that it is deleted in the same save as the
                // assessments, issues and risks that reference it.
                _context.Remove(fromDb);
                await _context.SaveChangesAsync();

                return Ok(id);
            }
            else
            {
                return Forbid();
            }
        }

        /// <summary>
        /// Finds and returns a Supply Chain Model by its Id.
        /// </summary>
        /// <param name="intId">The Id of the Supply Chain to find.</param>
        /// <returns>
        /// Returns an Ok status with the Supply Chain Model if found, NotFound if the Supply Chain doesn't exist,
        /// or BadRequest if there's an issue with the request.
        /// </returns>
        [HttpGet("{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser, ReadOnly")]
        public async Task<IActionResult> Find(int intId)
        {
            // FindByUser gives a query limited to records the user may see. The tenant filter is
            // added on top, so both must match.
            var db = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);
            SupplyChain? result;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);

            result = await db.Include(x => x.ContractOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.Id == intId)
                .Where(x => x.TenantsId == tenantId)
                .AsNoTracking()
                .OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (result == null)
                return NotFound();

            var model = _mapper.Map<SupplyChainViewModel>(result);

            // A View audit entry is written only by this lookup by id; the lookups by code,
            // network id and stock symbol write none.
            await _historyService.CreateAuditLog("supplychain", result.Id, "View", CancellationToken.None);

            return Ok(model);
        }

        //used for time travel
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<SupplyChainViewModel?> Get(int intId)
        {
            // This returns null instead of an action result so that Update can serialize the view
            // model directly.
            var db = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);
            SupplyChain? result;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);

            result = await db.Include(x => x.ContractOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.Id == intId)
                .Where(x => x.TenantsId == tenantId)
                .AsNoTracking()
                .OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (result == null)
                return null;

            SupplyChainViewModel? model = _mapper.Map<SupplyChainViewModel>(result);
            return model;
        }

        /// <summary>
        /// Finds and returns a Supply Chain Model by its UUID.
        /// </summary>
        /// <param name="strUUID">The UUID of the Supply Chain to find.</param>
        /// <returns>
        /// Returns an Ok status with the Supply Chain Model if found, NotFound if the Supply Chain doesn't exist,
        /// or BadRequest if there's an issue with the request.
        /// </returns>
        [HttpGet("findByUUID/{strUUID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser, ReadOnly")]
        public async Task<IActionResult> FindByUUID(string strUUID)
        {

            var db = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);
            SupplyChain? result;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);

            // No ordering is applied. If several rows in the tenant share the value, which one is
            // returned is not fixed.
            result = await db.Include(x => x.ContractOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.UUID == strUUID)
                .Where(x => x.TenantsId == tenantId)
                .AsNoTracking()
                .FirstOrDefaultAsync();

            if (result == null)
                return NotFound();

            var model = _mapper.Map<SupplyChainViewModel>(result);

            return Ok(model);
        }

        /// <summary>
        /// Like the other lookups, this applies both the user visibility filter and the tenant
        /// filter and returns 404 when neither yields a row.
        /// </summary>
        [HttpGet("findByAribaID/{strAriba}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser, ReadOnly")]
        public async Task<IActionResult> FindByAribaID(string strAriba)
        {

            var db = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);
            SupplyChain? result;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);

            // The network id is compared exactly. When several records in the tenant share it,
            // only one is returned, and which one is unspecified.
            result = await db.Include(x => x.ContractOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.AribaNetworkId == strAriba)
                .Where(x => x.TenantsId == tenantId)
                .AsNoTracking()
                .FirstOrDefaultAsync();

            if (result == null)
                return NotFound();

            var model = _mapper.Map<SupplyChainViewModel>(result);

            return Ok(model);
        }

        [HttpGet("findByStockSymbol/{strStock}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SupplyChainUser, ReadOnly")]
        public async Task<IActionResult> FindByStockSymbol(string strStock)
        {

            var db = _rbacService.FindByUser<SupplyChain>(User.Identity.Name);
            SupplyChain? result;

            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);

            // The stock symbol is compared exactly. Several contracts may share a symbol, but only
            // one is returned, in no defined order.
            result = await db.Include(x => x.ContractOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.StockSymbol == strStock)
                .Where(x => x.TenantsId == tenantId)
                .AsNoTracking()
                .FirstOrDefaultAsync();

            if (result == null)
                return NotFound();

            var model = _mapper.Map<SupplyChainViewModel>(result);

            return Ok(model);
        }
    }
}
