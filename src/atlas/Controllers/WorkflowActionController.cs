/*
 * Manages workflow action assignments through ATLASDbContext. Every database read and delete is
 * limited to the caller's tenant, which IUserService resolves from the signed-in user name. Create
 * copies request fields onto a new entity and stamps tenant, author and UTC timestamps, while
 * Delete removes one tenant-matched row; both require the Administrator role. GetActions serves a
 * fixed in-memory catalogue of action descriptors filtered by module. The find endpoints read
 * without change tracking and return either the lowest-Id match or, for a parent record, all
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Atlas.Models;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using atlas.Models;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
	/// <summary>
	/// There is no class-level Authorize attribute; each action declares its own, so the role and
	/// authentication rules differ per endpoint.
	/// </summary>
	[Route("/api/workflowActions")]
    public class WorkflowActionController : Controller
    {
        private readonly ATLASDbContext _context;
        private readonly IUserService _userSvc;

        public WorkflowActionController(ATLASDbContext context, IUserService userSvc)
        {
            _context = context;
            _userSvc = userSvc;
        }

        [HttpPost]
		[Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Create([FromBody]WorkflowActionAssignmentCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

			// Tenant and user id are looked up from the user name on every call; the body cannot
			// choose them.
			int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

			string userId = await _userSvc.GetUserIdByUserName(User.Identity.Name);

			// Only the listed request fields are copied, so tenant and audit values always come
			// from the server side.
			Models.WorkflowActionAssignment item = new Models.WorkflowActionAssignment();
			item.Value = d.Value;
			item.RecordId = d.RecordId;
			item.RecordModule = d.RecordModule;
			item.Days = d.Days;
			item.RecordTitle = d.RecordTitle;
			item.WorkflowTemplateId = d.WorkflowTemplateId;
			item.workflowInstanceId = d.workflowInstanceId;
			item.ExtensionId = d.ExtensionId;
			item.TenantsId = tenantId;
			item.CreatedById = userId;
			// DateTime.UtcNow is read twice, so the created and updated stamps can differ by a few
			// ticks.
			item.DateCreated = DateTime.UtcNow;
			item.LastUpdatedById = userId;
			item.DateLastUpdated = DateTime.UtcNow;

			_context.WorkflowActionAssignment.Add(item);
			await _context.SaveChangesAsync();

			// The response echoes the request model, not the saved entity, so values set only on
			// the entity are not returned.
			return Ok(d);
        }

		/// <summary>
		/// Builds one descriptor with the keys name, value, module and description; GetActions
		/// filters on the module key.
		/// </summary>
		private static JObject CreateJObject(string name, string value, string module, string description)
		{
			JObject action = new JObject();
			action.Add( "name", name);
			action.Add( "value", value);
			action.Add( "module", module);
			action.Add( "description", description);

			return action;
		}

		[HttpGet]
		[Authorize]
		[Route("getActions/{strModule}")]
		public IActionResult GetActions(string strModule)
		{
			JArray actions = new JArray();
			// The catalogue is rebuilt on every request and never touches the database.
			actions.Add(CreateJObject("Approve Corrective Action Plan", "issue-approve-cap", "issues", "Denotes all tasks have been reviewed and considered acceptable to correct the identified issue"));
			actions.Add(CreateJObject("Verify Issue Closure", "issue-verify-closure", "issues", "Denotes all tasks have been reviewed and have sufficient evidence to demonstrate closure"));
			actions.Add(CreateJObject("Verify Assessment Closure", "assessment-verify-closure", "assessments", "Denotes all tasks have been reviewed and have sufficient evidence to demonstrate closure"));
			actions.Add(CreateJObject("Verify Task Closure", "task-verify-closure", "tasks", "Denotes all tasks have been reviewed and have sufficient evidence to demonstrate closure"));
			actions.Add(CreateJObject("Re-Open Issue", "issue-reopen", "issues", "Denotes that actions taken were not effective and issue should be reopened"));
			actions.Add(CreateJObject("Close Issue", "issue-close", "issues", "Upon final approval of the workflow, will close the issue"));
			actions.Add(CreateJObject("Close Task", "task-close", "tasks", "Upon final approval of the workflow, will close the task"));
			actions.Add(CreateJObject("Close Assessment", "assessment-close", "assessments", "Upon final approval of the workflow, will close the assessment"));

			// "Extend Date" is added once per listed module, and "causalanalysis" has no other
			// entry, so that module's list holds only this action.
			List<string> modules = new List<string>() {"issues", "tasks", "assessments", "causalanalysis"};
			foreach(string module in modules){
				actions.Add(CreateJObject("Extend Date", "extend-date", module, "Upon final approval of the workflow, will extend the due date for this record to the requested date"));
			}

			// The match is an exact, case-sensitive string compare: "issues" yields five entries
			// (four issue actions plus Extend Date), "tasks" and "assessments" three each, and an
			// unknown module an empty array with 200.
			List<JToken> result = actions.Where(x => x["module"].ToString() == strModule).ToList();

			return Ok(result);
		}

		[HttpDelete("{id}")]
		[Authorize(Roles = "Administrator")]
		public async Task<IActionResult> Delete(int id)
        {
			int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

			// The tenant filter means an id owned by another tenant finds nothing and returns 404
			// instead of deleting.
			Models.WorkflowActionAssignment item = await _context
				.WorkflowActionAssignment
				.Where(x => x.TenantsId == tenantId)
				.Where(x => x.Id == id)
				.OrderBy(x => x.Id)
				.FirstOrDefaultAsync();

            if (item == null)
            {
                return NotFound();
            }

            // The entity was loaded with tracking, so Remove marks it for deletion and
            // SaveChangesAsync issues the delete.
            _context.Remove(item);
            await _context.SaveChangesAsync();

            return Ok(id);
        }

        [HttpGet("{id}")]
		[Authorize]
        public async Task<IActionResult> Find(int id)
        {
			int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

			// AsNoTracking suits this read-only lookup; ordering by Id makes FirstOrDefault pick
			// the lowest Id if several match.
			Models.WorkflowActionAssignment caps = await _context
				.WorkflowActionAssignment
				.AsNoTracking()
				.Where(x => x.TenantsId == tenantId)
				.Where(x => x.Id == id)
				.OrderBy(x => x.Id)
				.FirstOrDefaultAsync();

            if (caps == null)
            {
                return NotFound();
            }

            return Ok(caps);
        }

		[HttpGet]
		[Authorize]
		[Route("/api/workflowActions/findByParent/{intId}/{strModule}")]
		public async Task<IActionResult> FindByParent(int intId, string strModule)
		{
			int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

			List<Models.WorkflowActionAssignment> caps = await _context
				.WorkflowActionAssignment
				.AsNoTracking()
				.Where(x => x.TenantsId == tenantId)
				.Where(x => x.RecordId == intId && x.RecordModule == strModule)
				.OrderBy(x => x.Id)
				.ToListAsync();

			if (caps == null)
			{
				return NotFound();
			}

			// A parent with no assignments produces an empty JSON array with status 200.
			return Ok(caps);
		}

		[HttpGet]
		[Authorize]
		[Route("/api/workflowActions/findByWorkflow/{intWorkflow}")]
		public async Task<IActionResult> FindByWorkflow(int intWorkflow)
		{
			int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

			// Only the lowest-Id assignment for the workflow instance is returned, even when
			// several exist.
			Models.WorkflowActionAssignment caps = await _context
				.WorkflowActionAssignment
				.AsNoTracking()
				.Where(x => x.TenantsId == tenantId)
				.Where(x => x.workflowInstanceId == intWorkflow)
				.OrderBy(x => x.Id)
				.FirstOrDefaultAsync();

			if (caps == null)
			{
				return NotFound();
			}

			return Ok(caps);
		}
    }
}
