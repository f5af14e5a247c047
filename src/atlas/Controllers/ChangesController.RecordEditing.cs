/*
 * Creates, updates, deletes and reads change records for the signed-in user's tenant. Create and
 * Update run Validate first and go ahead only when it returns an empty string. They then copy the
 * request fields onto the entity, save it, write an audit entry, and store a JSON snapshot of the
 * record as re-read by Get through TimeTravelService. Update and Delete look the record up by
 * route ID within the tenant, and for non-public records they check RBAC update rights before
 * changing anything. Find and Get share one RBAC-filtered, tenant-filtered query that loads
 * related entities; only Find writes a View audit entry and turns min-value window dates into
 * null.
 */
using Atlas.ResponseModels;
using atlas.Services;
using atlas.Models;
using Newtonsoft.Json;
using System.Linq.Expressions;
using Atlas.ServiceContracts;
using atlas.Helpers;
using LinqKit;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class ChangesController : Controller
    {
        /// <summary>
        /// Answers 400 with the model state or the validation text, otherwise 200 with the newly
        /// saved record mapped to a view model.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser")]
        public async Task<IActionResult> Create([FromBody] ChangesCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // Validate gathers every failed rule into one string, so the client gets all problems
            // at once rather than only the first.
            string strValidate = Validate(d);

            if (strValidate == String.Empty)
            {
                // The tenant is stamped on the new record so that the tenant-filtered queries in
                // Update, Delete, Find and Get can find it later.
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);

                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name, CancellationToken.None);


                //Crate a new record
                Changes c = new Changes();
                c.TenantsId = tenantId;
                c.DateCreated = DateTime.UtcNow;
                c.DateLastUpdated = DateTime.UtcNow;
                c.CreatedById = strUser;
                c.LastUpdatedById = strUser;
                c.UUID = Guid.NewGuid().ToString();
                c.ParentId = d.ParentId;
                c.ParentModule = d.ParentModule;
                c.Title = d.Title;
                c.Description = d.Description;
                c.FacilityId = d.FacilityId;
                c.ChangeOwnerId = d.ChangeOwnerId;
                c.DateRequested = d.DateRequested;
                c.StartChangeWindow = d.StartChangeWindow;
                c.EndChangeWindow = d.EndChangeWindow;
                c.OutageRequired = d.OutageRequired;
                c.OutageSummary = d.OutageSummary;
                c.Status = d.Status;
                c.DateChangeApproved = d.DateChangeApproved;
                c.DateWorkCompleted = d.DateWorkCompleted;
                c.ChangeType = d.ChangeType;
                c.Priority = d.Priority;
                c.ChangeReason = d.ChangeReason;
                c.SecurityImpactAssessment = d.SecurityImpactAssessment;
                c.ChangePlan = d.ChangePlan;
                c.RiskAssessment = d.RiskAssessment;
                c.RollbackPlan = d.RollbackPlan;
                c.CommunicationsPlan = d.CommunicationsPlan;
                c.Notes = d.Notes;
                c.OrgId = d.OrgId;
                c.LeadTesterId = d.LeadTesterId;
                c.TestPlan = d.TestPlan;
                c.TestResults = d.TestResults;
                c.DateTested = d.DateTested;
                context.Changes.Add(c);
                // The save comes before the audit, snapshot and response steps because they all
                // use c.Id as the stored record's key.
                await context.SaveChangesAsync();

                await _historyService.CreateAuditLog("changes", c.Id, "Create", CancellationToken.None);

                
                // The record is re-read through Get so the snapshot holds the same mapped view,
                // with related entities, that readers see; if the RBAC filter hides the record,
                // Get returns null and the snapshot is the JSON text "null".
                ChangesViewModel f = await Get(c.Id);

                //Write change to time machine
              var t = new TimeTravelService(context, null);
                // The snapshot is tied to the acting user, the record ID, the "changes" module and
                // the tenant.
                await t.CreateLinkAsync(strUser, c.Id, "changes", JsonConvert.SerializeObject(f), tenantId, CancellationToken.None);

                // The response is mapped from the tracked entity c, not from the snapshot f.
                return Ok(mapper.Map<ChangesViewModel>(c));
            }
            else
                return BadRequest(strValidate);

        }
        /// <summary>
        /// The route ID chooses the record; the body supplies the new field values.
        /// </summary>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] ChangesCreateModel d)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);

            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name, CancellationToken.None);

            // Because of the tenant filter, a record that belongs to another tenant returns
            // NotFound rather than Forbid.
            Changes? c = await context.Changes
                .Where(x => x.TenantsId == tenantId && x.Id == ID)
                .OrderBy(x => x.Id)
                .Include(x => x.CreatedBy)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .FirstOrDefaultAsync(CancellationToken.None);

            if (c == null)
                return NotFound();
            else
            {
                //Check RBAC was not set to public
                if (!c.IsPublic)
                {
                    // Records not marked public need update rights from the RBAC service; a
                    // refusal is logged with the record ID and user name and answered with 403.
                    if ((bool)!(await _rbacService.CanUpdate<Changes>(ID, User.Identity.Name, CancellationToken.None)))
                    {
                        _logger.LogWarning("Unauthorized Access Attempt on Change #" + c.Id + " by " + User.Identity.Name);
                        return Forbid();
                    }
                }

                //Validate all required fields are present
                string strValidate = Validate(d);
                // The route ID selects the record and the snapshot is taken from it; d.Id is only
                // required to be positive.
                if (d.Id > 0)
                {
                    // Permission is checked before validation, so an unauthorized caller gets 403
                    // even when the body is invalid.
                    if (strValidate == String.Empty)
                    {
                        //Update record
                        c.DateLastUpdated = DateTime.UtcNow;
                        // ParentId, ParentModule, tenant, creator, creation date and UUID are not
                        // copied, so an update cannot move a record to another parent or tenant or
                        // change who created it.
                        c.LastUpdatedById = strUser;
                        c.Title = d.Title;
                        c.Description = d.Description;
                        c.FacilityId = d.FacilityId;
                        c.ChangeOwnerId = d.ChangeOwnerId;
                        c.DateRequested = d.DateRequested;
                        c.StartChangeWindow = d.StartChangeWindow;
                        c.EndChangeWindow = d.EndChangeWindow;
                        c.OutageRequired = d.OutageRequired;
                        c.OutageSummary = d.OutageSummary;
                        c.Status = d.Status;
                        c.DateChangeApproved = d.DateChangeApproved;
                        c.DateWorkCompleted = d.DateWorkCompleted;
                        c.ChangeType = d.ChangeType;
                        c.Priority = d.Priority;
                        c.ChangeReason = d.ChangeReason;
                        c.SecurityImpactAssessment = d.SecurityImpactAssessment;
                        c.ChangePlan = d.ChangePlan;
                        c.RiskAssessment = d.RiskAssessment;
                        c.RollbackPlan = d.RollbackPlan;
                        c.CommunicationsPlan = d.CommunicationsPlan;
                        c.Notes = d.Notes;
                        c.OrgId = d.OrgId;
                        c.LeadTesterId = d.LeadTesterId;
                        c.TestPlan = d.TestPlan;
                        c.TestResults = d.TestResults;
                        c.DateTested = d.DateTested;
                        context.Changes.Update(c);
                        await context.SaveChangesAsync();

                        // The audit action is "Update", and a fresh snapshot follows it exactly as
                        // in Create.
                        await _historyService.CreateAuditLog("changes", c.Id, "Update", CancellationToken.None);

                        //Write change to time machine
                        ChangesViewModel f = await Get(c.Id);

                        var t = new TimeTravelService(context, null);
                        await t.CreateLinkAsync(strUser, c.Id, "changes", JsonConvert.SerializeObject(f), tenantId, CancellationToken.None);
                        return Ok(mapper.Map<ChangesViewModel>(c));
                    }
                    else
                        return BadRequest(strValidate);
                }
                else
                    return BadRequest("Invalid ID provided for updating the record.");
            }
        }

        /// <summary>
        /// NonAction keeps this helper out of routing, and IgnoreApi hides it from the API
        /// description.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(ChangesCreateModel c)
        {
            string strRet = string.Empty;

            // Messages from the parent check come first; each rule below adds its own message
            // ending in a newline.
            strRet += _validatorService.ValidateParent(c.ParentId, c.ParentModule);

            // Trimming before the check means a title made only of spaces counts as missing; the
            // same applies to the next six fields.
            if (string.IsNullOrEmpty(c.Title.Trim()))
                strRet += "Title is required.\n";

            if (string.IsNullOrEmpty(c.OutageRequired.Trim()))
                strRet += "Outage Required is required.\n";

            if(string.IsNullOrEmpty(c.Status.Trim()))
                strRet += "Status is required.\n";

            if(string.IsNullOrEmpty(c.ChangeOwnerId.Trim()))
                strRet += "Change Owner is required.\n";

            if (string.IsNullOrEmpty(c.ChangeType.Trim()))
                strRet += "Change Type is required.\n";

            if(string.IsNullOrEmpty(c.Priority.Trim()))
                strRet += "Priority is required.\n";

            if(string.IsNullOrEmpty(c.ChangeReason.Trim()))
                strRet += "Change Reason is required.\n";

            // DateTime.MinValue is treated here as a date that was not set.
            if (c.DateRequested == DateTime.MinValue)
                strRet += "Date Requested is required.\n";

            // The outage rules apply only when OutageRequired is exactly "Yes" and case-sensitive,
            // so "yes" skips both window checks.
            if(c.OutageRequired == "Yes")
            {
                if(c.StartChangeWindow == DateTime.MinValue)
                    strRet += "Change window start date is required if an outage is required.\n";
                if(c.EndChangeWindow == DateTime.MinValue)
                    strRet += "Change window end date is required if an outage is required.\n";

                // The summary is needed only for a completed change that had an outage, and it is
                // not trimmed, so a summary of spaces passes.
                if(c.Status == "Complete" && string.IsNullOrEmpty(c.OutageSummary))
                    strRet += "Outage summary is required.\n";
            }

            if(c.Status == "Approved")
            {
                if(!c.DateChangeApproved.HasValue)
                    strRet += "Date change approved is required if the status is Approved.\n";
            }

            // This check and the next one together mean that DateWorkCompleted must be present
            // exactly when Status is "Complete".
            if(c.Status == "Complete")
            {
                if(!c.DateWorkCompleted.HasValue)
                    strRet += "Date work completed must be entered if the status is Complete.\n";
            }

            // For example, Status "Approved" with DateWorkCompleted set and no DateChangeApproved
            // adds two messages: one from the Approved check and one from this check.
            if(c.Status != "Complete" )
            {
                if(c.DateWorkCompleted.HasValue)
                    strRet += "Date work completed cannot be entered unless the status is complete.\n";
            }

            // Order is checked only when both dates are set; a start of the 10th with an end of
            // the 9th fails, while equal dates pass.
            if (c.StartChangeWindow != DateTime.MinValue && c.EndChangeWindow != DateTime.MinValue) {
                if (c.StartChangeWindow > c.EndChangeWindow)
                    strRet += "Change window start date cannot be after the end date.\n";

            }
            // An empty result means valid; otherwise the string holds one message per line.
            return strRet;
        }


        /// <summary>
        /// Deletion passes three gates in turn: the role attribute, the RBAC update right for
        /// non-public records, and creator-or-Administrator.
        /// </summary>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);

            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name, CancellationToken.None);

            bool bAdmin = userSvc.IsUserInRole(User.Identity, "Administrator");

            // No related entities are loaded, because only IsPublic and CreatedById are read
            // before removal.
            Changes ch = await context.Changes
                .Where(x => x.TenantsId == tenantId && x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(CancellationToken.None);

            if (ch == null)
                return NotFound();
            else
            {
                //Check RBAC was not set to public
                if (!ch.IsPublic)
                {
                    if ((bool)!(await _rbacService.CanUpdate<Changes>(ID, User.Identity.Name, CancellationToken.None)))
                    {
                        _logger.LogWarning("Unauthorized Access Attempt on Change #" + ch.Id + " by " + User.Identity.Name);
                        return Forbid();
                    }
                }

                // Even when the RBAC check passes, or is skipped for a public record, only the
                // user who created the record or an Administrator may delete it.
                if (ch.CreatedById == strUser || bAdmin)
                {
                    Maintenance maint = new Maintenance(context);
                    // Related subsystem data for this ID and the "changes" module are cleaned up
                    // before the change row is removed and saved.
                    int y = maint.CleanupSubsystems(ID, "changes");
                    context.Remove(ch);

                    await context.SaveChangesAsync();

                    // The response body is the ID of the deleted record.
                    return Ok(ID);

                }
                else
                    return Forbid();
            }

        }

        /// <summary>
        /// The ReadOnly role is allowed here, unlike the write endpoints.
        /// </summary>
        [HttpGet("{intID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, ChangeUser, ReadOnly")]
        public async Task<IActionResult> Find(int intID)
        {

            // The queryable starts from the records this user may see under RBAC, and the tenant
            // and ID filters below narrow it further.
            IQueryable<Changes> db = _rbacService.FindByUser<Changes>(User.Identity.Name, CancellationToken.None);
            

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);


            // AsNoTracking fits a read-only lookup, because the result is only mapped and
            // returned.
            Changes? r = await db.AsNoTracking()
                .Include(x => x.CreatedBy)
                .Include(x => x.ChangeOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.Id == intID)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(CancellationToken.None);

            if (r == null)
                return NotFound();

            else
            {
                // The window dates are cleared after mapping so clients receive null instead of
                // the min-value date.
                ChangesViewModel f = mapper.Map<ChangesViewModel>(r);
             
                //Convert DateTime.Minimum dates to null for nullable DateTimes
                //Start Change window
                if(f.StartChangeWindow == DateTime.MinValue)
                    f.StartChangeWindow = null;

                if(f.EndChangeWindow == DateTime.MinValue)
                    f.EndChangeWindow = null;

                // A View entry is written only when the record was found; a NotFound response
                // leaves no audit entry.
                await _historyService.CreateAuditLog("changes", r.Id, "View", CancellationToken.None);

                return Ok(f);
            }


        }

        /// <summary>
        /// Uses the same query as Find but writes no audit entry and does not convert dates, so
        /// snapshots from Create and Update can hold min-value window dates where Find would return
        /// null.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<ChangesViewModel?> Get(int intID)
        {

            IQueryable<Changes> db = _rbacService.FindByUser<Changes>(User.Identity.Name, CancellationToken.None);


            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, CancellationToken.None);


            Changes? r = await db.AsNoTracking()
                .Include(x => x.CreatedBy)
                .Include(x => x.ChangeOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.Id == intID)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(CancellationToken.None);

            // Null means the record is outside the tenant, hidden by RBAC, or missing; callers get
            // no signal of which.
            if (r == null)
                return null;

            else
            {
                ChangesViewModel f = mapper.Map<ChangesViewModel>(r);
                return f;
            }


        }


    }
}
