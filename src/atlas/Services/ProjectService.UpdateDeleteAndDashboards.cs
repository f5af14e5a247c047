/*
 * Handles updating, deleting, reading and reporting on projects for the caller's tenant, along
 * with the dashboard and chart queries built on them. Every method first resolves the tenant from
 * _requestContext.UserName through _userSvc and filters on TenantsId. Writes load tracked entities
 * straight from _context, while reads start from the queryable returned by _rbacService.FindByUser
 * and turn tracking off. Update runs the checks in this order: lookup, authorization, then
 * Validate. After saving, it writes an audit entry and stores a serialized snapshot taken from
 * Get. Delete marks the assessments, issues and risks for removal together with the project and
 * commits them in one SaveChanges.
 */
using AutoMapper;
using Atlas.Application.Entities;
using Atlas.Models;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.Utilities;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.Threading;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Linq.Dynamic.Core;
using System.Text.Json;
using Atlas.Application.Interfaces;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class ProjectService : IProjectService
    {
        /// <summary>
        /// The record is located by the id argument; d.Id is only checked for being positive. A
        /// project in another tenant is filtered out by the query, so the caller gets NotFound
        /// rather than Forbid.
        /// </summary>
        public async Task<object> Update(int id, ProjectCreateModel d, CancellationToken cancellationToken = default)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            string strUser = await _userSvc.GetUserIdByUserName(_requestContext.UserName);

            // Both user navigations are loaded on the tracked entity so they are populated when it
            // is mapped to the returned view model.
            var p = await _context.Projects.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync(cancellationToken);
            if (p == null)
            {
                return new NotFoundResult();
            }
            // Public projects skip the RBAC update check entirely; only non-public ones must pass
            // CanUpdate.
            if (!p.IsPublic)
            {
                var isAuthorized = await _rbacService.CanUpdate<projects>(id, _requestContext.UserName);
                if (!isAuthorized)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Project #"+p.Id+" by "+_requestContext.UserName);
                    return new ForbidResult();
                }
            }
            // Validate runs before the id check, but the id error wins: with d.Id = 0 and an empty
            // title, only the ID message is returned.
            var validateMessage = Validate(d);
            if(d.Id <= 0)
            {
                return new BadRequestObjectResult("Invalid ID provided for updating the record.");
            }
            else if (!string.IsNullOrEmpty(validateMessage))
            {
                return new BadRequestObjectResult(validateMessage);
            }

            // The query already matched this tenant, so this assignment leaves TenantsId
            // unchanged.
            p.TenantsId = tenantId;
            p.DateLastUpdated = System.DateTime.UtcNow;
            p.LastUpdatedById = strUser;

            // Every editable field is overwritten from the model, so a null or default value in d
            // clears the stored value; there is no partial update.
            p.Title = d.Title;
            p.Phase = d.Phase;
            p.OtherID = d.OtherID;
            p.Description = d.Description;
            p.Benefits = d.Benefits;
            p.StartDate = d.StartDate;
            p.EndDate = d.EndDate;
            p.ActualFinish = d.ActualFinish;
            p.PercentComplete = d.PercentComplete;
            p.Budget = d.Budget;
            p.ActualCosts = d.ActualCosts;
            p.ProjectManagerId = d.ProjectManagerId;
            p.LegislativeMandate = d.LegislativeMandate;
            p.AuditFinding = d.AuditFinding;
            p.StrategicPlan = d.StrategicPlan;
            p.CostSavings = d.CostSavings;
            p.NewRequirement = d.NewRequirement;
            p.RiskReduction = d.RiskReduction;
            p.Revenue = d.Revenue;
            p.FacilityId = d.FacilityId;
            p.OrgId = d.OrgId;
                        
            // The audit log is written only after SaveChangesAsync returns, so a failed save
            // leaves no "Update" entry.
            _context.Projects.Update(p);
            await _context.SaveChangesAsync(cancellationToken);
            await _historyService.CreateAuditLog("projects", p.Id, "Update");

            // The snapshot is re-read through Get, which applies the RBAC query and its includes.
            // If that read yields null, the serialized snapshot is the JSON text null.
            var x = await Get(p.Id, cancellationToken);

            // A new TimeTravelService is built on the same context for each call, passing null as
            // its second argument.
            var MyTimeTravelService = new TimeTravelService(_context, null);
            await MyTimeTravelService.CreateLinkAsync(strUser, p.Id, "projects", JsonConvert.SerializeObject(x), tenantId);
            
            return _mapper.Map<ProjectViewModel>(p);
        }

        /// <summary>
        /// Deletion needs two gates: non-public projects must pass CanUpdate, and then the caller
        /// must be the creator or an admin. A public project created by someone else is still
        /// forbidden to a non-admin.
        /// </summary>
        public async Task<object> Delete(int id, CancellationToken cancellationToken = default)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            string strUser = await _userSvc.GetUserIdByUserName(_requestContext.UserName);
            bool bAdmin = _requestContext.IsAdmin;

            // Loaded tracked and without includes, because the entity is only needed for removal.
            projects? p = await _context.Projects.Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync(cancellationToken);
            if (p == null)
            {
                return new NotFoundResult();
            }
            if (!p.IsPublic)
            {
                var isAuthorized = await _rbacService.CanUpdate<projects>(id, _requestContext.UserName);
                if (!isAuthorized)
                {
                    _logger.LogWarning("Unauthorized Access Attempt on Project #" + p.Id + " by " + _requestContext.UserName);
                    return new ForbidResult();
                }
            }
            // Creator ownership is compared against the user id resolved from the user name, not
            // against the name itself.
            if (p.CreatedById == strUser || bAdmin)
            {
                // CleanupSubsystems runs synchronously on the same context before the dependent
                // rows are queried.
                var myMaintenance = new atlas.Helpers.Maintenance(_context);
                int results = myMaintenance.CleanupSubsystems(id, "projects");

                // Dependent assessments, issues and risks are only marked for removal here.
                // Nothing is deleted until the single SaveChangesAsync below, so all of these
                // removals are committed together.
                var assesments = await _context.Assessments.Where(x => x.ProjectId == id).ToListAsync(cancellationToken);
                foreach(var item in assesments)
                {
                    _context.Remove(item);
                }

                var issues = await _context.Issues.Where(x => x.ProjectId == id).ToListAsync(cancellationToken);
                foreach (var item in issues)
                {
                    _context.Remove(item);
                }

                var risks = await _context.Risks.Where(x => x.ProjectId == id).ToListAsync(cancellationToken);
                foreach (var item in risks)
                {
                    _context.Remove(item);
                }


                _context.Remove(p);
                await _context.SaveChangesAsync(cancellationToken);

                // On success the deleted id is returned as a boxed int, while failures return
                // action results. Callers tell the two apart by type.
                return id;
            }
            else
            {
                return new ForbidResult();
            }
        }

        /// <summary>
        /// Same query as Get, but a successful read also writes a "View" audit entry. A missing or
        /// inaccessible project returns null rather than NotFoundResult.
        /// </summary>
        public async Task<object> Find(int intId, CancellationToken cancellationToken = default)
        {
            var db = _rbacService.FindByUser<projects>(_requestContext.UserName);
            projects? _project;
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);

            // The tenant filter is applied on top of the RBAC queryable, so both must admit the
            // row.
            _project = await db.AsNoTracking()
                           .Include(x => x.ProjectManager)
                           .Include(x => x.LastUpdatedBy)
                           .Include(x => x.CreatedBy)
                           .Include(x => x.Facility)
                           .Include(x => x.Org)
                           .Where(d => d.Id == intId)
                           .Where(d => d.TenantsId == tenantId)
                           .FirstOrDefaultAsync(cancellationToken);

            if (_project == null)
            {
                return null;
            }
            else
            {
                //AutoMapper
                ProjectViewModel _Result = _mapper.Map<ProjectViewModel>(_project);
                await _historyService.CreateAuditLog("projects", _project.Id, "View");
                return _Result;
            }
        }

        /// <summary>
        /// Side-effect-free read with no audit entry, which is why Update uses it for the snapshot
        /// instead of Find.
        /// </summary>
        public async Task<ProjectViewModel?> Get(int intId, CancellationToken cancellationToken = default)
        {
            var db = _rbacService.FindByUser<projects>(_requestContext.UserName);
            projects? _project;
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
                        
            _project = await db.AsNoTracking()
                           .Include(x => x.ProjectManager)
                           .Include(x => x.LastUpdatedBy)
                           .Include(x => x.CreatedBy)
                           .Include(x => x.Facility)
                           .Include(x => x.Org)
                           .Where(d => d.Id == intId)
                           .Where(d => d.TenantsId == tenantId)
                           .FirstOrDefaultAsync(cancellationToken);

            if (_project == null)
            {
                return null;
            }
            else
            {
                //AutoMapper
                ProjectViewModel _Result = _mapper.Map<ProjectViewModel>(_project);
                return _Result;
            }
        }

        public async Task<object> Report(string strReport, CancellationToken cancellationToken = default)
        {
            var db = _rbacService.FindByUser<projects>(_requestContext.UserName);
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);

            // Only ProjectManager is included; the assessment subquery below is translated as part
            // of the projection.
            var q = from p in db.AsNoTracking()
                    .Include(x => x.ProjectManager)
                    where p.TenantsId == tenantId
                    select p;

            // The latest assessment is picked by DateLastUpdated, falling back to DateCreated when
            // it is null.
            var query = from project in q
                        let maxAssessment = project.Assessments
                                               .OrderByDescending(a => a.DateLastUpdated ?? a.DateCreated)
                                               .FirstOrDefault()
                        select new
                        {
                            project.Title,
                            StartDate = project.StartDate,
                            EndDate = project.EndDate,
                            Budget = project.Budget,
                            project.PercentComplete,
                            Status = project.Phase,
                            ProjectManager = project.ProjectManager.DisplayName,

                            LastAssessmentResult = maxAssessment != null ? maxAssessment.Result : null
                        };
            
            // ToList ends the database query; the status override below runs in memory.
            var result = from project in query.ToList()
                         select new
                         {
                             project.Title,
                             project.StartDate,
                             project.EndDate,
                             project.Budget,
                             project.PercentComplete,
                             Status = project.Status != "Closed" ? project.LastAssessmentResult ?? project.Status : project.Status,
                             project.ProjectManager
                         };

            // ToDynamicList from System.Linq.Dynamic.Core returns the anonymous rows as a List of
            // dynamic for serialization.
            return result.AsQueryable<dynamic>().ToDynamicList();
        }

        public async Task<object> Schedule(int year, string? dvar, CancellationToken cancellationToken = default)
        {
            var db = _rbacService.FindByUser<projects>(_requestContext.UserName);
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            
            var q = from p in db.AsNoTracking()
                    .Include(x => x.ProjectManager)
                    where p.TenantsId == tenantId
                    select p;

            // Projects without a StartDate are excluded. The rest are counted per start month and
            // year and ordered chronologically by the numeric keys before formatting.
            var query = from project in q
                        where project.StartDate != null
                        group project by new
                        {
                            Month = project.StartDate.Value.Month,
                            Year = project.StartDate.Value.Year
                        } into gdt
                        orderby gdt.Key.Year, gdt.Key.Month
                        select new
                        {
                            // The label uses the "MMM yyyy" pattern under the current culture, so
                            // month names follow the server's culture settings.
                            dt = new DateTime(gdt.Key.Year, gdt.Key.Month, 1).ToString("MMM yyyy"),
                            count = gdt.Count()
                        };

            return query.AsQueryable<dynamic>().ToDynamicList();
        }

        public async Task<object> Dashboard(string strGroupBy, CancellationToken cancellationToken = default)
        {
            var db = _rbacService.FindByUser<projects>(_requestContext.UserName);
            IQueryable<projects> q;
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);

            q = System.Linq.Queryable.AsQueryable((from p in db.AsNoTracking()
                    .Include(x => x.ProjectManager)
                                                    where p.TenantsId == tenantId
                                                    select p)); ;

            // strGroupBy is passed to Dynamic LINQ as expression text, so it must be a dotted
            // identifier path and also be accepted by IsPropertyPath for the projects type.
            // Anything else yields an empty list rather than an error.
            if (string.IsNullOrEmpty(strGroupBy) || !Regex.IsMatch(strGroupBy, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$") || !IsPropertyPath(typeof(projects), strGroupBy))
            {
                return new List<object>();
            }

            // Rows are ordered by group name and cut to the first 10, so this gives the
            // alphabetically first ten groups, not the ten largest. For example, "Phase" returns
            // up to ten Name/Count pairs sorted by phase.
            var query = await q.GroupBy(strGroupBy)
     .Select("new(Key AS Name, COUNT() AS Count)")
     .OrderBy("Name")
     .Take(10)
     .ToDynamicListAsync();

            return query;
        }

        public async Task<object> MainDashboard(int intYear, CancellationToken cancellationToken = default)
        {
            var db = _rbacService.FindByUser<projects>(_requestContext.UserName);
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            var projIdList = new List<int?>
            {
                 2
            };

            // Assessments are included because every metric below reads a project's assessments.
            var q = from p in db.AsNoTracking()
                    .Include(x => x.Assessments)
                    where p.TenantsId == tenantId
                    select p;


            //Metric 1 - KRI - DueDate Movement
            q = q.OrderBy(x => x.Id)
                .Where(x => x.StartDate.HasValue && x.StartDate.Value.Year == intYear);
            var KRI = new
            {
                Title = "Overdue",
                Text = "Overdue assessment, awaiting updates: ",
                Count = await q.Where(x => x.Assessments.Any(a => a.DueDate < System.DateTime.Today && a.Status != "Complete" && a.Status != "Cancelled")).CountAsync()
            };

            // Metric2: Bar Chart of Assessments
            var rawData = await q.SelectMany(x => x.Assessments).Select(t => new
            {
                t.DueDate,
                t.Status,
                t.ActualCost,
                t.Budget
            }).Where(x => x.DueDate.HasValue).Select(t => new
            {
                dueYear = t.DueDate.Value.Year,
                dueMonth = t.DueDate.Value.Month,
                t.Status,
                t.ActualCost,
                t.Budget
            }).ToListAsync(cancellationToken);

            // Groups are keyed by month and status. Sorting is on the formatted text, so the order
            // is alphabetical by month label rather than chronological.
            var DataSet = rawData.GroupBy(t => new { t.dueYear, t.dueMonth, t.Status }).Select(d => new
            {
                dt = $"{new DateTime(d.Key.dueYear, d.Key.dueMonth, 1):MMM yyyy}",
                count = d.Count(),
                status = d.Key.Status
            }).OrderBy(x => x.dt).ToList();

            //Actual or Budgeted costs
            var rawData2 = await q.SelectMany(x => x.Assessments).Select(t => new
            {
                t.DueDate,
                t.Status,
                t.ActualCost,
                t.Budget
            }).Where(x => x.DueDate.HasValue).Select(t => new
            {
                dueYear = t.DueDate.Value.Year,
                dueMonth = t.DueDate.Value.Month,
                t.DueDate,
                t.Status,
                t.ActualCost,
                t.Budget
            }).ToListAsync(cancellationToken);

            // Each group already has a single status, so at most one of the success, active and
            // warning counts is non-zero per row. For example, a Complete group of 3 gives
            // successCount 3 and the other two 0. The active and warning counts split open rows by
            // whether DueDate is on or after today.
            var SuccessSet = rawData2.GroupBy(t => new { t.dueYear, t.dueMonth, t.Status }).Select(d => new
            {
                dueMonth = $"{new DateTime(d.Key.dueYear, d.Key.dueMonth, 1):MMM yyyy}",
                successCount = d.Count(x => x.Status == "Complete"),
                activeCount = d.Count(x => (x.Status != "Complete" && x.Status != "Cancelled") && x.DueDate >= DateTime.Today),
                warningCount = d.Count(x => x.DueDate < DateTime.Today && x.Status != "Complete" && x.Status != "Cancelled"),
                savingsSum = d.Where(x => x.Status == "Complete").Sum(x => x.ActualCost),
                budgetSum = d.Where(x => x.Status == "Complete").Sum(x => x.Budget)
            }).OrderBy(x => x.dueMonth).ToList();

            //Metric3: Donut Chart for Status and Columns
            var ColumnSet = rawData.GroupBy(t => new { t.Status }).Select(g => new { status = g.Key.Status, count = g.Count() }).OrderBy(x => x.status).Where(x => x.status != "Complete" && x.status != "Cancelled").ToList();
            // Holds at most one row, the Complete count, because grouping by status leaves one
            // group per status.
            var DonutSet = rawData.GroupBy(t => new { t.Status }).Select(g => new { status = g.Key.Status, count = g.Count() }).OrderBy(x => x.status).Where(x => x.status == "Complete").ToList();

            return new
            {
                Kri1 = new { title = "Overdue", Val1 = await q.Where(x => x.Status != "Complete" && x.Status != "Cancelled").CountAsync(), from = "Open" },
                Kri2 = new { title = "Savings", Val1 = await q.Where(x => x.Status == "Complete").Select(x => x.Budget).SumAsync().ConfigureAwait(false), from = "Budget" },
                Kri3 = new { title = "New", Val1 = await q.Where(x => x.Status != "Complete" && x.Status != "Cancelled").Select(x => x.Budget).SumAsync().ConfigureAwait(false) },
                kri4 = KRI,
                Column = ColumnSet,
                Donut = DonutSet,
            };
        }

        public async Task<object> MainDashboardChart(int year, CancellationToken cancellationToken = default)
        {
            //Assessment Dragn Drop
            var db = _rbacService.FindByUser<projects>(_requestContext.UserName);
            int tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
            var projIdList = new List<int?>
            {
                 2
            };

            // Assessments are included for symmetry with the dashboard query; the projection below
            // reads them inside the SQL query.
            var q = from p in db.AsNoTracking()
                    .Include(x => x.Assessments)
                    where p.TenantsId == tenantId
                    select p;

            // Returns "In Progress" projects ordered by StartDate, with the status of the latest
            // assessment, chosen by DateLastUpdated and falling back to DateCreated. EF translates
            // FirstOrDefault().Status into a subquery, so a project with no assessments gets a
            // null status instead of throwing.
            return await q.OrderBy(x => x.StartDate).Where(x => x.Phase == "In Progress").Select(x => new { Projid = x.Id, Title = x.Title, Phase = x.Phase, LastAssessmentResult = x.Assessments.OrderByDescending(x => x.DateLastUpdated ?? x.DateCreated).FirstOrDefault().Status, Budget = x.Budget, PercentComplete = x.PercentComplete, StartDate = x.StartDate, EndDate = x.EndDate, projManager = x.ProjectManager.DisplayName }).ToListAsync(cancellationToken);
        }

        /// <summary>
        /// Collects every failed rule rather than stopping at the first one. Each message ends with
        /// a newline, and an empty string means the model is valid. Parent checks from
        /// ValidateParent come first.
        /// </summary>
        public string Validate(ProjectCreateModel p)
        {
            var strResult = string.Empty;
            strResult += _validatorService.ValidateParent(p.ParentId, p.ParentModule);
            // Trimming makes a whitespace-only value count as missing.
            if (string.IsNullOrEmpty(p.Title?.Trim()))
            {
                strResult += "Project Title is required.\n";
            }
            if (string.IsNullOrEmpty(p.ProjectManagerId?.Trim()))
            {
                strResult += "Project Manager is required.\n";
            }
            if (string.IsNullOrEmpty(p.Phase?.Trim()))
            {
                strResult += "Project Phase is required.\n";
            }
            // Ties phase to progress in both directions. "Complete" requires exactly 100, while
            // "In Planning" and "In Progress" forbid 100, so Phase "Complete" with 90 fails. Other
            // phases are not checked against PercentComplete.
            if (p.Phase == "Complete" && p.PercentComplete != 100)
            {
                strResult += "The percent complete must be 100 if the project phase is Complete.\n";
            }
            if ((p.Phase == "In Planning" || p.Phase == "In Progress") && p.PercentComplete == 100)
            {
                strResult += "The percent complete cannot be 100% unless the project status is Complete.\n";
            }
            // Dates are compared only when both are present, and equal start and end dates pass.
            if (p.StartDate != null && p.EndDate != null)
            {
                if (p.StartDate > p.EndDate)
                {
                    strResult += "The project start date must be before the end date.\n";
                }
            }
            if (p.Budget < 0)
            {
                strResult += "The project budget cannot be less than zero.\n";
            }
            if (p.ActualCosts < 0)
            {
                strResult += "The actual project costs cannot be less than zero.\n";
            }
            return strResult;
        }
    }
}
