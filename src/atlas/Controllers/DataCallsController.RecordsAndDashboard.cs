/*
 * Handles the data call records of the caller's tenant: update, validation, delete, lookup by id,
 * and grouped counts and lists for dashboards and reports. Each endpoint resolves the tenant from
 * the signed-in user name and filters by it. Reads also start from the RBAC service's per-user
 * queryable. Update validates the body, saves the tracked entity and writes an audit entry. It
 * then re-reads the record through Get and stores its serialized form through TimeTravelService,
 * so Get must run after SaveChangesAsync to capture the saved values.
 */
#region

using atlas.Helpers;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Services;
using AutoMapper;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using atlas.ViewModels;

#endregion

namespace atlas.Controllers
{
    public partial class DataCallsController : Controller
    {
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser")]
        public async Task<IActionResult> Update(int id, [FromBody] DataCallCreateModel d)
        {
            // Rejects a malformed body before any user lookup or database work.
            if (!ModelState.IsValid) return BadRequest(ModelState);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // Tracking is turned on so that the field assignments below are saved. Because of the
            // tenant filter, an id that belongs to another tenant yields NotFound rather than
            // Forbid.
            var rec = await _context.DataCalls.AsTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (rec == null)
            {
                return NotFound();
            }
            // The RBAC update check runs only for non-public records. A public record can be
            // updated by any caller in the tenant who holds one of the listed roles.
            if (rec.IsPublic == false)
            {
                if (await _rbacService.CanUpdate<datacalls>(id, User.Identity.Name) == false)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Data Call #" + rec.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }
            // The route id chooses the record, and the body's Id only has to be positive. The
            // validation result is held until after that check.
            string strResult = Validate(d);
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            
            // Validate returns an empty string only when no rule added a message.
            if (strResult == string.Empty)
            {
                rec.DateLastUpdated = DateTime.UtcNow;
                rec.LastUpdatedById = strUser;
                rec.OtherTrackingNumber = d.OtherTrackingNumber;
                rec.DataCallLeadId = d.DataCallLeadId;
                rec.DateRequested = d.DateRequested;
                rec.DateDue = d.DateDue;
                rec.Status = d.Status;
                rec.DateCompleted = d.DateCompleted;
                rec.Title = d.Title;
                rec.Description = d.Description;
                rec.FacilityId = d.FacilityId;
                rec.OrgId = d.OrgId;
                // The lookup was filtered by this tenant, so this writes back the value the record
                // already has.
                rec.TenantsId = tenantId;
                _context.DataCalls.Update(rec);
                await _context.SaveChangesAsync().ConfigureAwait(true);
                await _historyService.CreateAuditLog("datacalls", rec.Id, "Update");
                // Re-reads the saved record with its navigations through the per-user query. If
                // that query excludes the record, Get returns null and the snapshot is the JSON
                // text "null".
                var currentJsonObj = await Get(rec.Id);
                var timeTravelService = new TimeTravelService(_context, null);
                await timeTravelService.CreateLinkAsync(strUser, rec.Id, "datacalls", JsonConvert.SerializeObject(currentJsonObj), tenantId);
                return Ok(_mapper.Map<DataCallViewModel>(rec));
            }

            return BadRequest(strResult);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(DataCallCreateModel dc)
        {
            // Appends one newline-terminated message per failed rule, starting with the parent
            // check. The caller treats an empty result as valid.
            string strTemp = string.Empty;
            strTemp += _validatorService.ValidateParent(dc.ParentId, dc.ParentModule);
            if (string.IsNullOrEmpty(dc.Title.Trim()))
            {
                strTemp += "Title is required.\n";
            }

            if (string.IsNullOrEmpty(dc.DataCallLeadId.Trim()))
            {
                strTemp += "Data Call Lead is required.\n";
            }
            
            if (string.IsNullOrEmpty(dc.Status.Trim()))
            {
                strTemp += "Status is required.\n";
            }

            // The match is exact and case-sensitive. Status "Completed" without DateCompleted
            // fails, and so does Status "Open" with a DateCompleted set.
            if (dc.Status == "Completed")
            {
                if (!dc.DateCompleted.HasValue)
                {
                    strTemp += "You must enter a date completed if the status is Completed.\n";
                }
            }
            else
            {
                if (dc.DateCompleted.HasValue)
                {
                    strTemp += "You cannote enter a date completed unless the status is Completed.\n";
                }
            }
            // A due date earlier than the requested date fails; equal dates pass.
            if (dc.DateRequested > dc.DateDue)
            {
                strTemp += "You cannot enter a date that is before the date requested.\n";
            }


            return strTemp;
        }

        [HttpDelete("{id}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser")]
        public async Task<IActionResult> Delete(int id)
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);
            // The admin flag is used below to let administrators delete records they did not
            // create.
            var bAdmin = _userSvc.IsUserInRole(User.Identity, "Administrator");
            var single = await _context.DataCalls.Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (single == null)
            {
                return NotFound();
            }
            if (single.IsPublic == false)
            {
                if (await _rbacService.CanUpdate<datacalls>(id, User.Identity.Name) == false)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Data Call #" + single.Id + " by " + User.Identity.Name);
                    return Forbid();
                }
            }
            // A caller who passes the RBAC check must still be the creator or an administrator;
            // anyone else gets Forbid.
            if (single.CreatedById == strUser || bAdmin)
            {
                var maintenance = new Maintenance(_context);
                // Related subsystem data is cleaned up before the record is removed. The count
                // this returns becomes the response body.
                var intDeleted = maintenance.CleanupSubsystems(id, "datacalls");
                _context.Remove(single);
                await _context.SaveChangesAsync();
                return Ok(intDeleted);
            }

