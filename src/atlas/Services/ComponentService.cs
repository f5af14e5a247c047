/*
 * Builds a one-shot snapshot of a single component and everything linked to it for reporting.
 * MegaApi resolves the caller's tenant and loads the component through the query from FindByUser.
 * It then loads the component's issues, and their ids drive the lookups for comments, risk
 * mappings and tasks. Assets are fetched by parent id and mapped to response models. All reads are
 * untracked, and the pieces are returned together in a ComponentAggregateResult, or null when no
 * component matches.
 */
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;

using atlas.Controllers;
using atlas.Models;
using atlas.ViewModels;
using Atlas.Models;
using Atlas.ServiceContracts;
using MassTransit;
using Atlas.ResponseModels;
namespace atlas.Services
{
	public sealed class ComponentService : IComponentService
	{
		private readonly ATLASDbContext _context;
		private readonly IMapper _mapper;
		private readonly IUserService _userSvc;
		private readonly IHttpContextAccessor _httpContextAccessor;
		private readonly IRbacService _rbacService;
		public ComponentService(ATLASDbContext context,
								IMapper mapper,
								IUserService userSvc,
								IHttpContextAccessor httpContextAccessor,
								IRbacService rbacService)
		{
			_context = context;
			_mapper = mapper;
			_userSvc = userSvc;
			_httpContextAccessor = httpContextAccessor;
			_rbacService = rbacService;
		}
		/// <summary>
		/// Perform a Mega API call for a Component that grabs every related object needed for a Snapshot Report
		/// </summary>
		public async Task<ComponentAggregateResult> MegaApi(int intId, CancellationToken cancellationToken = default)
		{
            // The 600-second timeout applies to every later command issued through this context
            // instance, not only to the queries in this method.
            _context.Database.SetCommandTimeout(600);
            try
            {
                Console.WriteLine("Beginning Mega API call for Components.  This is a large job that may take awhile to complete.  Detailed logging provided to show progress.");
                System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
                stopWatch.Start();
                var query = _rbacService.FindByUser<Components>(this._httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
                // get the tenantid
                var tenantid = await _userSvc.GetUserTenantByUserName(this._httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

                // Tenant and id are filtered on top of the query from FindByUser, so a component
                // that matches the id but sits in another tenant comes back null here.
                Components component = await query.AsNoTracking().Include(x => x.SecurityPlans).Include(x => x.ComponentOwner).Include(x => x.CreatedBy).Include(x => x.LastUpdatedBy)
                .Include(x => x.SecurityPlans).Where(x => x.TenantsId == tenantid && x.Id == intId).FirstOrDefaultAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
                Console.WriteLine($"Component retrieved, Time Elapsed: {stopWatch.Elapsed:hh\\:mm\\:ss}");

                // Issues are matched by component id alone, and the Ids gathered from them feed
                // the comment, risk and task lookups below.
                List<issues> issues = _context.Issues.AsNoTracking().Include(x => x.IssueOwner).Include(x => x.Control).ThenInclude(x => x.Control).Where(x => x.ComponentId == intId).ToList();

                // Casting to int? lets Contains compare against nullable key columns such as
                // ParentID. If no issues were found, the array is empty and the three dependent
                // queries return empty lists.
                int?[] issueIds = issues.Select(r => r.Id).Cast<int?>().ToArray();
                // Comments on issues are looked up under the parent module "tasks", not "issues".
                List<comments> comments = _context.Comments.AsNoTracking().Where(x => x.TenantsId == tenantid && issueIds.Contains(x.ParentID) && x.ParentModule == "tasks").ToList();

                List<RiskIssueMappings> risks = _context.RiskIssueMappings.AsNoTracking().Where(x => x.TenantsId == tenantid && issueIds.Contains(x.IssueId)).Include(x => x.Risk).ToList();

                List<assets> assetList = await _context.Assets.AsNoTracking().Where(x => x.ParentId == intId && x.ParentModule == "component").Where(x => x.TenantsId == tenantid).ToListAsync(cancellationToken);
                List<AssetResponseModel> assetView = _mapper.Map<List<AssetResponseModel>>(assetList);

                List<tasks> tasksList = await _context.Tasks.AsNoTracking().Where(x => x.TenantsId == tenantid).Where(x => issueIds.Contains(x.parentId) && x.parentModule == "issues").ToListAsync(cancellationToken);

                // The related lists have already been queried by this point, even when the
                // component lookup returned nothing.
                if (component != null)
                {
                    var result = new ComponentAggregateResult
                    {
                        Component = component,
                        Tasks = tasksList,
                        Issues = issues,
                        Risks = risks,
                        Comments = comments,
                        Assets = assetView,
                        SecurityPlan = component.SecurityPlans,

                    };
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception Ex)
            {
                // Timeouts from WaitAsync and cancellations also land here. The error is logged,
                // then rethrown unchanged, so callers still see the original exception and stack
                // trace.
                Console.WriteLine($"ERROR: Unable to export MegaAPI ComponentAggregateResult.  See server logs - {Ex.Message}. {Ex.InnerException}");
                throw;
            }
		}
	}
}
