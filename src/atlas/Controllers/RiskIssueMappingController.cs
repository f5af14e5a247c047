/*
 * Serves tenant-scoped HTTP endpoints for links between risks and issues: a filtered, paged list,
 * create, delete, lookup by id, and lists of the issues linked to a risk or the risks linked to an
 * issue. Each action first gets the caller's tenant from the signed-in user name through the user
 * service, then limits its EF Core query to that tenant. Reads use no-tracking queries, and
 * AutoMapper or anonymous projections shape the output. Create and delete change the shared
 * context and save at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers;

[Authorize]
[Route("/api/riskissuemapping")]
public class RiskIssueMappingController(
		ATLASDbContext context,
		IMapper mapper,
		IUserService userSvc) : Controller
{
	private readonly ATLASDbContext context = context;
	private readonly IMapper mapper = mapper;
	private readonly IUserService userSvc = userSvc;


	[HttpGet]
	[Route("filterRiskIssueMappings/{intRisk}/{intIssue}/{strSearch}/{intPage}/{intPageSize}")]
	public async Task<ActionResult<ListView<RiskIssueMappingViewModel>>> Filter(int intRisk, int intIssue, string strSearch, int intPage, int intPageSize)
	{
		//store decoded value as URL encoded data is passed in
		strSearch = System.Net.WebUtility.UrlDecode(strSearch);

		var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
		IQueryable<RiskIssueMappings> query = context.RiskIssueMappings
						.Include(t => t.Risk)
						.Include(t => t.Issue)
						.AsNoTracking()
						.Where(x=>x.TenantsId == tenantId);

		// The route needs every segment, so a risk or issue id of zero means that field is not
		// filtered.
		if (intRisk != 0)
		{
			query = query.Where(t => t.RiskId == intRisk);
		}
		if (intIssue != 0)
		{
			query = query.Where(t => t.IssueId == intIssue);
		}
		// The literal "undefined" means no search text. Any other value is matched against the
		// issue title, the risk statement, or the mapping, risk or issue id as text, so "12"
		// matches mapping 112 as well as risk 12.
		if (strSearch != "undefined")
		{
			query = query.Where(t => t.Issue.Title.Contains(strSearch) == true || t.Risk.RiskStatement.Contains(strSearch) == true || t.Id.ToString().Contains(strSearch) == true || t.Risk.Id.ToString().Contains(strSearch) == true || t.Issue.Id.ToString().Contains(strSearch) == true);
		}
		var result = new ListView<RiskIssueMappingViewModel>();
		// The count is taken before paging, so it covers every match and not just the returned
		// page.
		result.TotalItems = await query.CountAsync();

		// A page size of zero or less becomes 25, and a page number below 1 becomes 1. For
		// example, page 3 with size 25 skips 50 rows and takes the next 25.
		if (intPageSize <= 0)
		{
			intPageSize = 25;
		}
		if (intPage <= 0)
		{
			intPage = 1;
		}

		var list = await query.Skip((intPage - 1) * intPageSize).Take(intPageSize).ToListAsync();
		var riskIssueMappings = mapper.Map<List<RiskIssueMappingViewModel>>(list);

		result.Items = riskIssueMappings;
		return Ok(result);
	}

	[HttpPost]
	public async Task<ActionResult<RiskIssueMappingViewModel>> Create([FromBody] RiskIssueMappingCreateModel d)
	{
		if (!ModelState.IsValid)
		{
			return BadRequest(ModelState);
		}

		var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
		var userId = await userSvc.GetUserIdByUserName(User.Identity.Name);

		// Both the risk and the issue must belong to the caller's tenant, or the action returns
		// 404, so a mapping can never join records from two tenants.
		var riskExists = await context.Risks.AsNoTracking().AnyAsync(r => r.Id == d.RiskId && r.TenantsId == tenantId);
		var issueExists = await context.Issues.AsNoTracking().AnyAsync(i => i.Id == d.IssueId && i.TenantsId == tenantId);
		if (!riskExists || !issueExists)
		{
			return NotFound();
		}

		// Only the two ids come from the request body. The tenant, audit users, UTC timestamps and
		// a new UUID are set here on the server.
		var newRecord = new RiskIssueMappings();
		newRecord.RiskId = d.RiskId;
		newRecord.IssueId = d.IssueId;
		newRecord.TenantsId = tenantId;
		newRecord.CreatedById = userId;
		newRecord.LastUpdatedById = userId;
		newRecord.DateCreated = DateTime.UtcNow;
		newRecord.DateLastUpdated = DateTime.UtcNow;
		newRecord.UUID = Guid.NewGuid().ToString();
		context.RiskIssueMappings.Add(newRecord);

		await context.SaveChangesAsync();

		// Mapping happens after the save, so any key the database assigns on save is in the
		// response.
		var riskIssueMapping = mapper.Map<RiskIssueMappingViewModel>(newRecord);

		return Ok(riskIssueMapping);
	}

	[HttpDelete("{ID}")]
	public async Task<IActionResult> Delete(int ID)
	{
		var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
		// The tenant filter makes an id from another tenant return 404 instead of deleting it.
		// This query tracks its result, which Remove relies on.
		var domain = await context.RiskIssueMappings.Where(x=>x.TenantsId == tenantId).Where(x=>x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
		if (domain == null)
		{
			return NotFound();
		}
		context.Remove(domain);
		await context.SaveChangesAsync();
		// On success the response body is the deleted id.
		return Ok(ID);
	}

	[HttpGet("{intID}")]
	public async Task<ActionResult<RiskIssueMappingViewModel>> Find(int intID)
	{
		var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
		var domain = await context.RiskIssueMappings.
			Include(x => x.LastUpdatedBy)
			.Include(x => x.CreatedBy)
			.AsNoTracking()
			.Where(d => d.Id == intID)
			.Where(d => d.TenantsId == tenantId)
			.FirstOrDefaultAsync();

		if (domain == null)
		{
			return NotFound();
		}
		var result = mapper.Map<RiskIssueMappingViewModel>(domain);
		return Ok(result);
	}

	[HttpGet]
	[Route("/api/riskissuemapping/findMappings/{intID}")]
	public async Task<ActionResult<List<RiskIssueMappingViewModel>>> FindMappings(int intID)
	{
		var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
		// Here intID is an issue id. A result with no rows returns 404 rather than an empty list.
		var domain = await context.RiskIssueMappings.
			Include(x => x.LastUpdatedBy)
			.Include(x => x.CreatedBy)
			.AsNoTracking()
			.Where(d => d.IssueId == intID)
			.Where(d => d.TenantsId == tenantId)
			.OrderBy(s => s.Issue.Title)
			.ToListAsync();

		if (domain.Count > 0)
		{
			var result = mapper.Map<List<RiskIssueMappingViewModel>>(domain);
			return Ok(result);
		}
		else
		{
			return NotFound();
		}
	}

	[HttpGet]
	[Route("/api/riskissuemapping/getMappingsAsIssues/{intID}")]
	public async Task<IActionResult> getMappingsAsIssues(int intID)
	{
		var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        // Joins mappings to issues for the given risk id. The tenant is checked on the issue,
        // results are sorted by title, and the owner is formatted as "Last, First".
        var result = await context.RiskIssueMappings.AsNoTracking()
            .Join(context.Issues.AsNoTracking(), am => am.IssueId, a => a.Id, (am, a) => new { am, a })
            .Where(am => am.am.RiskId == intID && am.a.TenantsId == tenantId)
            .OrderBy(h => h.a.Title)
            .Select(h => new {
                MappingId = h.am.Id,
                IssueId = h.a.Id,
                Title = h.a.Title,
                Status = h.a.Status,
                SeverityLevel = h.a.SeverityLevel,
                DueDate = h.a.DueDate,
                Owner = h.a.IssueOwner.LastName + ", " + h.a.IssueOwner.FirstName,
                OwnerId = h.a.IssueOwnerId
            })
            .ToListAsync();
		return Ok(result);
	}

	[HttpGet]
	[Route("/api/riskissuemapping/getMappingsAsRisks/{intID}")]
	public async Task<IActionResult> getMappingsAsRisks(int intID)
    {
        var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
        // Joins the other way, to risks for the given issue id, with the tenant checked on the
        // risk. It returns the whole risk entity as Risk, in no set order.
        var result = await context.RiskIssueMappings.AsNoTracking()
                .Join(context.Risks.AsNoTracking(), am => am.RiskId, a => a.Id, (am, a) => new { am, a })
                .Where(am => am.am.IssueId == intID && am.a.TenantsId == tenantId)
                .Select(am => new {
                    MappingId = am.am.Id,
                    RiskId = am.a.Id,
                    Owner = am.a.RiskOwner.LastName + ", " + am.a.RiskOwner.FirstName,
                    am.a.Status,
                    Risk = am.a,
                    OwnerId = am.a.RiskOwnerId
                })
                .ToListAsync();
		return Ok(result);
	}
}
