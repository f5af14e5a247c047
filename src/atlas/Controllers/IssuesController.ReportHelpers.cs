/*
 * Builds report data from issues the current user may see within the request's tenant: a listing
 * optionally narrowed by report name, and per-department counts of issues created in a date range.
 */
using Asp.Versioning;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers;

public partial class IssuesController : Controller
{
	private async Task<object> GetIssuesReport(string strReport)
	{
		var issues = _rbacService.FindByUser<atlas.Models.issues>(User.Identity!.Name!)
				.AsNoTracking()
				.Include(x => x.IssueOwner)
				.Include(x => x.QualityAssurer)
				.Where(x => x.TenantsId == _requestContext.TenantId)
				.AsQueryable();

		// Report names must match exactly; any other value returns all visible issues, unfiltered
		// and unordered.
		if (strReport == "Overdue")
		{
			issues = issues.Where(t => (t.Status == "Open" && t.DueDate < DateTime.Today)).OrderBy(t => t.DueDate);
		}
		else if (strReport == "Due in 90 Days")
		{
			// Both bounds are strict, so an open issue due today falls in neither this report nor
			// the overdue one.
			issues = issues.Where(t => (t.Status == "Open" && t.DueDate > DateTime.Today && t.DueDate < DateTime.Today.AddDays(90))).OrderBy(t => t.DueDate);
		}
		var issuesList = await issues.Select(x => new
		{
			x.Id, 
			x.Title,
			IssueOwner = x.IssueOwner!.LastName + ", " + x.IssueOwner!.FirstName,
			x.IssueOwnerId,
			x.Status,
			x.SeverityLevel,
			x.DueDate
		})
		.ToListAsync();

		return issuesList;
	}

	private async Task<object> GetIssueSummaries(DateTime dtStart, DateTime dtEnd, string dvar)
	{
		// Both date bounds are inclusive; each result pairs a department name with its issue
		// count.
		var colIssues = await _rbacService.FindByUser<issues>(User.Identity!.Name!)
				.AsNoTracking()
				.Where(x =>
					x.TenantsId == _requestContext.TenantId &&
					x.CreatedAt >= dtStart &&
					x.CreatedAt <= dtEnd)
				.GroupBy(x => x.Department!.Name)
				.Select(gx => new { Label = gx.Key, Count = gx.Count() })
				.ToListAsync();

		return colIssues;
	}
}
