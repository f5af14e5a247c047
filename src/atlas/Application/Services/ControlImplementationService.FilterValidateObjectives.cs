/*
 * Reads and writes control implementations that belong to a parent record, which here is mostly a
 * security plan. The drill-down and Filter methods build EF Core queries through
 * `_dataRepository`, apply shared search helpers, count the matches, then sort, page and project
 * the rows. Validate gathers rule failures into one message string and also fills in a default
 * assessment frequency. GetListBySecurityPlanWithParts builds a nested tree for export:
 * implementation, parts, objectives and assessment objectives.
 * CreateMissingImplementationObjectives finds control objectives that have no record for the
 * plan's implementations, builds them with CreateNewObjectives, and then hands the records and the
 * flagged implementations to the repository.
 */
using System.Linq.Expressions;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Helpers;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using atlas.Helpers;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ModelBinding.Validation;
using Microsoft.EntityFrameworkCore;
using IControlImplementationService = Atlas.Application.Interfaces.IControlImplementationService;

namespace Atlas.Application.Services;

public sealed partial class ControlImplementationService : IControlImplementationService
{

    /// <summary>
    /// Lists the implementations of every security plan linked to one compliance rollup, keeping
    /// only implementations whose Status is among the rollup's status names. If the rollup does not
    /// exist, or has no settings entry whose field group FormFieldId is "status", every derived set
    /// is empty and the result has zero items.
    /// </summary>
    public async Task<ListView<ControlImplementationDrilldownData>> DrillDownControlsByComplianceRollupId(int complianceRollupId, SearchModel s)
    {
        // The "status" test picks rollups, not entries, so the later SelectMany calls still see
        // every settings entry of a matching rollup. Include here does not narrow that list.
        var query = _dataRepository.Read<ComplianceRollup>()
            .Include(x => x.ComplianceSettingsList)
            .ThenInclude(x => x.ComplianceSettingsFieldGroups)
            .Where(x => x.ComplianceSettingsList.Any(y => y.ComplianceSettingsFieldGroups.FormFieldId == "status"))
            .Where(x => x.Id == complianceRollupId)
            ;

        // This stays a deferred IQueryable. It runs as a subquery inside the security plan query
        // below, so no database call happens yet.
        var complianceSettingsIds = query.SelectMany(cr => cr.ComplianceSettingsList)
                .Select(sl => sl.ComplianceSettingsFieldGroups)
                .Select(fg => fg.ComplianceSettingsId)
                .Distinct();

        // These distinct StatusName values of the rollup's entries are matched against each
        // implementation's Status below.
        var statuses = query.SelectMany(x => x.ComplianceSettingsList)
         .Select(x => x.StatusName)
         .Distinct();


        // Selects plans whose ComplianceSettingsId is among the rollup's settings ids. This is
        // also composed into the next query rather than loaded.
        var sspIds = _dataRepository.Read<security_plans>()
         .Where(ssp => complianceSettingsIds.Contains(ssp.ComplianceSettingsId.Value))
         .Select(ssp => ssp.Id);

        // Keeps only implementations parented by a security plan, parented by one of the selected
        // plans, and in an allowed status. AsSplitQuery makes EF load included collections in
        // separate SQL statements instead of one joined statement.
        var controlsQuery = _dataRepository.Read<controlImplementation>()
            .Include(t => t.Control)
            .Include(x => x.ControlOwner)
            .Include(x => x.SystemRole)
            .Include(x => x.CreatedBy)
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.Tests)
            .Where(control => control.ParentModule == "securityplans" && sspIds.Contains(control.ParentId) && statuses.Contains(control.Status))
            .AsSplitQuery()
            ;

        // Search criteria are applied before the count, so TotalItems reflects the filters but not
        // the paging.
        controlsQuery = QueryHelper.ControlImplementationBaseQuery(controlsQuery, s)
                .FilterQuery(s);