            return Forbid();
        }

        [HttpGet("{intId}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
        public async Task<IActionResult> Find(int intId)
        {
            // Starts from the records this user may see, then narrows them to the tenant and id.
            var db = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var rec = await db.AsNoTracking()
                                .Include(x => x.DataCallLead)
                                .Include(x => x.LastUpdatedBy)
                                .Include(x => x.CreatedBy)
                                .Include(x => x.Facility)
                                .Include(x => x.Org)
                                .Where(x => x.Id == intId).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (rec == null)
            {
                return NotFound();
            }

            var result = _mapper.Map<DataCallViewModel>(rec);
            // A "View" audit entry is written only when a record is found and returned.
            await _historyService.CreateAuditLog("datacalls", rec.Id, "View");

            return Ok(result);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public async Task<DataCallViewModel?> Get(int intId)
        {
            var db = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            datacalls? rec = await db.AsNoTracking()
                .Include(x => x.DataCallLead)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Include(x => x.Facility)
                .Include(x => x.Org)
                .Where(x => x.Id == intId).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync();
            if (rec == null)
            {
                return null;
            }

            var result = _mapper.Map<DataCallViewModel>(rec);
            return result;
        }

        /// <summary>
        ///     Displays DataCall break down for use in a Dashboard
        /// </summary>
        /// <param name="strGroupBy"></param>
        /// <returns>Name, Count</returns>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
        [HttpGet]
        [Route("dashboard/{strGroupBy}")]
        public async Task<object> Dashboard(string strGroupBy)
        {
            var db = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Only a property path that resolves on datacalls and is not marked secret reaches the
            // dynamic query strings below.
            if (!IsPropertyPath(typeof(datacalls), strGroupBy))
            {
                return BadRequest("Invalid group by field.");
            }
            var dbSet = db.AsNoTracking().Include(x => x.DataCallLead).Where(x => x.TenantsId == tenantId).AsQueryable();
            // Groups by the given path, projects Name and Count, sorts by Name and keeps the first
            // ten groups. For example, grouping by Status with twelve distinct statuses returns
            // the ten that sort first.
            var dfreport = await dbSet.GroupBy(strGroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();
            return dfreport;
        }

        /// <summary>
        /// Resolves each dot-separated segment case-insensitively against the type of the previous
        /// segment. For "DataCallLead.FullName", DataCallLead is found on datacalls and FullName on
        /// its property type. Any unknown or secret segment makes the whole path invalid.
        /// </summary>
        private static bool IsPropertyPath(Type type, string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return false;
            foreach (var segment in path.Split('.'))
            {
                var prop = type.GetProperty(segment, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null || QueryHelper.IsSecret(prop)) return false;
                type = prop.PropertyType;
            }
            return true;
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
        [HttpGet]
        [Route("graphByOwnerThenStatus/{dateField}/{dtStart}/{dtEnd}")]
        public async Task<object?> GraphByOwnerThenStatus(string dateField, DateTime dtStart, DateTime dtEnd)
        {
            var db = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var dfreport = db.Where(x => x.TenantsId == tenantId).AsNoTracking().Include(x => x.DataCallLead).Include(x => x.Org).AsQueryable();
            // The date filter is applied to the database query. ToList below then loads the
            // results, so both levels of grouping run in memory.
            dfreport = ReportingService.DataCalls.FilterWithinRange(dfreport, dateField, dtStart, dtEnd);
            // Produces one entry per lead id, each with one status group per distinct Status. Each
            // status group holds the lead's FullName, taken from its first record, plus the count
            // and the status as Key.
            var timelines = dfreport.ToList().GroupBy(x => new
            {
                x.DataCallLeadId
            }).Select(x => new
            {
                x.Key.DataCallLeadId,
                Statuses = x.GroupBy(p => p.Status).Select(p => new
                {
                    DataCallLead = p.Select(q => q.DataCallLead.FullName).First(),
                    Count = p.Count(),
                    p.Key
                })
            }).ToList();
            return timelines;
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, DataCallUser, ReadOnly")]
        [HttpGet]
        [Route("getByDateRangeAndDateField/{dateField}/{dtStart}/{dtEnd}")]
        public async Task<IEnumerable<DataCallViewModel?>> GetByDateRangeAndDateField(string dateField, DateTime dtStart, DateTime dtEnd)
        {
            var db = _rbacService.FindByUser<datacalls>(User.Identity.Name);
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var dfreport = db.Where(x => x.TenantsId == tenantId).AsNoTracking().Include(x => x.Org).Include(x=>x.DataCallLead).AsQueryable();
            dfreport = ReportingService.DataCalls.FilterWithinRange(dfreport, dateField, dtStart, dtEnd);
            // Mapping the filtered queryable to a list runs the query and returns every matching
            // record in the range, with no paging.
            var records = _mapper.Map<List<DataCallViewModel>>(dfreport);
            return records;
        }
    }
}
