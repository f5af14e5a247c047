/*
 * Serves REST endpoints under /api/privacy that list, create, update, delete and fetch privacy
 * records belonging to a security plan. Each action first turns the signed-in user name into a
 * tenant id through the user service, then filters queries by that id or stamps it onto new rows.
 * Create and Update check ModelState, then call Validate, which collects newline-separated error
 * messages and returns an empty string when every rule passes. Reads and writes go through the
 * injected EF Core context, and Find maps the loaded entity, with its related user records, to a
 * view model through AutoMapper.
 */
using System.Security.Claims;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.IdentityModel.Tokens;
using Microsoft.AspNetCore.Authorization;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using Atlas.ServiceContracts;
using System.Text.Json;
using Newtonsoft.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using AutoMapper;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level attribute requires an authenticated caller, and the action-level role lists
    /// narrow this further; Find has no role list, so any authenticated user may call it.
    /// </summary>
    [Authorize]
    [Route("/api/privacy")]

    public class PrivacyController : Controller
    {
        /// <summary>
        /// EF Core context through which every query and save in this controller runs.
        /// </summary>
        private readonly ATLASDbContext context;
        /// <summary>
        /// Resolves the caller's tenant id and user id from the identity name; every action depends
        /// on it.
        /// </summary>
        private readonly Atlas.ServiceContracts.IUserService userSvc;
        private readonly IMapper mapper;
        private readonly IValidatorService _validatorService;
        public PrivacyController(ATLASDbContext context, IMapper mapper, Atlas.ServiceContracts.IUserService userSvc, IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _validatorService = validatorService;
        }

        [Authorize(Roles = "Administrator,GeneralUser,Manager,SecurityPlanUser,ReadOnly")]
        [Route("/api/privacy/getAllByParent/{intSPID}")]
        [HttpGet]
        public async Task<ActionResult<List<object>>> GetAllByParent(int intSPID)
        {
            // The tenant filter below limits results to the caller's tenant, so a plan id from
            // another tenant yields no rows.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // AsNoTracking fits because nothing is saved; the projection returns only summary
            // columns, newest first.
            var result = await context.Privacy
       .AsNoTracking()
      .Where(x => x.TenantsId == tenantId)
      .Where(x => x.SecurityPlanId == intSPID)
      .OrderByDescending(s => s.DateCreated)
      .Select(x => new
      {
          x.Id,
          x.UniqueIdentifier,
          x.PIICollection,
          x.PIAConducted,
          x.DateCreated,
          x.Status,
          x.DateApproved
      })
      .ToListAsync();

            // Both branches return 200 OK, so a plan with no records gives an empty JSON array
            // rather than 404.
            if (result.Count > 0)
            {
                return Ok(result);
            }
            return Ok(new List<object>() { });  // return empty list

        }




        /// <summary>
        /// POST to /api/privacy; the ReadOnly role is left out, so read-only users cannot create
        /// records.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator,GeneralUser,Manager,SecurityPlanUser")]
        public async Task<IActionResult> Create([FromBody] atlas.ViewModels.PrivacyCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Runs the business rules after attribute validation; any non-empty result is sent
            // back whole as the 400 body.
            string s = Validate(d);
            if (s == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                // The same user id fills both CreatedById and LastUpdatedById on a new record.
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name); ;
                // The server supplies UUID, both timestamps (equal at creation, in UTC) and the
                // tenant; the model's Id is not copied, so callers cannot choose the key.
                Privacy t = new Privacy
                {
                    IsPublic = d.IsPublic,
                    UUID = System.Guid.NewGuid().ToString(),
                    UniqueIdentifier = d.UniqueIdentifier,
                    PIICollection = d.PIICollection,
                    PIIPublicCollection = d.PIIPublicCollection,
                    PIAConducted = d.PIAConducted,
                    SORNExists = d.SORNExists,
                    SORNId = d.SORNId,
                    OMBControlId = d.OMBControlId,
                    InfoCollected = d.InfoCollected,
                    Justification = d.Justification,
                    BusinessUse = d.BusinessUse,
                    PointOfContactId = d.PointOfContactId,
                    PrivacyOfficerId = d.PrivacyOfficerId,
                    InformationSharing = d.InformationSharing,
                    Consent = d.Consent,
                    Security = d.Security,
                    PrivacyActSystem = d.PrivacyActSystem,
                    RecordsSchedule = d.RecordsSchedule,
                    SecurityPlanId = d.SecurityPlanId,
                    Status = d.Status,
                    DateApproved = d.DateApproved,
                    Notes = d.Notes,
                    DateCreated = System.DateTime.UtcNow,
                    DateLastUpdated = System.DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    TenantsId = tenantId
                };
                context.Privacy.Add(t);
                await context.SaveChangesAsync();
                // Returns the entity after SaveChangesAsync, so the response carries the values
                // assigned during the save.
                return Ok(t);
            }
            else
            {
                return BadRequest(s);
            }

        }

        /// <summary>
        /// PUT /api/privacy/{ID}; the record found is the one named by the route ID, while d.Id
        /// only has to be positive and is never compared with it.
        /// </summary>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator,GeneralUser,Manager,SecurityPlanUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] atlas.ViewModels.PrivacyCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Validate runs before the id check, but its result is used only after that check
            // passes.
            string s = Validate(d);
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            if (s == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name); ;
                // Scoping by tenant means a record owned by another tenant gives 404, the same as
                // a missing one.
                Privacy Privacy = await context.Privacy
                     .Where(x => x.TenantsId == tenantId)
                     .Where(x => x.Id == ID)
                     .OrderBy(x => x.Id)
                     .FirstOrDefaultAsync();
                if (Privacy == null)
                {
                    return NotFound();

                }
                // Only the editable fields are copied; UUID, TenantsId, DateCreated and
                // CreatedById keep their stored values.
                Privacy.IsPublic = d.IsPublic;
                Privacy.UniqueIdentifier = d.UniqueIdentifier;
                Privacy.PIICollection = d.PIICollection;
                Privacy.PIIPublicCollection = d.PIIPublicCollection;
                Privacy.PIAConducted = d.PIAConducted;
                Privacy.SORNExists = d.SORNExists;
                Privacy.SORNId = d.SORNId;
                Privacy.OMBControlId = d.OMBControlId;
                Privacy.InfoCollected = d.InfoCollected;
                Privacy.Justification = d.Justification;
                Privacy.BusinessUse = d.BusinessUse;
                Privacy.PointOfContactId = d.PointOfContactId;
                Privacy.PrivacyOfficerId = d.PrivacyOfficerId;
                Privacy.InformationSharing = d.InformationSharing;
                Privacy.Consent = d.Consent;
                Privacy.Security = d.Security;
                Privacy.PrivacyActSystem = d.PrivacyActSystem;
                Privacy.RecordsSchedule = d.RecordsSchedule;
                Privacy.SecurityPlanId = d.SecurityPlanId;
                Privacy.Status = d.Status;
                Privacy.DateApproved = d.DateApproved;
                Privacy.Notes = d.Notes;
                Privacy.DateLastUpdated = System.DateTime.UtcNow;
                Privacy.LastUpdatedById = strUser;
                // The entity is already tracked from the query above, so Update marks it modified
                // before SaveChangesAsync writes the row.
                context.Privacy.Update(Privacy);
                await context.SaveChangesAsync();
                // Returns the submitted model, not the reloaded entity.
                return Ok(d);
            }
            else
            {
                return BadRequest(s);
            }
        }
        /// <summary>
        /// NonAction stops MVC from routing to this public method, and the ApiExplorer setting
        /// hides it from API descriptions.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(atlas.ViewModels.PrivacyCreateModel r)
        {
            string s = String.Empty;
            // blnPIA is set when any of the five yes/no answers equals "Yes" exactly; the
            // comparison is case-sensitive and untrimmed, so "yes" or " Yes" does not count.
            bool blnPIA = false;
            if (r.PIICollection == "Yes" || r.PIIPublicCollection == "Yes" || r.PIAConducted == "Yes" || r.SORNExists == "Yes" || r.PrivacyActSystem == "Yes")
                blnPIA = true;

            // All five answers are always required; null, empty or whitespace-only values count as
            // missing, and every failure is appended so the caller sees all of them at once.
            if (String.IsNullOrEmpty(r.PIICollection?.Trim()))
            {
                s = s + "PII Collection field is required.\n";
            }
            if (String.IsNullOrEmpty(r.PIIPublicCollection?.Trim()))
            {
                s = s + "PII Public Collection field is required.\n";
            }
            if (String.IsNullOrEmpty(r.PIAConducted?.Trim()))
            {
                s = s + "PIA Conducted field is required.\n";
            }
            if (String.IsNullOrEmpty(r.SORNExists?.Trim()))
            {
                s = s + "SORN Exists field is required.\n";
            }
            if (String.IsNullOrEmpty(r.PrivacyActSystem?.Trim()))
            {
                s = s + "Privacy Act System field is required.\n";
            }
            // Contact, officer and approval-date rules apply only when at least one answer is
            // "Yes".
            if (blnPIA)
            {
                if (String.IsNullOrEmpty(r.PointOfContactId?.Trim()))
                {
                    s = s + "POC field is required.\n";
                }
                if (String.IsNullOrEmpty(r.PrivacyOfficerId?.Trim()))
                {
                    s = s + "Privacy Officer field is required.\n";
                }
                // Status "Approved" needs a date, and any other status must leave it empty; for
                // example Status "Draft" with a date gives "Date Approved field should be blank.".
                if (r.Status == "Approved")
                {
                    if (!r.DateApproved.HasValue)
                    {
                        s = s + "Date Approved field is required.\n";
                    }
                }
                else
                {
                    if (r.DateApproved.HasValue)
                    {
                        s = s + "Date Approved field should be blank.\n";
                    }
                }
                // A narrower test than blnPIA: PIAConducted or SORNExists alone does not trigger
                // it. With only PIAConducted "Yes", the POC and officer are required but these six
                // detail fields are not.
                if (r.PIICollection == "Yes" || r.PIIPublicCollection == "Yes" || r.PrivacyActSystem == "Yes")
                {
                    if (String.IsNullOrEmpty(r.InfoCollected?.Trim()))
                    {
                        s = s + "Information Collected field is required if PII is on this system.\n";
                    }
                    if (String.IsNullOrEmpty(r.Justification?.Trim()))
                    {
                        s = s + "Justification field is required if PII is on this system.\n";
                    }
                    if (String.IsNullOrEmpty(r.BusinessUse?.Trim()))
                    {
                        s = s + "Business use field is required if PII is on this system.\n";
                    }
                    if (String.IsNullOrEmpty(r.InformationSharing?.Trim()))
                    {
                        s = s + "Information Sharing field is required if PII is on this system.\n";
                    }
                    if (String.IsNullOrEmpty(r.Consent?.Trim()))
                    {
                        s = s + "Consent field is required if PII is on this system.\n";
                    }
                    if (String.IsNullOrEmpty(r.Security?.Trim()))
                    {
                        s = s + "Security field is required if PII is on this system.\n";
                    }
                }
            }
            // Empty string means valid; callers test for exactly string.Empty.
            return s;
        }

        /// <summary>
        /// DELETE /api/privacy/{ID}; the lookup is tenant-scoped like Update, so only the caller's
        /// tenant's rows can be removed.
        /// </summary>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator,GeneralUser,Manager,SecurityPlanUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            Privacy Privacy = await context.Privacy
            .Where(x => x.TenantsId == tenantId)
            .Where(x => x.Id == ID)
            .OrderBy(x => x.Id)
            .FirstOrDefaultAsync();
            if (Privacy == null)
            {
                return NotFound();

            }
            context.Remove(Privacy);
            await context.SaveChangesAsync();
            // Returns the deleted id as the body of the 200 response.
            return Ok(ID);
        }

        /// <summary>
        /// GET /api/privacy/{intID}; it filters by id and tenant together, so another tenant's id
        /// gives 404.
        /// </summary>
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // Loads the four related user records so the mapped view model can draw on them.
            Privacy privacy = await context.Privacy
                 .AsNoTracking()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.PointOfContact)
            .Include(x => x.PrivacyOfficer)
            .Where(d => d.Id == intID && d.TenantsId == tenantId)
            .FirstOrDefaultAsync();
            if (privacy == null)
            {
                return NotFound();

            }
            // AutoMapper builds the response shape from the entity and its loaded relations.
            atlas.ViewModels.PrivacyViewModel r = mapper.Map<atlas.ViewModels.PrivacyViewModel>(privacy);
            return Ok(r);
        }
    }
}