        // The count runs before ordering and paging. TotalItems is therefore the full filtered
        // total, not the number of rows on the page.
        ListView<ControlImplementationDrilldownData> result = new ListView<ControlImplementationDrilldownData> { TotalItems = await controlsQuery.CountAsync() };
        // Each known sort key orders by a Control column and then pages. Any Direction other than
        // exactly "Descending" sorts ascending, so "descending" in lower case gives ascending
        // order.
        if (s.Sort == "title")
        {
            controlsQuery = s.Direction == "Descending"
                ? controlsQuery.OrderByDescending(x => x.Control.Title)
                : controlsQuery.OrderBy(x => x.Control.Title);
            controlsQuery = controlsQuery.PageQuery(s);

        }
        else if (s.Sort == "controlId")
        {
            controlsQuery = s.Direction == "Descending"
                ? controlsQuery.OrderByDescending(x => x.Control.ControlId)
                : controlsQuery.OrderBy(x => x.Control.ControlId);
            controlsQuery = controlsQuery.PageQuery(s);

        }
        else if (s.Sort == "sortId")
        {
            controlsQuery = s.Direction == "Descending"
                ? controlsQuery.OrderByDescending(x => x.Control.SortId)
                : controlsQuery.OrderBy(x => x.Control.SortId);
            controlsQuery = controlsQuery.PageQuery(s);

        }
        else if (s.Sort == "controlTitle")
        {
            // "controlTitle" orders the same way as "title": both sort by the linked Control's
            // Title.
            controlsQuery = s.Direction == "Descending"
                ? controlsQuery.OrderByDescending(x => x.Control.Title)
                : controlsQuery.OrderBy(x => x.Control.Title);
            controlsQuery = controlsQuery.PageQuery(s);

        }
        else
        {
            // Sort keys not matched above, including a null Sort, are left to SortAndPageQuery,
            // which does both the ordering and the paging.
            controlsQuery = controlsQuery.SortAndPageQuery(s);

        }

