/*
 * Serves tenant-scoped REST endpoints that read, create, batch-create, update and delete
 * assessment result records. Each action resolves the caller's tenant through the user service
 * from the signed-in user name, and every query filters on that tenant id, so a record owned by
 * another tenant is reported as not found. Single create and update run Validate before saving,
 * and Validate can rewrite the incoming model. Batch create skips it. Reads are mapped through
 * AutoMapper into view models, while writes echo back the submitted create model.
 */
using atlas.Models;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using Quartz.Util;
using AutoMapper;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Route("/api/assessmentresults")]
    [Authorize]
    public class AssessmentResultsController : Controller
    {
        /// <summary>
        /// The database context that every action queries and saves through.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        /// <summary>
        /// Turns the authenticated user name into the tenant id and user id used for filtering and
        /// for the audit fields.
        /// </summary>
        private readonly IUserService userSvc;
        public AssessmentResultsController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
        }

        // GET /api/assessmentresults/8
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The tenant filter sits in the same predicate as the id, so another tenant's id gives
            // 404 rather than 403. SingleOrDefault throws if more than one row matches. The two
            // Includes load the creator and last updater so the mapper can fill them.
            AssessmentResult rec = context.AssessmentResults.AsNoTracking().Include(t => t.CreatedBy).Include(t => t.LastUpdatedBy).SingleOrDefault(x => x.TenantsId == tenantId && x.Id == intID);
            if (rec == null)
            {
                return NotFound();
            }
            var arc = mapper.Map<AssessmentResultsViewModel>(rec);
            return Ok(arc);
        }
        [Route("/api/assessmentresults/getByAssessment/{intID}")]
        [HttpGet]
        public async Task<IActionResult> FindByParentAssessment(int intID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // An assessment with no matching results gives an empty list, which is returned with
            // status 200.
            List<AssessmentResult> recList = await context.AssessmentResults.AsNoTracking().Include(t => t.CreatedBy).Include(t => t.LastUpdatedBy).Where(x => x.TenantsId == tenantId && x.ParentAssessmentId == intID).ToListAsync();
            if (recList == null)
            {
                return NotFound();
            }
            var arcList = mapper.Map<List<AssessmentResultsViewModel>>(recList);
            return Ok(arcList);
        }

        // POST /api/assessmentresults
        [HttpPost]
        public async Task<IActionResult> Create([FromBody] AssessmentResultsCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // Validate runs before the entity is built because it can change d; a LOQId of 0
            // becomes null before being copied into rec.
            string sReturn = Validate(d);
            if (sReturn != "")
            {
                return BadRequest(sReturn);
            }
            // IsPublic is always set to true here, whatever the request sent.
            AssessmentResult rec = new AssessmentResult
            {
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                UUID = d.UUID,
                Status = d.Status,
                ParentAssessmentId = d.ParentAssessmentId,
                LOQId = d.LOQId,
                LineOfInquiry = d.LineOfInquiry,
                Requirement = d.Requirement,
                Citation = d.Citation,
                Weight = d.Weight,
                Responsibility = d.Responsibility,
                Guidance = d.Guidance,
                Observations = d.Observations,
                Recommendations = d.Recommendations,
                IssuesIdentified = d.IssuesIdentified,
                RiskAssessment = d.RiskAssessment,
                FixedDuringAssessment = d.FixedDuringAssessment,
                DataDate = d.DataDate,
                DataString = d.DataString,
                DataDecimal = d.DataDecimal,
                DataBoolean = d.DataBoolean,
                IsPublic = true,
                bComplete = d.bComplete,
                SamplingMethodology = d.SamplingMethodology
            };
            // A missing UUID is generated and written to both d and rec, so the stored row and the
            // echoed response carry the same value.
            if (String.IsNullOrEmpty(d.UUID))
            {
                d.UUID = Guid.NewGuid().ToString();
                rec.UUID = d.UUID;
            }
            context.AssessmentResults.Add(rec);
            await context.SaveChangesAsync();
            // The submitted model is returned rather than the saved entity, so the response has
            // the UUID but not the database-assigned Id.
            return Ok(d);
        }

        // POST /api/assessmentresults/batchCreate
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        [Route("/api/assessmentresults/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] AssessmentResultsCreateModel[] newArray)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            // Unlike Create, entries are not passed to Validate and no UUID is generated, so a
            // LOQId of 0 and an empty UUID are stored as sent.
            foreach (var d in newArray)
            {
                AssessmentResult rec = new AssessmentResult
                {
                    TenantsId = tenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    UUID = d.UUID,
                    Status = d.Status,
                    ParentAssessmentId = d.ParentAssessmentId,
                    LOQId = d.LOQId,
                    LineOfInquiry = d.LineOfInquiry,
                    Requirement = d.Requirement,
                    Citation = d.Citation,
                    Weight = d.Weight,
                    Responsibility = d.Responsibility,
                    Guidance = d.Guidance,
                    Observations = d.Observations,
                    Recommendations = d.Recommendations,
                    IssuesIdentified = d.IssuesIdentified,
                    RiskAssessment = d.RiskAssessment,
                    FixedDuringAssessment = d.FixedDuringAssessment,
                    DataDate = d.DataDate,
                    DataString = d.DataString,
                    DataDecimal = d.DataDecimal,
                    DataBoolean = d.DataBoolean,
                    IsPublic = true,
                    bComplete = d.bComplete,
                    SamplingMethodology = d.SamplingMethodology
                };
                context.AssessmentResults.Add(rec);
            }
            // Every record is added before a single SaveChangesAsync call, so the whole array is
            // saved in one call. Any exception is written to the console and becomes a generic
            // 500.
            try
            {
                await context.SaveChangesAsync();
                return Ok(newArray);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return StatusCode(500, "An error occurred while saving the record.");
            }
        }

        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] AssessmentResultsCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // This checks the Id inside the body, while the record is looked up by the route ID.
            // The body Id only has to be positive.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            // The record is loaded tracked, unlike in Find, because it is modified and saved
            // below.
            AssessmentResult rec = await context.AssessmentResults.Where(x => x.TenantsId == tenantId && x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            // Validate runs before the null check, but a missing record still returns 404 ahead of
            // any validation message.
            var sReturn = Validate(d);
            if (rec == null)
            {
                return NotFound();
            }
            if (sReturn != "")
            {
                return BadRequest(sReturn);
            }
            // UUID, TenantsId and the creation fields are left unchanged. Only the last-updated
            // audit fields and the payload fields are overwritten.
            rec.DateLastUpdated = DateTime.UtcNow;
            rec.LastUpdatedById = strUser;
            rec.Status = d.Status;
            rec.ParentAssessmentId = d.ParentAssessmentId;
            rec.LOQId = d.LOQId;
            rec.LineOfInquiry = d.LineOfInquiry;
            rec.Requirement = d.Requirement;
            rec.Citation = d.Citation;
            rec.Weight = d.Weight;
            rec.Responsibility = d.Responsibility;
            rec.Guidance = d.Guidance;
            rec.Observations = d.Observations;
            rec.Recommendations = d.Recommendations;
            rec.IssuesIdentified = d.IssuesIdentified;
            rec.RiskAssessment = d.RiskAssessment;
            rec.FixedDuringAssessment = d.FixedDuringAssessment;
            rec.DataDate = d.DataDate;
            rec.DataString = d.DataString;
            rec.DataDecimal = d.DataDecimal;
            rec.DataBoolean = d.DataBoolean;
            // Unlike Create, IsPublic comes from the request here.
            rec.IsPublic = d.IsPublic;
            rec.bComplete = d.bComplete;
            rec.SamplingMethodology = d.SamplingMethodology;
            // Update marks every property as modified, so the whole row is written back.
            context.AssessmentResults.Update(rec);
            await context.SaveChangesAsync();
            return Ok(d);
        }

        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(AssessmentResultsCreateModel c)
        {
            // An empty string means the model passed. Messages are appended without a separator,
            // so several failures come back as one run-on string.
            var sReturn = string.Empty;

            // This rewrites the caller's model. Both Create and the create path of BatchCreate
            // copy fields from d, so this must run before the entity is built.
            if (c.LOQId == 0)
            {
                c.LOQId = null;
            }
            // "Not Yet Assessed" skips every later check, so such a result needs no issue text
            // even when FixedDuringAssessment is true.
            if (c.Status == "Not Yet Assessed")
            {
                return sReturn;
            }
            // A null or blank status adds a message and then falls into the else branch below,
            // because the list never contains it.
            if (StringExtensions.IsNullOrWhiteSpace(c.Status))
            {
                sReturn += "You must enter a value for status.";
            }
            var sFailList = new List<string>()
            {
                "Partial Pass", "Fail"
            };
            // Example: Status "Fail" with IssuesIdentified "" gives the issue message. Only the
            // empty string is caught, so a null IssuesIdentified passes.
            if (sFailList.Contains(c.Status))
            {
                if (c.IssuesIdentified == "")
                {
                    sReturn += "You must enter an issue identified for this status choice.";
                }
            }
            else
            {
                // For any other status, issue text is needed only when the item is marked fixed
                // during the assessment. Example: Status "Pass", FixedDuringAssessment true and
                // IssuesIdentified "" is rejected.
                if (c.FixedDuringAssessment == true)
                {
                    if (c.IssuesIdentified == "")
                    {
                        sReturn += "You must enter an issue identified if you mark it as fixed during this assessment.";
                    }
                }
            }
            return sReturn;
        }

        // DELETE /api/assessmentresults/8
        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            // The lookup uses the same tenant filter as the other actions, so one tenant cannot
            // delete another tenant's record.
            AssessmentResult rec = await context.AssessmentResults.Where(x => x.TenantsId == tenantId && x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (rec == null)
            {
                return NotFound();
            }
            context.Remove(rec);
            await context.SaveChangesAsync();
            // On success the response body is just the deleted ID.
            return Ok(ID);
        }
    }
}
