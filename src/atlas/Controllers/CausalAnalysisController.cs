/*
 * Serves the causal analysis API: read actions start from the records `_rbacService.FindByUser`
 * exposes to the signed-in user, narrow them by tenant and request filters, then map them to
 * `CausalAnalysisViewModel`. The two group-count graph actions take a caller-supplied property
 * path, which `IsCausalAnalysisMemberPath` must accept before System.Linq.Dynamic.Core parses it.
 * `QueryByCustomField` instead runs a stored SQL expression looked up through the API command
 * tables. `Create` runs in a fixed order: validate, save, audit log, then a time-travel snapshot
 * of the saved record.
 */
using Atlas.Application.Interfaces;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Linq.Dynamic.Core;
using System.Reflection;
using atlas.ViewModels;

namespace atlas.Controllers
{
	[Authorize]
	[Route("/api/causalanalysis")]
	public partial class CausalAnalysisController : Controller
	{
		/// <summary>
		/// `_context` is used directly for the API command and custom field lookups, for saving new
		/// records, and as the context handed to `TimeTravelService`.
		/// </summary>
		private readonly ATLASDbContext _context;
		private readonly IMapper _mapper;
		private readonly IUserService _userSvc;
		private readonly ILogger<CausalAnalysisController> _logger;
		private readonly IRbacService _rbacService;
		private readonly IValidatorService _validatorService;
		private readonly IHistoryService _historyService;
		private readonly ICausalAnalysisService _causalAnalysisService;

		public CausalAnalysisController(
			ATLASDbContext context,
			IMapper mapper,
			IUserService userSvc,
			ILogger<CausalAnalysisController> logger,
			IRbacService rbacService,
			IValidatorService validatorService,
			IHistoryService historyService,
			ICausalAnalysisService causalAnalysisService)
		{
			_context = context;
			_mapper = mapper;
			_userSvc = userSvc;
			_logger = logger;
			_rbacService = rbacService;
			_validatorService = validatorService;
			_historyService = historyService;
			_causalAnalysisService = causalAnalysisService;
		}

		// Count all causal analysis
		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
		[Route("/api/causalanalysis/getCount")]
		public async Task<int> GetCount()
		{
			// The count covers only the records RBAC exposes to this user that also belong to the
			// user's tenant.
			var db = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);

			var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
			db = db.AsNoTracking().Where(x => x.TenantsId == tenantId);

			return await db.CountAsync();
		}

		// Get all causal analyses by parent
		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
		[Route("/api/causalanalysis/getAllByParent/{intParentId}/{strModule}")]
		public async Task<ActionResult<List<CausalAnalysisViewModel>>> GetAllByParent(int intParentId, string strModule)
		{
			var db = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);

			var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
			db = db.AsNoTracking()
				.Where(t => t.ParentId == intParentId && t.ParentModule == strModule)
				.Where(t => t.TenantsId == tenantId);

			var cm = await db.OrderBy(s => s.Title).ToListAsync();

