/*
 * Builds, for the signed-in user's tenant, a view of the requirements under one parent record,
 * with their completed assessments and open or draft issues, and looks up one requirement id for a
 * parent. GetFramework queries requirements, then assessments under those requirements, then
 * issues under either set, and joins them in memory. Every query starts from the user's
 * RBAC-filtered records.
 */
using Atlas.Entities;
using Atlas.ResponseModels;
using atlas.Models;
using Atlas.Services;
using Atlas.ServiceContracts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
	public partial class RequirementsController : Controller
	{
		[HttpGet("getframework/{intId}/{strModule}")]
		public async Task<ListView<Object>> GetFramework(int intId, string strModule, [FromServices] IRbacService rbacService)
		{
			var userRequirements = _rbacService.FindByUser<Requirement>(User.Identity.Name);
			int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
			// Rows must pass both the per-user RBAC set and this tenant filter.
			var result = userRequirements.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ParentId == intId && x.ParentModule == strModule).Select(x => new
			{
				Id = x.Id,
				Status = x.Status,
				DateLastAssessed = x.DateLastAssessed,
				LastAssessmentResult = x.LastAssessmentResult,
				Title = x.Title,
			}).AsQueryable();
			var actions = new ListView<Object>();
			// No paging is applied, so TotalItems counts the same rows listed below.
			actions.TotalItems = await result.CountAsync();
			var rows = await result.ToListAsync();

			// These ids drive the Contains filters that follow; with no requirements, those
			// branches match nothing.
			List<int> scList = new List<int>();
			foreach (var x in rows)
			{
				scList.Add(x.Id);
			}

			var userAssessments = _rbacService.FindByUser<assessments>(User.Identity.Name);
			var userIssues = rbacService.FindByUser<issues>(User.Identity.Name);
			// Only Complete assessments are kept, loaded into memory for the join below.
			var asts = userAssessments.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Status == "Complete" && scList.Contains(x.ParentId) && x.ParentModule == "requirements").Select(x => new
			{
				Id = x.Id,
				Result = x.AssessmentResult,
				Score = x.ComplianceScore,
				ParentId = x.ParentId,
				ParentModule = x.ParentModule
			}).ToList();
			List<int> astList = new List<int>();
			foreach (var x in asts)
			{
				astList.Add(x.Id);
			}
			// An issue qualifies through either parent type, but only while Open or Draft.
			var iss = userIssues.AsNoTracking().Where(x => ((scList.Contains(x.ParentId) && x.ParentModule == "requirements") || (astList.Contains(x.ParentId) && x.ParentModule=="assessments")) && (x.Status=="Open" || x.Status=="Draft")).Select(x => new
			{
				Id = x.Id,
				Title = x.Title,
				Status = x.Status,
				ParentId = x.ParentId,
				ParentModule = x.ParentModule,
				SeverityLevel = x.SeverityLevel,
				DueDate=x.DueDate
			}).ToList();

			//joining
			var entity = new List<object>();
			foreach (var y in rows)
			{
				var strt = new
				{
					Id = y.Id,
					Status = y.Status,
					DateLastAssessed = y.DateLastAssessed,
					LastAssessmentResult = y.LastAssessmentResult,
					Title = y.Title,
					Assessments = asts.Where(x => x.ParentId == y.Id).AsEnumerable(),
					Issues = iss.Where(x => (x.ParentId == y.Id && x.ParentModule == "requirements") || asts.FirstOrDefault(a=>a.Id==x.ParentId && x.ParentModule == "assessments")!=null && x.Status=="Open").AsEnumerable()
				};
				entity.Add(strt);
			}
			actions.Items = entity;
			return actions;
		}

		[HttpPost("getimpactid")]
		public async Task<int> GetImpactId([FromForm] SearchModel s)
		{
			var userRequirements = _rbacService.FindByUser<Requirement>(User.Identity.Name);
			int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
			var result = userRequirements.AsNoTracking().Where(x => x.TenantsId == tenantId && x.ParentId == s.Id && x.ParentModule == s.Module).Select(x => new
			{
				Id = x.Id,
				Code = x.Code,
				Status = x.Status,
				DateLastAssessed = x.DateLastAssessed,
				LastAssessmentResult = x.LastAssessmentResult,
				Title = x.Title,
			}).AsQueryable();

			// With no ordering, the database picks which matching id comes back; with no match the
			// result is 0.
			int intRid = await result.Select(x => x.Id).FirstOrDefaultAsync();
			return intRid;
		}
	}
}
