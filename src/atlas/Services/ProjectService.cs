
/*
 * Serves project records for the caller's tenant: a name list, a month calendar, a paged status
 * board, grouped counts for charts, generic filtering, lookup by custom-field value, and creation.
 * Most read paths start from _rbacService.FindByUser for the request's user name and then narrow
 * to the tenant id resolved through _userSvc, so a row must pass both the role filter and the
 * tenant filter. GetList is the exception: it reads through _dataRepository with only the tenant
 * filter. Caller-supplied grouping fields reach Dynamic LINQ only after IsPropertyPath accepts
 * them. Create saves first, then writes an audit entry and a serialized snapshot keyed by the new
 * id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Mvc;

using atlas.Models;
using AutoMapper;
using Atlas.Application.Interfaces;
using atlas.Helpers;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Atlas.Application.Entities;
using Atlas.Application.Services;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class ProjectService : IProjectService
    {
        /// <summary>
        /// Used directly for the ProjectControls and CustomFields tables and for inserts. Other
        /// reads go through _rbacService or _dataRepository.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        private readonly ILogger<ProjectService> _logger;
        private readonly IRbacService _rbacService;
        private readonly IValidatorService _validatorService;
        private readonly IHistoryService _historyService;
        private readonly RequestContext _requestContext;
        private readonly IAtlasDataRepository _dataRepository;

        public ProjectService(ATLASDbContext context, IMapper mapper, IUserService userSvc, ILogger<ProjectService> logger, IRbacService rbacService, IValidatorService validatorService, IHistoryService historyService, RequestContextAccessor requestContextAccessor, IAtlasDataRepository dataRepository)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _logger = logger;
            _rbacService = rbacService;
            _validatorService = validatorService;
            _historyService = historyService;
            // The request context is read once here, so every method uses the user name that was
            // present when the service was constructed.
            _requestContext = requestContextAccessor.RequestContext;
            _dataRepository = dataRepository;
        }

        /// <summary>
        /// Returns anonymous { id, name } pairs sorted by title. Sorting and projection run in
        /// memory after the repository call.
        /// </summary>
        public async Task<IEnumerable<object>> GetList(CancellationToken cancellationToken = default)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName, cancellationToken);
            List<projects> lst = await _dataRepository.GetListAsync<projects>(c => c.TenantsId == tenantId);
            return lst!.OrderBy(t => t.Title).Select(x => new
            {
                id = x.Id,
                name = x.Title
            });
        }

        /// <summary>
        /// fId and orgId of 0 mean no facility or org filter. A userId equal to the literal
        /// "undefined" means no project-manager filter.
        /// </summary>
        public async Task<IEnumerable<ProjectViewModel>?> Calendar(DateTime dtDate, int fId, int orgId, string userId, CancellationToken cancellationToken = default)
        {
            IQueryable<projects> query = _rbacService.FindByUser<projects>(_requestContext.UserName)
                                        .AsNoTracking()
                                        .Include(x => x.ProjectManager)
                                        .Include(x => x.Facility)
                                        .Include(x => x.Org);

            List<projects> data;
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);

            // Only the month and year of EndDate are compared, so a dtDate anywhere in March
            // selects projects ending in March of that same year. The day is ignored.
            query = query.Where(x => x.TenantsId == tenantId)
                         .Where(t => t.EndDate.Value.Month == dtDate.Month && t.EndDate.Value.Year == dtDate.Year)
                         .OrderBy(s => s.EndDate)
                         .AsQueryable();

            if (fId != 0)
            {
                query = query.Where(x => x.Facility.Id == fId);
            }

            if (orgId != 0)
            {
                query = query.Where(x => x.Org.Id == orgId);
            }

            if (userId != "undefined")
            {
                query = query.Where(x => x.ProjectManagerId == userId);
            }

            // The query runs here without change tracking. The included manager, facility and org
            // are loaded for the mapper.
            data = await query.ToListAsync(cancellationToken);

            return _mapper.Map<List<ProjectViewModel>>(data);
        }

        /// <summary>
        /// A strSearch of "*" disables the text filter. A phase or owner containing "all" anywhere
        /// disables that filter. Paging is zero-based: intPage 2 with pageSize 25 skips 50 rows and
        /// takes 25.
        /// </summary>
        public async Task<ListView<object>> StatusBoard(string strSearch, string strPhase, string strOwner, int intPage, int pageSize, CancellationToken cancellationToken = default)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName, cancellationToken);
            // Both values are lowered once so they can be compared against lowered column values,
            // giving case-insensitive matches.
            strPhase = strPhase.ToLower();
            strOwner = strOwner.ToLower();
            var query = _rbacService.FindByUser<projects>(_requestContext.UserName)
                                        .Include(x => x.ProjectManager)
                                        .Include(x => x.Facility)
                                        .Include(x => x.Org)
                                        .Where(x => x.TenantsId == tenantId);

            if (!strSearch.Equals("*"))
            {
                // A project matches when its title or OtherID contains the search text, ignoring
                // case.
                query = query.Where(t => t.Title.ToLower().Contains(strSearch.ToLower()) ||
                                         t.OtherID.ToLower().Contains(strSearch.ToLower()));
            }

            // Any phase string containing "all", such as "all" or "showall", skips phase
            // filtering.
            if (!(strPhase.IndexOf("all") > -1))
            {
                // A null phase compares as an empty string, so null-phase projects match only when
                // strPhase is empty.
                query = query.Where(t => (t.Phase == null ? "" : t.Phase.ToLower()) == strPhase);
            }

            if (strOwner.IndexOf("all") < 0)
            {
                // By default the list holds just the whole lowered owner string.
                List<string?> lstOwnerItems = [strOwner];

                // This split applies only when the lowered owner string contains an encoded
                // semicolon after its first character, and splits the names on that encoded
                // semicolon.
                if (strOwner.IndexOf("%3b") > 0)
                {
                    lstOwnerItems = [];
                    // For example, "a%3bb" becomes "a" and "b". Empty pieces from a trailing
                    // separator are kept too.
                    string[] targs = strOwner.Split("%3b");
                    foreach (var targ in targs)
                    {
                        lstOwnerItems.Add(targ);
                    }

                }

                // Matches the lowered user name of the project manager against any listed owner.
                query = query.Where(t => lstOwnerItems.Contains(t.ProjectManager.UserName!.ToLower()))
                         .AsQueryable();

            }

            // TotalItems is counted before ordering and paging, so it reflects every match, not
            // just this page. Each item also carries Controls. For each ProjectControls row of the
            // project, the query left-joins every ProjectControls row that shares its ControlId,
            // in any project. It then groups by a label: "Unknown" for a null RequirementLevel,
            // "Not Required" for 1, and "Required" for anything else.
            ListView<object> result = new()
            {
                TotalItems = await query.CountAsync(),
                Items = await query.OrderBy(t => t.Title).Skip(pageSize * intPage).Take(pageSize)
                          .Select(t => new
                          {
                              t.Id,
                              t.TenantsId,
                              t.OtherID,
                              t.Title,
                              t.Description,
                              t.Benefits,
                              t.StartDate,
                              t.EndDate,
                              t.ActualFinish,
                              t.PercentComplete,
                              t.Budget,
                              t.ActualCosts,
                              t.ProjectManagerId,
                              t.Phase,
                              t.LegislativeMandate,
                              t.AuditFinding,
                              t.StrategicPlan,
                              t.CostSavings,
                              t.NewRequirement,
                              t.RiskReduction,
                              t.Revenue,
                              t.FacilityId,
                              t.OrgId,
                              t.CreatedById,
                              t.DateCreated,
                              t.IsArchived,
                              t.ParentId,
                              t.ParentModule,
                              t.UUID,
                              ProjectManager = _mapper.Map<atlasUserViewModel>(t.ProjectManager),
                              Facility = _mapper.Map<atlas.ViewModels.FacilityViewModel>(t.Facility),
                              FacilityName = t.Facility.Name,
                              OrgName = t.Org.Name,
                              ProjectManagerName = t.ProjectManager == null ? "None Assigned" : t.ProjectManager.FullName,
                              Controls = (from c in _context.ProjectControls
                                          where c.ProjectsId == t.Id
                                          join xrefs in _context.ProjectControls on c.ControlId equals xrefs.ControlId into allXrefs
                                          from xrefs in allXrefs.DefaultIfEmpty()
                                          group xrefs by (c.Control!.RequirementLevel == null ? "Unknown" : (c.Control!.RequirementLevel == 1 ? "Not Required" : "Required")) into xrefsGroupBy
                                          select new
                                          {
                                              // Count skips null join results. As a result, a
                                              // control referenced by three ProjectControls rows
                                              // adds 3 to its label's count.
                                              xrefsGroupBy.Key,
                                              Count = xrefsGroupBy.Count(s => s != null)
                                          }).ToList(),
                          }).ToListAsync()
            };

            return result;
        }

        /// <summary>
        /// Tallies control statuses and assessment results from items read through dynamic binding,
        /// so each item must expose Status and LastAssessmentResult. TotalControls counts every
        /// item. ControlCount leaves out "Not Applicable" and unrecognized statuses. A null reqs
        /// yields an all-zero result, never null.
        /// </summary>
        private StatusBoardCounts? GetScoreCounts(IEnumerable<object> reqs, IEnumerable<object>? risks = null, IEnumerable<object>? issues = null)
        {
            StatusBoardCounts statusBoardCounts = new();

            if (reqs != null)
            {
                statusBoardCounts.TotalControls = reqs.Count();
                foreach (var item in reqs)
                {
                    dynamic currentItem = item;
                    switch (currentItem.Status)
                    {
                        case "Fully Implemented":
                            statusBoardCounts.ControlImplemented += 1;
                            statusBoardCounts.ControlCount += 1;
                            break;
                        case "Partially Implemented":
                            statusBoardCounts.ControlPartial += 1;
                            statusBoardCounts.ControlCount += 1;
                            break;
                        case "Not Implemented":
                            statusBoardCounts.ControlNot += 1;
                            statusBoardCounts.ControlCount += 1;
                            break;
                        case "Not Applicable":
                            statusBoardCounts.ControlNA += 1;
                            break;
                        case "In Remediation":
                            statusBoardCounts.ControlRemediated += 1;
                            statusBoardCounts.ControlCount += 1;
                            break;
                        case "Inherited":
                            statusBoardCounts.ControlInherited += 1;
                            statusBoardCounts.ControlCount += 1;
                            break;
                        case "Planned":
                            statusBoardCounts.ControlPlanned += 1;
                            statusBoardCounts.ControlCount += 1;
                            break;
                        case "Risk Accepted":
                            statusBoardCounts.ControlRiskAccepted += 1;
                            statusBoardCounts.ControlCount += 1;
                            break;
                        default:
                            statusBoardCounts.ControlUnknown += 1;
                            break;
                    }

                    // "Inherited" counts toward ControlCount but, like "Not Applicable", adds
                    // nothing to the assessment tallies. Any other result, including null, counts
                    // as AssessmentNA.
                    if (currentItem.Status != "Not Applicable" && currentItem.Status != "Inherited")
                    {
                        dynamic result = currentItem.LastAssessmentResult;

                        switch (result)
                        {
                            case "Pass":
                                statusBoardCounts.AssessmentPass += 1;
                                break;
                            case "Partial Pass":
                                statusBoardCounts.AssessmentPartial += 1;
                                break;
                            case "Fail":
                                statusBoardCounts.AssessmentFail += 1;
                                break;
                            default:
                                statusBoardCounts.AssessmentNA += 1;
                                break;
                        }

                    }
                }
            }

            // The guard prevents division by zero; with no counted controls, both percentages keep
            // their default value.
            if (statusBoardCounts.ControlCount > 0)
            {
                // Implemented has weight 1, partial 0.5 and remediation 0.25. Planned, inherited,
                // risk-accepted and not-implemented controls add only to the denominator. Example:
                // 4 implemented, 2 partial, 4 in remediation and 10 not implemented gives
                // (4+1+1)/20×100 = 30.
                statusBoardCounts.ControlPercent = (decimal)(((statusBoardCounts.ControlImplemented) + (0.5 * statusBoardCounts.ControlPartial) + (0.25 * statusBoardCounts.ControlRemediated)) / statusBoardCounts.ControlCount) * 100;
                // Uses the same ControlCount denominator. Example: 10 passes and 4 partial passes
                // over 20 controls gives (10+2)/20×100 = 60.
                statusBoardCounts.AssessmentPercent = (decimal)((statusBoardCounts.AssessmentPass + (0.5 * statusBoardCounts.AssessmentPartial)) / statusBoardCounts.ControlCount) * 100;
            }

            return statusBoardCounts;
        }

        /// <summary>
        /// Applies QueryHelper's base and filter rules from the SearchModel. It then groups by the
        /// caller's property path and returns up to ten { Name, Count } rows.
        /// </summary>
        public async Task<object> Graph(SearchModel s, CancellationToken cancellationToken = default)
        {
            IQueryable<projects> query = _rbacService.FindByUser<projects>(_requestContext.UserName)
                                        .AsNoTracking()
                                        .Include(x => x.ProjectManager)
                                        .Include(x => x.Facility)
                                        .Include(x => x.Org);
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            query = query.Where(x => x.TenantsId == tenantId)
                    .AsQueryable();

            query = QueryHelper.ProjectBaseQuery(query, s);
            query = QueryHelper.FilterQuery(query, s);

            // The check runs before the field is spliced into a Dynamic LINQ expression string, so
            // only public, non-secret property paths on projects can be grouped.
            if (!IsPropertyPath(typeof(projects), s.GroupBy))
            {
                throw new ArgumentException("Invalid group by field.", nameof(s));
            }

            // Groups are ordered by name before Take(10), so the result is the ten alphabetically
            // first groups, not the ten largest.
            var data = await query.GroupBy(s.GroupBy)
                           .Select("new(Key AS Name, COUNT() AS Count)")
                           .OrderBy("Name")
                           .Take(10).ToDynamicListAsync();

            return data;
        }

        /// <summary>
        /// Restricts to projects created in the given year whose phase is Complete, OnHold,
        /// InPlanning or InProgress. It then groups and trims the same way Graph does.
        /// </summary>
        public async Task<object> GraphByDate(string strGroupBy, int year, CancellationToken cancellationToken = default)
        {
            IQueryable<projects> query = _rbacService.FindByUser<projects>(_requestContext.UserName)
                                        .AsNoTracking()
                                        .Include(x => x.ProjectManager)
                                        .Include(x => x.Facility)
                                        .Include(x => x.Org);

            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            query = query.Where(x => x.TenantsId == tenantId)
                         .Where(x => x.DateCreated.Value.Year == year)
                         .Where(x => x.Phase == ProjectPhases.Complete || x.Phase == ProjectPhases.OnHold ||
                            x.Phase == ProjectPhases.InPlanning || x.Phase == ProjectPhases.InProgress)
                    .AsQueryable();

            if (!IsPropertyPath(typeof(projects), strGroupBy))
            {
                throw new ArgumentException("Invalid group by field.", nameof(strGroupBy));
            }

            var data = await query.GroupBy(strGroupBy)
                           .Select("new(Key AS Name, COUNT() AS Count)")
                           .OrderBy("Name")
                           .Take(10).ToDynamicListAsync();

            return data;
        }

        /// <summary>
        /// Walks a dotted path one segment at a time, looking up a public instance property with
        /// case-insensitive matching on the current type. It then steps into that property's type,
        /// so "Facility.Name" checks Name on Facility's type. Segments are trimmed, so " Title " is
        /// accepted. An empty segment, as in "a..b", fails the lookup.
        /// </summary>
        private static bool IsPropertyPath(Type type, string? path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            foreach (string segment in path.Split('.'))
            {
                PropertyInfo? prop = type.GetProperty(segment.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // A property flagged by QueryHelper.IsSecret rejects the whole path, even if later
                // segments exist.
                if (prop == null || QueryHelper.IsSecret(prop))
                {
                    return false;
                }
                type = prop.PropertyType;
            }

            return true;
        }

        /// <summary>
        /// Paging, sorting and filtering are delegated to QueryHelper.ProjectQuery once the role
        /// and tenant restrictions are applied.
        /// </summary>
        public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
        {

            IQueryable<projects> qryable = _rbacService.FindByUser<projects>(_requestContext.UserName)
                                        .Include(x => x.ProjectManager)
                                        .Include(x => x.Facility)
                                        .Include(x => x.Org);

            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName, cancellationToken);
            qryable = qryable.Where(x => x.TenantsId == tenantId)
                    .AsQueryable();

            ListView<object> query = await QueryHelper.ProjectQuery(qryable, search);
            return query;
        }

        public async Task<IEnumerable<ProjectViewModel>> QueryByCustomField(string strFieldName, string strValue, CancellationToken cancellationToken = default)
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName, cancellationToken);
            // Looks up the custom field by name under moduleId 2. SingleAsync throws when no field
            // or more than one field matches.
            customFields field = await (from f in _context.CustomFields
                                          where f.fieldName == strFieldName && f.moduleId == 2
                                          select f).SingleAsync(cancellationToken);

            // Values match by exact string equality. The parentId values are the project ids to
            // return.
            List<int> atts = await (from c in _context.CustomFieldsData
                                    where c.fieldId == field.Id && c.fieldValue == strValue
                                    select c.parentId).ToListAsync(cancellationToken);

            IQueryable<projects> query = _rbacService.FindByUser<projects>(_requestContext.UserName)
                                        .Include(x => x.ProjectManager)
                                        .Include(x => x.Facility)
                                        .Include(c => c.Org)
                                        .Where(c => atts.Contains(c.Id) && c.TenantsId == tenantId);

            // The query is not awaited. It runs when the mapper enumerates it into the list.
            return _mapper.Map<List<ProjectViewModel>>(query);
        }

        public async Task<object> Create(ProjectCreateModel payload, CancellationToken cancellationToken = default)
        {
            // A non-empty message from Validate stops creation. The error is returned as a
            // BadRequestObjectResult value rather than thrown, which is why the return type is
            // object.
            var validationResult = Validate(payload);

            if (!string.IsNullOrEmpty(validationResult))
            {
                return new BadRequestObjectResult(validationResult);
            }

            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            string strUser = await _userSvc.GetUserIdByUserName(_requestContext.UserName);

            // Creation and update stamps, the creator and the UUID are set on the server. The
            // remaining fields are copied from the payload unchanged.
            projects project = new()
            {
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                UUID = Guid.NewGuid().ToString(),
                ParentId = payload.ParentId,
                ParentModule = payload.ParentModule,
                Title = payload.Title,
                Phase = payload.Phase,
                OtherID = payload.OtherID,
                Description = payload.Description,
                Benefits = payload.Benefits,
                StartDate = payload.StartDate,
                EndDate = payload.EndDate,
                ActualFinish = payload.ActualFinish,
                PercentComplete = payload.PercentComplete,
                Budget = payload.Budget,
                ActualCosts = payload.ActualCosts,
                ProjectManagerId = payload.ProjectManagerId,
                LegislativeMandate = payload.LegislativeMandate,
                AuditFinding = payload.AuditFinding,
                StrategicPlan = payload.StrategicPlan,
                CostSavings = payload.CostSavings,
                NewRequirement = payload.NewRequirement,
                RiskReduction = payload.RiskReduction,
                Revenue = payload.Revenue,
                FacilityId = payload.FacilityId,
                OrgId = payload.OrgId
            };

            _context.Projects.Add(project);

            // Saving must happen before the audit log, Get and the snapshot, because all three use
            // project.Id, which EF Core fills for a store-generated key during the save.
            await _context.SaveChangesAsync(cancellationToken);
            await _historyService.CreateAuditLog("projects", project.Id, "Create");

            ProjectViewModel rtn = await Get(project.Id, cancellationToken);

            TimeTravelService travel = new(_context);
            // Stores the reloaded view model as a Newtonsoft JSON snapshot linked to the new
            // project and tenant.
            await travel.CreateLinkAsync(strUser, project.Id, "projects", Newtonsoft.Json.JsonConvert.SerializeObject(rtn), tenantId);

            // Returns a mapping of the saved entity, not the reloaded rtn.
            return _mapper.Map<ProjectViewModel>(project);
        }
    }
}
