/*
 * Serves the REST endpoints that list, read, create, update and delete lines of inquiry. Each
 * action first turns the signed-in user's name into a tenant id through userSvc. It uses that id
 * to filter the lines it reads or changes, and to check that a parent assessment plan belongs to
 * the caller. Create and Update run the same gate in order: model-state check, then Validate, then
 * the tenant-owned plan check, and only then the write. Delete removes the line's assessment
 * results in the same save as the line. Find maps the entity to a view model with AutoMapper.
 */
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using LinqKit;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// The class-level attribute requires an authenticated user for every action. The role lists on
    /// single actions narrow this further, while Find has no role list, so any signed-in user may
    /// call it.
    /// </summary>
    [Authorize]
    [Route("/api/lines-of-inquiry")]
    public class LinesOfInquiryController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;

        //Constructor
        public LinesOfInquiryController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService)
        {
            this.context = context; //Initialize the Context
            this.mapper = mapper;
            this.userSvc = userSvc;
            this._validatorService = validatorService;
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser, ReadOnly")]
        [HttpGet]
        [Route("/api/lines-of-inquiry/getAllByParent/{intAssessmentID}")]
        public async Task<ActionResult<List<object>>> GetAllByParent(int intAssessmentID)
        {
            // The tenant comes from the authenticated name, not from the request, so a caller can
            // only list lines stored under their own tenant.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            //Build the query
            var query = context.LinesOfInquiry
                .AsNoTracking().Where(x => x.TenantsId == tenantId && x.AssessmentPlanId == intAssessmentID)
                .OrderBy(s => s.Citation).ThenBy(s => s.Id)
                .Select(x => new
                {
                    x.Id,
                    x.Inquiry,
                    x.Requirement,
                    x.AssessmentPlanId,
                    x.Citation,
                    x.LineType
                });

            //Execute the query
            var data = await query.ToListAsync();

            // Both branches return 200 with a list, so a plan with no lines, or an unknown plan,
            // yields an empty JSON array rather than 404.
            if (data.Count > 0)
            {
                return Ok(data);
            }
            else
            {
                return Ok(new List<object>());
            }
        }

        //========================================================
        //POST
        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<IActionResult> Create([FromBody] LinesOfInquiryCreateModel d)
        {
            // Binding and attribute errors stop here, before the hand-written rules in Validate
            // run.
            if (!ModelState.IsValid) { return BadRequest(ModelState); } //Returns a standard response for invalid data

            // An empty string means the model is valid. Validate may also rewrite d.Weight, so the
            // weight stored below can differ from the one sent.
            string strError = Validate(d); //Get validation errors (if any)

            if (strError == string.Empty)
            { //Success

                //Get the user's tenant
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

                //The parent plan must be one of the tenant's own
                if (!await context.AssessmentPlans.AnyAsync(x => x.TenantsId == tenantId && x.Id == d.AssessmentPlanId)) { return NotFound(); }

                //Get the current user's username
                string strUser;
                strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);


                // Fields are copied one by one from the request; only UUID, the two timestamps,
                // the user ids and the tenant are set by the server.
                LinesOfInquiry p = new LinesOfInquiry();
                p.IsPublic = d.IsPublic;
                p.UUID = Guid.NewGuid().ToString();
                p.Requirement = d.Requirement;
                p.Inquiry = d.Inquiry;
                p.AssessmentPlanId = d.AssessmentPlanId;
                p.Citation = d.Citation;
                // Already normalized by Validate, so a weight of 0 or -2 from the client is stored
                // as 1.
                p.Weight = d.Weight;
                p.Responsibility = d.Responsibility;
                p.Guidance = d.Guidance;
                p.LineType = d.LineType;
                p.DataType = d.DataType;
                p.ChoiceList = d.ChoiceList;
                p.RequiresScoring = d.RequiresScoring;
                p.DateCreated = DateTime.UtcNow;
                p.DateLastUpdated = DateTime.UtcNow;
                p.CreatedById = strUser;
                p.LastUpdatedById = (strUser);
                p.TenantsId = tenantId;


                context.LinesOfInquiry.Add(p);
                await context.SaveChangesAsync();


                // Returns the saved entity, not the request model, so the client sees the
                // server-set UUID, timestamps and tenant.
                return Ok(p);
            }
            else
            { //Failed, returns validation errors
                return BadRequest(strError);
            }
        }

        //========================================================
        //PUT
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] LinesOfInquiryCreateModel d)
        {
            if (!ModelState.IsValid) { return BadRequest(ModelState); } //Returns a standard response for invalid data

            string strError = Validate(d); //Get validation errors (if any)

            // This checks the Id in the body; the record that is loaded and changed below is
            // chosen by the route ID.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (strError == string.Empty)
            { //If successful

                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                // The target plan must belong to the caller's tenant, otherwise 404 is returned
                // before any record is loaded.
                if (!await context.AssessmentPlans.AnyAsync(x => x.TenantsId == tenantId && x.Id == d.AssessmentPlanId)) { return NotFound(); }
                string strUser;
                strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                // Loaded with tracking, since the assignments below must be saved; the tenant
                // filter makes another tenant's ID look like a missing record.
                LinesOfInquiry p = await context.LinesOfInquiry
                    .Where(x => x.TenantsId == tenantId)
                    .Where(x => x.Id == ID)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();

                if (p == null)
                {
                    return NotFound();
                }
                else
                {
                    p.IsPublic = d.IsPublic;
                    p.Requirement = d.Requirement;
                    p.Inquiry = d.Inquiry;
                    // AssessmentPlanId is taken from the request, so an update can move a line to
                    // another plan of the same tenant.
                    p.AssessmentPlanId = d.AssessmentPlanId;
                    p.Citation = d.Citation;
                    p.Weight = d.Weight;
                    p.Responsibility = d.Responsibility;
                    p.Guidance = d.Guidance;
                    p.LineType = d.LineType;
                    p.DataType = d.DataType;
                    p.ChoiceList = d.ChoiceList;
                    p.RequiresScoring = d.RequiresScoring;
                    p.DateLastUpdated = DateTime.UtcNow;
                    p.LastUpdatedById = strUser;
                    // UUID, DateCreated, CreatedById and TenantsId are not reassigned, so they
                    // keep the values loaded from the database.
                    context.LinesOfInquiry.Update(p);
                    await context.SaveChangesAsync();

                    // Returns the request model d, not the updated entity.
                    return Ok(d);
                }
            }
            else
            { //Failed, returns validation errors
                return BadRequest(strError);
            }
        }

        //Validation Routine
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(LinesOfInquiryCreateModel r)
        {
            // All failed rules are collected into one newline-separated message instead of
            // stopping at the first.
            StringBuilder sbErrors = new StringBuilder();

            //Check for required elements and valid values
            if (string.IsNullOrEmpty(r.Inquiry?.Trim())) { sbErrors.Append("Line of Inquiry is required.\n"); }

            //Check refs and keys(Foreign Keys)
            if (r.AssessmentPlanId <= 0) { sbErrors.Append("Parent Assessment Plan ID is invalid.  Must be greater than or equal to zero.\n"); }

            // This mutates the caller's model, so Create and Update see the corrected weight of 1
            // when they copy d.Weight.
            if (r.Weight <= 0) { r.Weight = 1; }; //default weight -- no zero weights allowed

            //Check other conditional or specialized rules
            if (string.IsNullOrEmpty(r.LineType?.Trim()))
            { sbErrors.Append("Line Type is required.\n"); }
            else
                if (r.LineType != "Audit Question" && r.LineType != "Data Collection")
            { sbErrors.Append("Line Type must be either 'Audit Question' or 'Data Collection'.\n"); }
            else
                if (r.LineType == "Data Collection")
            {
                // Data type rules apply only to "Data Collection" lines; for "Audit Question"
                // lines DataType and ChoiceList are stored unchecked. Matching is exact and
                // case-sensitive, so "text" is rejected.
                if (string.IsNullOrEmpty(r.DataType?.Trim()))
                { sbErrors.Append("Data Type is required.\n"); }
                else if (r.DataType != "Text" && r.DataType != "Number" && r.DataType != "Date" && r.DataType != "Choice" && r.DataType != "Boolean")
                { sbErrors.Append("Data Type must be either 'Text', 'Number', 'Date', 'Boolean', or 'Choice'.\n"); }
                else
                {
                    // Only presence is checked; the ChoiceList text is not parsed.
                    if (r.DataType == "Choice" && string.IsNullOrEmpty(r.ChoiceList?.Trim()))
                    { sbErrors.Append("Choice List is required when Data Type is 'Choice'.\n"); }
                }
            }

            // For example, a blank Inquiry plus LineType "Survey" yields "Line of Inquiry is
            // required.\nLine Type must be either 'Audit Question' or 'Data Collection'.\n".
            return sbErrors.ToString();
        }

        //========================================================
        //DELETE
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, AssessmentUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Loaded with tracking so it can be removed; a line of another tenant returns 404
            // before anything is deleted.
            LinesOfInquiry loi = await context.LinesOfInquiry.Where(x => x.TenantsId == tenantId)
                    .Where(x => x.Id == ID)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();
            if (loi == null) { return NotFound(); }

            //Delete attached Assessments (if any)
            List<AssessmentResult> loqs = await context.AssessmentResults
                .Where(x => x.LOQId == ID).ToListAsync();

            // Results are matched by LOQId equal to the route ID and marked for removal together
            // with the line, so one SaveChangesAsync call writes both.
            foreach (AssessmentResult loq in loqs)
            {
                context.AssessmentResults.Remove(loq);
            }

            //Delete LOI
            context.Remove(loi);

            //Save Changes
            await context.SaveChangesAsync();
            // Returns the deleted ID so the client can drop the row without another request.
            return Ok(ID);


        }

        //========================================================
        //API methods, anything that returns ActionResult<> and is called by a client

        //========================================================
        //GET
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The two Include calls load the creating and last-updating users so the mapper can
            // fill user details; AsNoTracking fits because nothing is saved.
            LinesOfInquiry r = await context.LinesOfInquiry.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();

            // A missing ID and another tenant's ID both give 404.
            if (r == null) { return NotFound(); };
            var m = mapper.Map<LinesOfInquiryViewModel>(r);
            return Ok(m);
        }
    }
}