			// An empty match still returns 200 with an empty list, not null or 404.
			if (cm.Count > 0)
			{
				var vm = _mapper.Map<List<CausalAnalysisViewModel>>(cm);
				return Ok(vm);
			}
			else
			{
				return Ok(new List<CausalAnalysisViewModel>());
			}
		}

		// Get overdue causal analyses
		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
		[Route("/api/causalanalysis/getOverdueList")]
		public async Task<IEnumerable<CausalAnalysisViewModel>> GetOverdueList()
		{
			var db = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);

			var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
			// A record is overdue only while Status is exactly "In Progress" and DateDue is
			// strictly before today, so a record due today is not yet listed; results come oldest
			// due date first.
			db = db.Include(x => x.LeadAnalyst)
				.Include(x => x.Facility)
				.Include(x => x.Org)
				.AsNoTracking()
				.Where(x => x.TenantsId == tenantId)
				.Where(t => t.Status == "In Progress" && t.DateDue < DateTime.Today);
				

			var cm = await db.OrderBy(t => t.DateDue).ToListAsync();

			var vm = _mapper.Map<List<CausalAnalysisViewModel>>(cm);
			return vm;
		}

		// Calendar
		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
		[Route("/api/causalanalysis/calendar/{dtDate}/{fId}/{orgId}/{userId}")]
		public async Task<IEnumerable<CausalAnalysisViewModel>> Calendar(DateTime dtDate, int fId, int orgId, string userId)
		{
			var db = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);

			var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
			// Only the month and year of `dtDate` count: any day in a month selects every record
			// due in that month of that year.
			db = db.Include(x => x.LeadAnalyst)
				.Include(x => x.Facility)
				.Include(x => x.Org)
				.AsNoTracking()
				.Where(x => x.TenantsId == tenantId)
				.Where(x => x.DateDue.Value.Month == dtDate.Month && x.DateDue.Value.Year == dtDate.Year);
			// A zero facility or org id and the literal string "undefined" for `userId` each mean
			// "do not filter on this".
			if (fId != 0)
			{
				db = db.Where(x => x.Facility.Id == fId);
			}
			if (orgId != 0)
			{
				db = db.Where(x => x.Org.Id == orgId);
			}
			if (userId != "undefined")
			{
				db = db.Where(x => x.LeadAnalystId == userId);
			}

			var cm = await db.OrderBy(x => x.DateDue).ToListAsync();

			var vm = _mapper.Map<List<CausalAnalysisViewModel>>(cm);
			return vm;
		}

		// Csharts
		[HttpPost]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
		[Route("graph")]
		public async Task<dynamic> Graph([FromBody] SearchModel s)
		{
			var db = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);

			var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
			var q = db.AsNoTracking().Include(x => x.LeadAnalyst)
				.Include(x => x.Facility)
				.Include(x => x.Org)
				.Where(x => x.TenantsId == tenantId)
				.AsQueryable();

			// The `SearchModel` criteria are applied by `QueryHelper` before grouping, so the
			// counts reflect the caller's filters.
			q = QueryHelper.CausalAnalysisBaseQuery(q, s);
			q = QueryHelper.FilterQuery(q, s);

			// `GroupBy` is a string parsed as a dynamic LINQ expression, so it is restricted to
			// public, non-secret `CausalAnalysis` property paths.
			if (!IsCausalAnalysisMemberPath(s.GroupBy))
			{
				return BadRequest();
			}

			// Each group becomes a `{ Name, Count }` pair, sorted by `Name`; only the first ten
			// groups are returned, so later keys are dropped.
			var result = await q.GroupBy(s.GroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();

			return result;
		}
		//Dashboard dates
		[Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
		[HttpGet]
		[Route("graphByCategoryAndDate/{year}")]
		public async Task<dynamic> GraphByCategoryAndDate(int year)
		{
			var monthList = new List<String>() { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
			// `GetGraphByDateCategory` runs synchronously; `Task.Yield` is the only await, which
			// keeps the async signature.
			var data = GetGraphByDateCategory(year);
			var result = new { data, monthList };
			await Task.Yield();
			return result;
		}

		[Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
		[HttpGet]
		[Route("graphByDate/{strGroupBy}/{year}")]
		public async Task<dynamic> GraphByDate(string strGroupBy, int year)
		{
			if (!IsCausalAnalysisMemberPath(strGroupBy))
			{
				return BadRequest();
			}

			var db = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);

			var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
			// Typed as `IQueryable<dynamic>` so the string-based `GroupBy` overload applies; only
			// records due in `year` are counted.
			IQueryable<dynamic> q = db.AsNoTracking().Include(x => x.LeadAnalyst)
				.Include(x => x.Facility)
				.Include(x => x.Org)
				.Where(x => x.TenantsId == tenantId).Where(x => x.DateDue.Value.Year == year).AsQueryable();

			var result = await q.GroupBy(strGroupBy).Select("new(Key AS Name, COUNT() AS Count)").OrderBy("Name").Take(10).ToDynamicListAsync();

			return result;
		}

		/// <summary>
		/// Counts the year's causal analyses (by due date) per category and month: one series per
		/// category, twelve counts, January first, in the order of monthList.
		/// </summary>
		private List<object> GetGraphByDateCategory(int year)
		{
			// Counting per category and month happens in the database; records with no `DateDue`
			// are excluded before `.Value` is read.
			var grouped = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name)
				.AsNoTracking()
				.Where(x => x.DateDue != null && x.DateDue.Value.Year == year)
				.GroupBy(x => new { x.Category, x.DateDue.Value.Month })
				.Select(g => new { g.Key.Category, g.Key.Month, Count = g.Count() })
				.ToList();

			// A month with no rows sums to zero, so every series has twelve entries. For example,
			// three records due in March and one in July give `[0,0,3,0,0,0,1,0,0,0,0,0]`; series
			// are ordered by category.
			return grouped.GroupBy(x => x.Category).OrderBy(g => g.Key)
				.Select(g => (object)new
				{
					name = g.Key,
					data = Enumerable.Range(1, 12).Select(m => g.Where(x => x.Month == m).Sum(x => x.Count)).ToArray()
				})
				.ToList();
		}

		/// <summary>
		/// Resolves a dotted path one segment at a time, ignoring case, and each property's type
		/// becomes the type for the next segment. "Facility.Id" resolves `Facility` on
		/// `CausalAnalysis`, then `Id` on that property's type. A null or blank path, an unknown
		/// segment, or a property `QueryHelper.IsSecret` flags returns false.
		/// </summary>
		private static bool IsCausalAnalysisMemberPath(string path)
		{
			if (string.IsNullOrWhiteSpace(path))
			{
				return false;
			}
			var type = typeof(CausalAnalysis);
			foreach (var segment in path.Split('.'))
			{
				var prop = type.GetProperty(segment.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				if (prop == null || QueryHelper.IsSecret(prop))
				{
					return false;
				}
				type = prop.PropertyType;
			}
			return true;
		}
		//Filter
		[HttpPost]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
		[Route("filterCausalAnalysis")]
		public async Task<ListView<dynamic>> Filter([FromBody] SearchModel s)
		{
			// Filtering, paging and projection all happen in `_causalAnalysisService`.
			var result = await _causalAnalysisService.Filter(s);
			return result;
		}

		// Causal Analysis Attribute
		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, IssueUser, IssueScreener, CausalAnalysisUser, ReadOnly")]
		[Route("/api/causalanalysis/queryByCustomField/{strFieldName}/{strValue}")]
		public async Task<IEnumerable<CausalAnalysisViewModel>> QueryByCustomField(string strFieldName, string strValue)
		{
			var db = _rbacService.FindByUser<CausalAnalysis>(User.Identity.Name);
			var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

			// The command name always embeds parent id 0, giving
			// "api/causalanalysis/getAllByParent/0/causalanalysis". Its `intParentId` parameter
			// and the custom field action for `strFieldName` are then found through it; each
			// lookup expects at most one match.
			var strApiCmd = "api/causalanalysis/getAllByParent/" + 0 + "/causalanalysis";
			var apiCmd = await _context.ApiCommands.Where(c => c.ApiCommandName == strApiCmd).SingleOrDefaultAsync();
			var apiCmdId = apiCmd.Id;
			var apiParamId = await _context.ApiParameters.Where(p => p.ApiCommandId == apiCmdId && p.ApiParameterName == "intParentId").SingleOrDefaultAsync();

			var customFieldApiActions = await _context.CustomFieldApiActions.Where(a => a.FieldName == strFieldName && a.ApiCommandId == apiCmdId && a.ApiParameterId == apiParamId.Id).SingleOrDefaultAsync();

			// `db` is reassigned here, so the result is the stored SQL expression, with `strValue`
			// as its positional parameter, narrowed only by tenant.
			db = _context.CausalAnalysis.FromSqlRaw(customFieldApiActions.SqlExpression, strValue).Where(x => x.TenantsId == tenantId);

			var cm = await db.ToListAsync();

			var vm = _mapper.Map<List<CausalAnalysisViewModel>>(cm);
			return vm;
		}

		// POST: api/causalanalysis
		[HttpPost]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, CausalAnalysisUser, IssueScreener")]
		public async Task<IActionResult> Create([FromBody] CausalAnalysisCreateModel d)
		{
			// Attribute validation runs first; `Validate` then returns an empty string when the
			// model passes, and any other text becomes the 400 body.
			if (!ModelState.IsValid)
			{
				return BadRequest(ModelState);
			}
			var strValidateMessage = Validate(d);
			if (strValidateMessage == string.Empty)
			{
				var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
				var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

				// Tenant, creator, UTC timestamps and a new UUID are set server-side; every other
				// field is copied from the request.
				var c = new CausalAnalysis
				{
					TenantsId = tenantId,
					DateCreated = DateTime.UtcNow,
					DateLastUpdated = DateTime.UtcNow,
					CreatedById = strUser,
					LastUpdatedById = strUser,
					UUID = Guid.NewGuid().ToString(),
					ParentId = d.ParentId,
					ParentModule = d.ParentModule,
					LeadAnalystId = d.LeadAnalystId,
					DateInitiated = d.DateInitiated,
					DateDue=d.DateDue,
					Status = d.Status,
					DateCompleted = d.DateCompleted,
					Title = d.Title,
					ProblemStatement = d.ProblemStatement,
					Category = d.Category,
					Significance = d.Significance,
					ExtentOfCondition = d.ExtentOfCondition,
					CulturalAssessment = d.CulturalAssessment,
					RiskAssessment = d.RiskAssessment,
					OperatingExperience = d.OperatingExperience,
					EventTimeline = d.EventTimeline,
					RepeatEvent = d.RepeatEvent,
					FailureAnalysis = d.FailureAnalysis,
					ExplanationOfCause = d.ExplanationOfCause,
					FacilityId = d.FacilityId,
					OrgId = d.OrgId
				};

				_context.CausalAnalysis.Add(c);
				// `c.Id` is read only after `SaveChangesAsync`, which fills in the generated key
				// needed by the audit log and the snapshot.
				await _context.SaveChangesAsync();

				await _historyService.CreateAuditLog("causalanalysis", c.Id, "Create");

				// The view model from `Get` is serialized to JSON and stored as the time-travel
				// link for the new record, under the same user and tenant.
				var vm = await Get(c.Id);
				var travelService = new TimeTravelService(_context, null);
				await travelService.CreateLinkAsync(strUser, c.Id, "causalanalysis", JsonConvert.SerializeObject(vm), tenantId);

				// The response is mapped from the saved entity, not from the snapshot `vm`.
				return Ok(_mapper.Map<CausalAnalysisViewModel>(c));
			}
			return BadRequest(strValidateMessage);
		}
	}
}