        // The projection runs in the database when ToListAsync executes. The owner is shown as
        // "Last, First", and TestCount is counted in the query, so tests are not loaded into
        // memory.
        result.Items = await controlsQuery.Select(x => new ControlImplementationDrilldownData
        {
            Id = x.Id,
            ControlOwner = x.ControlOwner.LastName + ", " + x.ControlOwner.FirstName,
            ControlOwnerId = x.ControlOwnerId,
            ControlId = x.Control.ControlId,
            Title = x.Control.Title,
            ParentModule = x.ParentModule,
            Status = x.Status,
            DateLastAssessed = x.DateLastAssessed,
            ParentId = x.ParentId,
            LastAssessmentResult = x.LastAssessmentResult,
            Weight = x.Weight,
            SortId = x.Control.SortId,
            TestCount = x.Tests.Count
        }).ToListAsync();
        return result;
    }

    /// <summary>
    /// Returns one page of the implementations of parent search.Id as anonymous objects. The shape
    /// depends on isCmmcPackageSearch, and TotalItems is counted before paging.
    /// </summary>
    public async Task<ListView<object>> Filter(SearchModel search, CancellationToken cancellationToken = default)
    {
        var query = _dataRepository.Read<controlImplementation>()
            .Include(x => x.CreatedBy)
            .Include(x => x.LastUpdatedBy)
            .Include(t => t.Control)
            .Include(t => t.ControlOwner)
            .Include(t => t.Tests)
                .ThenInclude(t => t.ControlTestResults)
            .Include(t => t.SystemRole)
            .AsSplitQuery();

        // The base query is applied first, then the parent restriction, then the search filters.
        // The count below sees all three.
        query = QueryHelper.ControlImplementationBaseQuery(query, search);
        // Only the implementations of the parent search.Id.
        query = query.Where(x => x.ParentId == search.Id);
        query = QueryHelper.FilterQuery(query, search);

        // This ListView only carries the count. The returned ListView<object> copies TotalItems
        // from it.
        var results = new ListView<ControlImplementationDrilldownData> { TotalItems = await query.CountAsync() };
        // Uses the same sort rules as the drill-down: the key selects a Control column, and only
        // the exact "Descending" reverses the order.
        if (search.Sort == "title")
        {
            query = search.Direction == "Descending"
                ? query.OrderByDescending(x => x.Control.Title)
                : query.OrderBy(x => x.Control.Title);
            query = query.PageQuery(search);

        }
        else if (search.Sort == "controlId")
        {
            query = search.Direction == "Descending"
                ? query.OrderByDescending(x => x.Control.ControlId)
                : query.OrderBy(x => x.Control.ControlId);
            query = query.PageQuery(search);

        }
        else if (search.Sort == "sortId")
        {
            query = search.Direction == "Descending"
                ? query.OrderByDescending(x => x.Control.SortId)
                : query.OrderBy(x => x.Control.SortId);
            query = query.PageQuery(search);

        }
        else if (search.Sort == "controlTitle")
        {
            query = search.Direction == "Descending"
                ? query.OrderByDescending(x => x.Control.Title)
                : query.OrderBy(x => x.Control.Title);
            query = query.PageQuery(search);

        }
        else
        {
            query = query.SortAndPageQuery(search);

        }
        // The CMMC shape is used only when the flag equals true. A null search or a false or unset
        // flag gives the default shape.
        if (search is not null && search.isCmmcPackageSearch == true)
        {
            // Compared with the default shape, this one adds BaselineCmmc, ControlMappings and
            // Payload, and leaves out the risk fields. For each test it reports the latest
            // DateTested, which is null when the test has no results because of the nullable cast,
            // plus the results whose ImplementationId is set.
            return new ListView<object>
            {
            TotalItems = results.TotalItems,
            Items = await query.Select(cmmccontrol => new
                {
                    cmmccontrol.Id,
                    cmmccontrol.ParentId,
                    cmmccontrol.ParentModule,
                    cmmccontrol.ControlID,
                    cmmccontrol.ModifiedControlName,
                    cmmccontrol.ModifiedControlDescription,
                    cmmccontrol.CustomControlTitle,
                    cmmccontrol.DateLastAssessed,
                    Control = new
                    {
                        cmmccontrol.Control.Id,
                        cmmccontrol.Control.Title,
                        cmmccontrol.Control.ControlId,
                        cmmccontrol.Control.SortId,
                        cmmccontrol.Control.Baselines,
                        cmmccontrol.Control.BaselineCmmc,
                        cmmccontrol.Control.ControlMappings
                    },
                    cmmccontrol.Status,
                    cmmccontrol.StatusName,
                    cmmccontrol.Weight,
                    ControlOwner = new
                    {
                        Display_Name = cmmccontrol.ControlOwner.FirstName + " " + cmmccontrol.ControlOwner.LastName,
                        cmmccontrol.ControlOwner.Id,
                        cmmccontrol.ControlOwner.FirstName,
                        cmmccontrol.ControlOwner.LastName,
                        cmmccontrol.ControlOwner.Email,
                    },
                    ReportingSystem = new
                    {
                        cmmccontrol.SystemRole.ShortName,
                        Id = (int?)cmmccontrol.SystemRole.Id
                    },
                    cmmccontrol.CreatedById,
                    CreatedBy = new
                    {
                        Display_Name = cmmccontrol.CreatedBy.FirstName + " " + cmmccontrol.CreatedBy.LastName,
                        cmmccontrol.CreatedBy.Id,
                        cmmccontrol.CreatedBy.FirstName,
                        cmmccontrol.CreatedBy.LastName,
                        cmmccontrol.CreatedBy.Email,
                    },
                    cmmccontrol.LastUpdatedById,
                    LastUpdatedBy = new
                    {
                        Display_Name = cmmccontrol.LastUpdatedBy.FirstName + " " + cmmccontrol.LastUpdatedBy.LastName,
                        cmmccontrol.LastUpdatedBy.Id,
                        cmmccontrol.LastUpdatedBy.FirstName,
                        cmmccontrol.LastUpdatedBy.LastName,
                        cmmccontrol.LastUpdatedBy.Email,
                    },
                    cmmccontrol.DateCreated,
                    cmmccontrol.DateLastUpdated,
                    cmmccontrol.Payload,
                    TestCount = cmmccontrol.Tests.Count,
                    Results = cmmccontrol.Tests.Select(result => new
                    {
                        LastTestCompleted = result.ControlTestResults.Max(x => (DateTime?)x.DateTested),
                        ManualTest = result.ControlTestResults.Where(x => x.ImplementationId != null).Select(ctr => new
                        {
                        LastTestCompleted = ctr.DateTested,
                        result.ControlTestResults
                        })
                    })
                }).ToListAsync()
            };
        } else {
        // For each test, LastTestPassed is the Result of the most recent result by DateTested, or
        // the default value when there is none. MaxRiskWeighting is the highest RiskWeightingId
        // among the implementation's risks. For example, weightings 2 and 5 give 5 and DisplayRisk
        // true, while no risks give the default, which is not above zero, so DisplayRisk is false.
        return new ListView<object>
            {
                TotalItems = results.TotalItems,
                Items = await query.Select(control =>
                        new
                        {
                            control.Id,
                            control.ParentId,
                            control.ParentModule,
                            control.ControlID,
                            control.ModifiedControlName,
                            control.ModifiedControlDescription,
                            control.CustomControlTitle,
                            control.DateLastAssessed,
                            Control = new
                            {
                                control.Control.Id,
                                control.Control.Title,
                                control.Control.ControlId,
                                control.Control.SortId,
                                control.Control.Baselines
                            },
                            control.Status,
                            control.StatusName,
                            control.Weight,
                            ControlOwner = new
                            {
                                Display_Name = control.ControlOwner.FirstName + " " + control.ControlOwner.LastName,
                                control.ControlOwner.Id,
                                control.ControlOwner.FirstName,
                                control.ControlOwner.LastName,
                                control.ControlOwner.Email,
                            },
                            ReportingSystem = new
                            {
                                control.SystemRole.ShortName,
                                Id = (int?)control.SystemRole.Id
                            },
                            control.CreatedById,
                            CreatedBy = new
                            {
                                Display_Name = control.CreatedBy.FirstName + " " + control.CreatedBy.LastName,
                                control.CreatedBy.Id,
                                control.CreatedBy.FirstName,
                                control.CreatedBy.LastName,
                                control.CreatedBy.Email,
                            },
                            control.LastUpdatedById,
                            LastUpdatedBy = new
                            {
                                Display_Name = control.LastUpdatedBy.FirstName + " " + control.LastUpdatedBy.LastName,
                                control.LastUpdatedBy.Id,
                                control.LastUpdatedBy.FirstName,
                                control.LastUpdatedBy.LastName,
                                control.LastUpdatedBy.Email,
                            },
                            control.DateCreated,
                            control.DateLastUpdated,
                            TestCount = control.Tests.Count,
                            Results = control.Tests.Select(result => new
                            {
                                LastTestCompleted = result.ControlTestResults.Max(x => (DateTime?)x.DateTested),
                                LastTestPassed = result.ControlTestResults.OrderByDescending(x => x.DateTested).Select(x => x.Result).FirstOrDefault()
                            }),
                            MaxRiskWeighting = control.Risks.OrderByDescending(r => r.RiskWeightingId).Select(r => r.RiskWeightingId).FirstOrDefault(),
                            DisplayRisk = (control.Risks.OrderByDescending(r => r.RiskWeightingId).Select(r => r.RiskWeightingId).FirstOrDefault() > 0) ? true : false
                        }).ToListAsync()
            };
        }
    }
    /// <summary>
    /// Returns an empty string when every rule passes. Otherwise it returns one "\n"-terminated
    /// line per failed rule. It also changes ci.AssessmentFrequency, so callers see the adjusted
    /// model after calling it.
    /// </summary>
    public string Validate(ControlImplementationCreateModel ci)
    {
        string message = string.Empty;

        // Validate empty parent id or parent module
        message += _validatorService.ValidateParent(ci.ParentId, ci.ParentModule);

        // ParentModule must not be null because Trim is called on it. A whitespace-only module, or
        // a ParentId of zero or below, adds this line even if ValidateParent already reported a
        // problem.
        if (string.IsNullOrEmpty(ci.ParentModule.Trim()) || ci.ParentId <= 0)
        {
            message += "Control must have a parent ID and parent Module.\n";
        }

        // ControlOwnerId must be non-null for the same reason. An owner id made only of spaces
        // counts as missing.
        if (string.IsNullOrEmpty(ci.ControlOwnerId.Trim()))
        {
            message += "Control Owner is required.\n";
        }

        // Status is compared exactly and case-sensitively. For "Not Applicable", a null
        // justification and a blank one produce the same single message.
        if (ci.Status == "Not Applicable")
        {
            if (ci.ExclusionJustification == null)
            {
                message += "Exclusion Justification is required when status is Not Applicable.\n";
            }
            else if (string.IsNullOrEmpty(ci.ExclusionJustification.Trim()))
            {
                message += "Exclusion Justification is required when status is Not Applicable.\n";
            }
        }
        else if (ci.Status == "Planned")
        {
            // Under "Planned", a missing date and blank steps are checked separately, so both
            // messages can appear together.
            if (!ci.PlannedImplementationDate.HasValue)
            {
                message += "Planned Implementation Date is required when status is Planned.\n";
            }

            // StepsToImplement is trimmed only when the status is "Planned", so it must be
            // non-null only in that case.
            if (string.IsNullOrEmpty(ci.StepsToImplement.Trim()))
            {
                message += "Steps to Implement is required when status is Planned.\n";
            }
        }

        // A frequency of zero or below is not reported as an error. It is replaced on the model,
        // so -3 becomes 365.
        if (ci.AssessmentFrequency <= 0)
            ci.AssessmentFrequency = 365;

        return message;
    }

    /// <summary>
    /// Builds, in one LINQ expression, every implementation of the given security plan with its
    /// parts. Each part carries its ControlPart text, which is null when no ControlPart matches
    /// PartId, and its objectives, each with the matching ControlObjective rows as a list.
    /// </summary>
    public async Task<List<ControlImplementationExtractionData>> GetListBySecurityPlanWithParts(int intSecurityPlan)
    {
        return await (from ci in _dataRepository.Read<controlImplementation>().AsSplitQuery()
                      where ci.ParentId == intSecurityPlan &&
                          ci.ParentModule == "securityplans"
                      select new ControlImplementationExtractionData
                      {
                          // The whole implementation entity is returned, while the parts and their
                          // children are projected into extraction types.
                          ControlImplementation = ci,
                          PartControlImplementations = _dataRepository.Read<controlImplementationPart>().Where(cip => cip.ParentId == ci.Id).Select(cip => new ControlImplementationPartExtractionData
                          {
                              Id = cip.Id,
                              Part = _dataRepository.Read<ControlPart>().Where(ctrl => ctrl.Id == cip.PartId).Select(ctrl => new ControlPartExtractionData
                              {
                                  Part = ctrl.Part,
                                  ControlText = ctrl.ControlText
                              }).FirstOrDefault(),
                              Objectives = _dataRepository.Read<implementationPartObjectives>().Where(ipo => ipo.ImplementationPartId == cip.Id).Select(ipo => new ImplementationObjectiveExtractionData
                              {
                                  ObjectiveId = ipo.ObjectiveId,
                                  Statement = ipo.Statement,
                                  IsPublic = ipo.IsPublic,
                                  Status = ipo.Status,
                                  AssessmentObjectives = _dataRepository.Read<ControlObjective>().Where(ctrl => ctrl.Id == ipo.ObjectiveId).Select(ctrl => new AssessmentObjectiveExtractionData
                                  {
                                      Objective = ctrl.Objective,
                                      AssessmentObjective = ctrl.AssessmentObjective
                                  }).ToList()
                              }).ToList()
                          }).ToList()
                      }).ToListAsync();

    }

    /// <summary>
    /// Orders descending only when direction is exactly "Descending"; any other value, including
    /// null, orders ascending.
    /// </summary>
    private static IQueryable<T> OrderByDirection<T, TKey>(IQueryable<T> source, Expression<Func<T, TKey>> keySelector, string direction)
    {
        return direction == "Descending"
            ? source.OrderByDescending(keySelector)
            : source.OrderBy(keySelector);
    }
    /// <summary>
    /// The parentId is used as the security plan id.
    /// </summary>
    public async Task CreateMissingImplementationObjectives(int parentId, string parentModule)
    {
        // The parentModule argument is not read. The module is fixed to "securityplans" in both
        // queries below.
        var intSecurityPlanId = parentId;

        // These are the distinct control ids used by the plan's implementations, kept deferred and
        // used as a subquery in the next line.
        var controlIds = _dataRepository.Read<controlImplementation>().Where(x => x.ParentId == intSecurityPlanId && x.ParentModule == "securityplans")
            .Select(x => x.ControlID)
            .Distinct();

        // Materializing the ids turns the next query's Contains into a list of values rather than
        // a nested subquery.
        var securityControls = _dataRepository.Read<security_controls>().Where(sc => controlIds.Contains(sc.Id)).Select(sc => sc.Id).ToList();

        // Objectives of type "cci" are excluded. A null ObjectiveType is kept explicitly, because
        // a plain inequality test would drop null rows in SQL.
        var securityControlObjectives = _dataRepository.Read<ControlObjective>().Where(u => securityControls.Contains(u.SecurityControlId)).Where(o => o.ObjectiveType == null || o.ObjectiveType != "cci").Distinct().ToList();

        var objectiveIds = securityControlObjectives.Select(o => o.Id).ToList();

        // These existing records are matched by objective id across all implementations. Narrowing
        // them to this plan's implementations happens inside CreateNewObjectives.
        var implementationObjectives = await _dataRepository.Read<ImplementationObjectives>()
            .Where(io => objectiveIds.Contains((int)io.ObjectiveId))
            .ToListAsync();

        var implementationIds = implementationObjectives.Select(io => io.ImplementationId).Distinct().ToList();

        // Every implementation of this security plan is loaded, whether or not it already holds
        // objective records.
        var controlImplementations = await _dataRepository.Read<controlImplementation>()
            .Where(ci => ci.ParentId == intSecurityPlanId && ci.ParentModule == "securityplans")
            .ToListAsync();

        // The defaults for new records are the plan's compliance setting's default list items.
        var complianceSetting = await _complianceSettingsService.GetSecurityPlansComplianceSettingAsync(intSecurityPlanId);
        // The plan's compliance setting supplies the Status and Responsibility values given to
        // each new record.
        var (defaultStatus, defaultResponsibility) = _complianceSettingsService.GetDefaultComplianceSettingListItemValues(complianceSetting);
        var newImplementationObjectives = new List<ImplementationObjectives>();

        // Returns the new records and the set of implementations that received at least one of
        // them.
        var (aNewObjectives, datachangeHashset) = this.CreateNewObjectives(controlImplementations, securityControlObjectives, implementationObjectives, defaultStatus, defaultResponsibility);
        newImplementationObjectives.AddRange(aNewObjectives);

        // Each implementation that gained a record is flagged HasObjectives before being passed to
        // Update.
        datachangeHashset.ToList().ForEach(io => io.HasObjectives = true);

        // The flagged implementations are updated before the new objective records are created.
        _dataRepository.Update(datachangeHashset.ToList());
        _dataRepository.Create(newImplementationObjectives.ToList());
    }

    /// <summary>
    /// Pairs each objective with the plan's implementations without touching the database. For
    /// example, if control 7 has objectives 70 and 71 and implementation 3 of control 7 already
    /// holds 70, one record for 71 is created on implementation 3, and the returned set holds
    /// implementation 3.
    /// </summary>
    private (List<ImplementationObjectives>, HashSet<controlImplementation>) CreateNewObjectives(List<controlImplementation> controlImplementations, List<ControlObjective> securityControlObjectives, List<ImplementationObjectives> existingImplementationObjectives, string defaultStatus, string defaultResponsibility)
    {

        var returnedimplementationobjectives = new List<ImplementationObjectives>();
        var changedControlImplementationObjectives = new HashSet<controlImplementation>();

        // An objective counts as present if an existing record for one of the given
        // implementations carries its id. When several implementations share a control,
        // only the first one found receives the new record.
        foreach (var securityControlObjective in securityControlObjectives)
        {
            // Check if the ImplementationObjective exists
            var implementationObjective = existingImplementationObjectives
                .FirstOrDefault(x => x.ObjectiveId == securityControlObjective.Id && controlImplementations.Any(ci => ci.Id == x.ImplementationId));

            // Check if the Implementation exists
            var implementation = controlImplementations.FirstOrDefault(x => x.ControlID == securityControlObjective.SecurityControlId);

            // Add only when the objective is missing and the implementation exists
            if (implementationObjective is null && implementation is not null)
            {
                // Both timestamps come from separate DateTime.UtcNow calls, and each record gets a
                // fresh Guid string as UUID. Notes start empty, not null.
                var newImplementationObjective = new ImplementationObjectives
                {
                    TenantsId = _requestContext.TenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = _requestContext.UserId,
                    LastUpdatedById = _requestContext.UserId,
                    UUID = Guid.NewGuid().ToString(),
                    ImplementationId = implementation.Id,
                    SecurityControlId = securityControlObjective.SecurityControlId,
                    ObjectiveId = securityControlObjective.Id,
                    Status = defaultStatus,
                    Responsibility = defaultResponsibility,
                    Notes = ""
            };

                returnedimplementationobjectives.Add(newImplementationObjective);
                // Several new objectives for the same implementation add it to the set only once,
                // so it is flagged and updated a single time.
                changedControlImplementationObjectives.Add(implementation);
            }
        }
        return (returnedimplementationobjectives, changedControlImplementationObjectives);
    }
}
