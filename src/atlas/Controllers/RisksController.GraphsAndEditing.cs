using Atlas.Application.Interfaces;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Services;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Newtonsoft.Json;
using System.Linq.Dynamic.Core;
using System.Reflection;
using atlas.ViewModels;
using atlas.Helpers;

namespace atlas.Controllers;

/// <summary>
/// RisksController - 
/// A RESTful API controller responsible for managing "risks" within the ATLAS system, including creation, updating, deletion, 
/// querying (by ID, custom fields), and reviewing risk-related data. Implements role-based authorization, audit trail handling 
/// (via HistoryService), and integration with lineage and tenant isolated security data operations via the TimeTravelService. 
/// Ensures robust data integrity and security through validation and role-scoped access control mechanisms.
/// </summary>
public partial class RisksController : Controller
{
  #region Graphs methods
  /// <summary>
  /// Retrieves risk data grouped by a specified field for a given year.
  /// </summary>
  /// <param name="strGroupBy">The name of the field to group risks by (e.g., "Status", "RiskDefinition", etc.).</param>
  /// <param name="year">The year to filter risk data on, based on DateCreated.</param>
  /// <returns>A list of objects containing grouped risk names and their counts.</returns>
  /// <remarks>
  /// ### Summary
  /// This endpoint allows users with certain roles to retrieve a dynamic list of risk records grouped by a specific field (e.g., Facility, Risk Definition, Status).
  /// It applies a tenant-based and date-based filter to limit records to those created in the specified year.
  /// The result includes the group name and the count of records in each group. This is useful for charts, dashboards, or visualizations of risk data.
  /// 
  /// ### Parameters
  /// - **strGroupBy**: The property name of the risk field you want to group results by (e.g., "Status", "RiskDefinition").
  /// - **year**: The year used to filter the risk creation date.
  /// 
  /// ### Example Input Values
  /// ```
  /// GET /api/risks/graphByDate/Status/2024
  /// ```
  /// 
  /// ### Role-Based Access
  /// This endpoint is restricted to users in one of the following roles:
  /// - Administrator, GeneralUser, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Manager, IncidentUser, IssueUser, RiskUser, ReadOnly
  /// 
  /// ### Logic Summary
  /// 1. Retrieves records from the context based on the current user and applies role-based filtering.
  /// 2. Filters risks to only include those created in the specified tenant and year.
  /// 3. Eager-loads related navigation properties (RiskOwner, Facility, Org).
  /// 4. Dynamically groups by the specified property (`strGroupBy`) using the `Linq.Dynamic.Core` library.
  /// 5. Sorts the groups by name and limits the results to the first 10.
  /// 6. Returns the result as a dynamic array of objects with fields `Name` and `Count`.
  /// 
  /// ### Output
  /// - A list of anonymous objects containing:
  ///   - `Name`: The value of the group (e.g., "Open", "High").
  ///   - `Count`: The number of records in that group.
  /// 
  /// ### Security Notes
  /// - Only users with specified roles can access this endpoint.
  /// - Tenant-level filtering ensures users can only see data from their assigned organization.
  /// 
  /// ### Example Response
  /// ```json
  /// [
  ///   { "Name": "Closed", "Count": 9 },
  ///   { "Name": "Draft", "Count": 5 },
  ///   { "Name": "Open", "Count": 14 }
  /// ]
  /// ```
  /// </remarks>
  [HttpGet]
  [Authorize(Roles = "Administrator, GeneralUser, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, Manager, IncidentUser, IssueUser, RiskUser, ReadOnly")]
  [Route("graphByDate/{strGroupBy}/{year}")]
  public async Task<dynamic> GraphByDate(string strGroupBy, int year)
  {
    // The group-by name is parsed by Dynamic LINQ as an expression, so only strings made wholly of
    // real property names of risks get that far. Anything else returns 400 before the database is
    // touched.
    if (!IsPropertyPath(typeof(risks), strGroupBy))
      return BadRequest("Invalid group by field.");

    // The role-scoped query is narrowed further by tenant and year below, so a row must pass both
    // scopes to be counted.
    var db = _rbacService.FindByUser<risks>(User.Identity!.Name!);

    var x = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
    int tenantId = x;
    // The year is compared on DateCreated, so this chart counts risks by when they were entered,
    // not when they were identified.
    var data = db
        .Include(x => x.RiskOwner)
        .Include(x => x.Facility)
        .Include(x => x.Org)
        .AsNoTracking()
        .Where(x => x.TenantsId == tenantId && x.DateCreated!.Value.Year == year)
        .AsQueryable();

    // Groups are sorted by their key and only the first 10 are returned. With 14 distinct
    // statuses, the four that sort last are dropped from the chart.
    var jsonData = await data
        .GroupBy(strGroupBy)
        .Select("new(Key AS Name, COUNT() AS Count)")
        .OrderBy("Name")
        .Take(10)
        .ToDynamicListAsync();

    return jsonData;
  }

  /// <summary>
  /// Retrieves the count of open versus closed risks for each month in the given year.
  /// </summary>
  /// <param name="year">The year for which to retrieve risk data.</param>
  /// <returns>A list of monthly statistics with open and closed risk counts.</returns>
  /// <remarks>
  /// ### Summary
  /// This endpoint returns a monthly breakdown of open and closed risks for a specified year, scoped by the current user's tenant.
  /// It is helpful for graphing risk trends and evaluating management performance over time.
  /// 
  /// ### Parameters
  /// - **year**: The year to query, based on the date the risk was *identified*.
  /// 
  /// ### Example Input Values
  /// ```
  /// GET /api/risks/graphOpenVsClosed/2024
  /// ```
  /// 
  /// ### Role-Based Access
  /// This endpoint is available to the following roles:
  /// - Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly
  /// 
  /// ### Logic Summary
  /// 1. Retrieves tenant-accessible risk records.
  /// 2. Filters risks where the `DateIdentified` year matches the given year.
  /// 3. Groups data by the month of `DateIdentified`.
  /// 4. Calculates a monthly status: if all are open, month is "Open"; if all are closed, "Closed"; otherwise, "Mixed".
  /// 5. Counts the number of open and closed risks per month.
  /// 6. Automatically generates zero-records for months with no risk data.
  /// 7. Sorts results by month and returns them as a flat JSON structure.
  /// 
  /// ### Output
  /// - A list of anonymous objects containing:
  ///   - `Month`: Month number (1-12).
  ///   - `MonthName`: Month abbreviation (e.g., "Jan", "Feb", "Dec")
  ///   - `RiskStatus`: Status of the month.
  ///   - `OpenCount`: Number of open risks in that month.
  ///   - `TotalOpenRiskScore`: Sum of the residual risk scores of the open risks in that month.
  ///   - `ClosedCount`: Number of closed risks in that month.
  /// 
  /// ### Security Notes
  /// - Only allows access to risks within the current user's assigned tenant.
  /// - Role check ensures that only specific user roles can retrieve these charts.
  /// 
  /// ### Example Response
  /// ```json
  /// [
  ///   { "Month": 1, "MonthName": "Jan", "RiskStatus": "Mixed", "OpenCount": 2, "TotalOpenRiskScore": 12, "ClosedCount": 1 },
  ///   { "Month": 2, "MonthName": "Feb", "RiskStatus": "Mixed", "OpenCount": 4, "TotalOpenRiskScore": 20, "ClosedCount": 5 },
  ///   { "Month": 12, "MonthName": "Dec", "RiskStatus": "Open", "OpenCount": 3, "TotalOpenRiskScore": 9, "ClosedCount": 0 }
  /// ]
  /// ```
  /// </remarks>
  [HttpGet]
  [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
  [Route("graphOpenVsClosed/{year}")]
  public async Task<dynamic> GraphOpenVsClosed(int year)
  {
    // Tenant and year filters are applied on the database; grouping and counting then happen on
    // the fetched rows.
    var db = _rbacService.FindByUser<risks>(User.Identity!.Name!)
        .AsQueryable();

    var x = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
    int tenantId = x;
    // Get all risks grouped by month
    var riskList = await db.Where(x => x.TenantsId == tenantId && x.DateIdentified.Value.Year == year)
        .AsNoTracking()
        .ToListAsync();
    // Grouping runs in memory on the fetched list. Keys are month numbers 1 to 12, and only months
    // that have at least one risk appear.
    var riskByMonth = riskList.GroupBy(x => x.DateIdentified.Value.Month);
    // Transform the grouped risks into the desired format
    var monthlyRiskStatistics = riskByMonth
        .Select(mg =>
        {
          // Check if all risks in the month are open or closed
          bool allOpen = mg.All(r => r.Status == "Open");
          // A group from GroupBy is never empty, so All() looks at at least one risk. A month
          // holding any status other than Open or Closed, such as Draft, is neither all open nor
          // all closed and lands in Mixed.
          bool allClosed = mg.All(r => r.Status == "Closed");
          string status;
          if (allOpen)
          {
            status = "Open";
          }
          else if (allClosed)
          {
            status = "Closed";
          }
          else
          {
            status = "Mixed"; // Mixed because one or more is open and one or more is closed.
          }
          return new
          {
            Month = mg.Key,
            MonthName = GetMonthName(mg.Key),
            RiskStatus = status,
            OpenCount = mg.Where(r => r.Status == "Open").Count(),
            TotalOpenRiskScore = mg.Where(r => r.Status == "Open").Sum(r => r.ResidualRiskScore),
            ClosedCount = mg.Where(r => r.Status == "Closed").Count()
          };
        })
        .OrderBy(x => x.Month)
        .ToList();
    // Create a complete timeline from January to December
    var allMonths = Enumerable.Range(1, 12)
        .Select(month => new
        {
          Month = month,
          MonthName = GetMonthName(month),
          RiskStatus = "",
          OpenCount = 0,
          TotalOpenRiskScore = (decimal)0,
          ClosedCount = 0
        });
    // Left join the timeline with the actual data
    var completeSet = from m in allMonths
                      join d in monthlyRiskStatistics
                      on m.MonthName equals GetMonthName(d.Month) into grp
                      from g in grp.DefaultIfEmpty()
                      select new
                      {
                        Month = m.Month,
                        MonthName = GetMonthName(m.Month),
                        RiskStatus = GetMonthStatus(g?.OpenCount, g?.ClosedCount),
                        OpenCount = g?.OpenCount ?? 0,
                        TotalOpenRiskScore = g?.TotalOpenRiskScore ?? (decimal)0,
                        ClosedCount = g?.ClosedCount ?? 0
                      };
    // Ordering by month after the join keeps January to December order in the response regardless
    // of join output order.
    var result = completeSet.OrderBy(x => x.Month).ToList();
    return result;
  }

  /// <summary>
  /// The month's abbreviation for a month number 1-12 (1 gives "Jan").
  /// </summary>
  private static string GetMonthName(int month)
  {
    return System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat.GetAbbreviatedMonthName(month);
  }

  /// <summary>
  /// A month's status on the open-vs-closed timeline from its counts: "" for a month with no
  /// risks, Open or Closed when only that kind is counted, Mixed otherwise.
  /// </summary>
  private static string GetMonthStatus(int? openCount, int? closedCount)
  {
    if (openCount == null && closedCount == null)
      return "";
    if (openCount > 0 && closedCount == 0)
      return "Open";
    if (closedCount > 0 && openCount == 0)
      return "Closed";
    return "Mixed";
  }
  /// <summary>
  /// Retrieves historical trend records for all risks and provides aggregated statistics.
  /// </summary>
  /// <returns>A list of grouped trend statistics, showing how often each trend applies and risk IDs associated with them.</returns>
  /// <remarks>
  /// ### Summary
  /// This endpoint analyzes how risk trends evolve over time by aggregating and grouping risk trend data across all risks within the current user's tenant.
  /// It selects only the most recent trend record for each risk and summarizes how often each trend appears, along with the associated risk IDs.
  /// Useful for dashboards, governance tracking, and executive reporting.
  /// 
  /// ### Parameters
  /// - None.
  /// - The endpoint is scoped by the authenticated user's tenant based on `User.Identity.Name`.
  /// 
  /// ### Example Input Values
  /// ```
  /// GET /api/risks/graphAllTrends
  /// ```
  /// 
  /// ### Role-Based Access
  /// This endpoint is available to the following roles:
  /// - Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly
  /// 
  /// ### Logic Summary
  /// 1. Queries all `RiskTrends` records associated with the current tenant.
  /// 2. Groups the results by `RiskId` and selects only the latest record (based on `Id`) for each risk.
  /// 3. Groups the final list by `RiskTrend` label (e.g., "Improving", "Declining", "Stable").
  /// 4. Aggregates:
  ///    - `Name`: The trend name (e.g., "Declining")
  ///    - `Count`: How many times this trend appears.
  ///    - `Dates`: A nested list of trend records with `Id` and `RiskId` for that group.
  /// 5. Returns the final structure as a JSON object.
  /// 
  /// ### Output
  /// A list of objects with the following structure:
  /// ```json
  /// [
  ///   {
  ///     "Name": "Declining",
  ///     "Count": 3,
  ///     "Dates": [
  ///       { "Id": 87, "RiskId": 14 },
  ///       { "Id": 91, "RiskId": 9 },
  ///       { "Id": 102, "RiskId": 6 }
  ///     ]
  ///   },
  ///   {
  ///     "Name": "Stable",
  ///     "Count": 1,
  ///     "Dates": [
  ///       { "Id": 55, "RiskId": 12 }
  ///     ]
  ///   }
  /// ]
  /// ```
  /// 
  /// ### Security Notes
  /// - Results are restricted to trends associated with risks within the user's tenant.
  /// - Role authorization ensures only permitted users can access trend analysis data.
  /// </remarks>
  [HttpGet]
  [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
  [Route("graphAllTrends")]
  public async Task<dynamic> GraphAllTrends()
  {
    var db = _rbacService.FindByUser<RiskTrends>(User.Identity!.Name!);

    var x = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
    int tenantId = x;
    var allLatestTrends = db.AsNoTracking()
    .Where(x => x.TenantsId == tenantId)
    .AsQueryable();

    // Rows are ordered by Id before grouping, so Last() in each RiskId group is the row with the
    // highest Id. That row is treated as the current trend, e.g. trend rows 87, 91 and 102 for one
    // risk leave only 102. The grouping is materialised with ToList and resolved in memory.
    var latestRiskTrends = allLatestTrends.OrderBy(x => x.Id).GroupBy(x => x.RiskId).ToList().Select(riskTrendsEnumerable => riskTrendsEnumerable.ToList().Last()).ToList();

    // Each risk contributes exactly one row here, so Count is the number of risks whose latest
    // trend has that label.
    var r = await latestRiskTrends.GroupBy(rt => rt.RiskTrend).Select(rt => new
    {
      Name = rt.Key,
      Count = rt.Count(),
      Dates = rt.Select(p => new { p.Id, p.RiskId }).ToList() // only return the "id" and riskId
    }).ToDynamicListAsync();

    return r;
  }

  /// <summary>
  /// Retrieves the latest residual risk score for each risk and provides a count of how often each score occurs, along with the corresponding record IDs.
  /// </summary>
  /// <returns>
  /// A list of residual risk score groups, each including the score value, the number of occurrences, and the related record IDs.
  /// </returns>
  /// <remarks>
  /// ### Summary
  /// This endpoint aggregates the **most recent trend record** for **each risk** linked to the current user's tenant.
  /// It then groups the results by `ResidualRiskScore` and returns the count of how many risks fall into each score,
  /// along with a list of the associated record IDs.
  ///
  /// It is useful for visualizing how residual risk values are distributed across all risks.
  /// 
  /// ### Parameters
  /// - None.
  /// - The result is automatically scoped to the user's tenant using `User.Identity.Name`.
  /// 
  /// ### Example Input
  /// ```
  /// GET /api/risks/graphAllResidualRisk
  /// ```
  /// 
  /// ### Role-Based Access
  /// Available to the following roles:
  /// - Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser,
  ///   PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly
  /// 
  /// ### Logic Summary
  /// 1. Retrieves all `RiskTrends` for the current tenant.
  /// 2. Groups records by `RiskId`, and selects only the **last** record in each group (i.e., most recent trend).
  /// 3. Groups those latest records by `ResidualRiskScore`.
  /// 4. Returns each group as an object containing:
  ///    - `Score`: The residual risk score value.
  ///    - `Count`: How many risks currently have this score.
  ///    - `RisksIds`: A list of `Id` values of those trend records.
  /// 5. Formats the result as a JSON array using `ToDynamicListAsync()`.
  /// 
  /// ### Example Output
  /// ```json
  /// [
  ///   {
  ///     "Score": 6,
  ///     "Count": 2,
  ///     "RisksIds": [14, 19]
  ///   },
  ///   {
  ///     "Score": 9,
  ///     "Count": 1,
  ///     "RisksIds": [8]
  ///   },
  ///   {
  ///     "Score": 12,
  ///     "Count": 1,
  ///     "RisksIds": [6]
  ///   }
  /// ]
  /// ```
  /// 
  /// This output shows that:
  /// - Two risks currently have a residual score of 6 (records 14 and 19),
  /// - One risk has a score of 9 (record 8),
  /// - One risk has a score of 12 (record 6).
  /// 
  /// ### Security Notes
  /// - Tenant scoping ensures users can only access data for their own organization.
  /// - Data is limited by role-based authorization rules.
  /// 
  /// </remarks>
  [HttpGet]
  [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
  [Route("graphAllResidualRisk")]
  public async Task<dynamic> GraphAllResidualRisk()
  {
    var db = _rbacService.FindByUser<RiskTrends>(User.Identity!.Name!);

    var x = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
    int tenantId = x;
    // This uses the same latest-row rule as GraphAllTrends: order by Id, group by RiskId, keep the
    // last row, all resolved in memory after ToList.
    var allLatestResidualRiskScores = db.Where(x => x.TenantsId == tenantId)
    .AsNoTracking()
    .OrderBy(x => x.Id)
    .GroupBy(x => x.RiskId)
    .ToList()
    .Select(riskTrendsEnumerable => riskTrendsEnumerable.ToList().Last()).ToList();

    // Risks whose latest trend shares a residual score fall into one group. Scores 6, 6 and 9 give
    // Count 2 for score 6 and Count 1 for score 9.
    var r = await allLatestResidualRiskScores.GroupBy(rt => rt.ResidualRiskScore)
      .Select(rt => new
      {
        Score = rt.Key,
        Count = rt.Count(),
        RisksIds = rt.Select(x => x.Id).ToList(),
      }).ToDynamicListAsync();

    return r;
  }
  #endregion
  #region Get methods
  /// <summary>
  /// Finds a (partial/ contains) match based on the field name and the value.
  /// </summary>
  /// <param name="strFieldName">The name of the field to search on.</param>
  /// <param name="strValue">The value to search for.</param>
  /// <returns>The matching risks.</returns>
  /// <remarks>
  /// for fields that are navigation properites, append the property value to it.
  /// So for instance, for risk definition, send "RiskDefinition.Title". 
  /// </remarks>
  [HttpGet]
  [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
  [Route("/api/risks/queryByCustomField/{strFieldName}/{strValue}")]
  public async Task<IEnumerable<RiskViewModel>> QueryByCustomField(string strFieldName, string strValue)
  {
    var db = _rbacService.FindByUser<risks>(User.Identity!.Name!)
        .Include(x => x.RiskOwner)
        .Include(x => x.UpdateRiskHelpers)
        .Include(x => x.CreatedBy)
        .Include(x => x.LastUpdatedBy)
        .Include(x => x.Scenario)
        .Include(x => x.Facility)
        .Include(x => x.Org)
        .Include(x => x.RiskTrends);

    var x = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);
    int tenantId = x;
    // Every tenant-scoped risk with its included navigations is loaded first. The partial match
    // then runs in memory over that whole set, so cost grows with the tenant's risk count.
    var data = await db.AsNoTracking()
        .Where(x => x.TenantsId == tenantId)
        .ToDynamicArrayAsync();
    // Navigation fields are searched by dotted path such as "RiskDefinition.Title", resolved
    // against the loaded objects.
    var r = data.CustomFieldPartialSearch(strFieldName, strValue);

    return _mapper.Map<List<RiskViewModel>>(r.Cast<risks>());
  }
  /// <summary>
  /// Retrieves a filtered and paginated list of risks based on search criteria.
  /// </summary>
  /// <param name="s">Filter model including keyword, pagination, and sorting.</param>
  /// <returns>A filtered and paginated list of matching risks.</returns>
  [HttpPost]
  [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
  [Route("filterRisks")]
  public async Task<ListView<object>> Filter([FromBody] SearchModel s)
  {
    var result = await _risksService.Filter(s);
    return result;
  }
  #endregion
  #region Post methods (add, edits, etc.)
  /// <summary>
  /// Creates a new risk record in the system using the provided payload.
  /// </summary>
  /// <param name="d">The risk creation payload strictly of <see cref="RiskCreateModel"/>.</param>
  /// <returns>A status object of <see cref="RiskViewModel"/> indicating success with the created risk details, or a <see cref="BadRequestObjectResult"/> with error messages.</returns>
  /// <remarks>
  /// ### Summary
  /// This method allows authorized users to create a new risk record by submitting a <see cref="RiskCreateModel"/> payload.
  /// It performs validation on the model, assigns tenant and audit information, and persists the data using Entity Framework.
  /// An audit log is also recorded, and the risk is linked into the lineage system.
  ///
  /// ### Validation Rules
  /// - **Risk Statement** and **Risk Owner** must not be empty.
  /// - If **Status** is "Open" or "Draft", `DateClosed` must be `null`.
  /// - If **Status** is "Closed", `DateClosed` must be provided.
  /// - Target and inherent risk scores, future costs and cost to mitigate must be >= 0, and `ParentRiskModelId` must be > 0.
  ///
  /// ### Behavior
  /// - If `Status` is blank, it will default to `"Draft"`.
  /// - If `DateIdentified` is `null` or `DateTime.MinValue`, it will be set to `DateTime.UtcNow`.
  /// - Tenant ID and user name are extracted from the authenticated user context.
  /// - `UUID` is randomly generated and assigned.
  /// - Audit fields `DateCreated`, `DateLastUpdated`, `CreatedById`, and `LastUpdatedById` are all stamped.
  /// - A lineage record is created to link the risk to future updates of the object.
  ///
  /// ### Role Access
  /// - Administrator
  /// - GeneralUser
  /// - Manager
  /// - SecurityPlanUser
  /// - SupplyChainUser
  /// - PolicyUser
  /// - ProjectUser
  /// - IncidentUser
  /// - IssueUser
  /// - RiskUser
  /// 
  /// ### Returns
  /// - **200 OK**: Returns the mapped `RiskViewModel` of the newly created record.
  /// - **400 Bad Request**: Returned if validation fails with a specific error message string.
  ///
  /// ### Example Payload
  /// ```json
  /// {
  ///   "RiskStatement": "Risk of unauthorized data access",
  ///   "RiskOwnerId": "a45c1ff9-8b67-4d21-ae1b-a33cfa42282c",
  ///   "Status": "Open",
  ///   "DateIdentified": "2025-07-08T00:00:00Z",
  ///   "BusinessRisk": true,
  ///   "SecurityRisk": true,
  ///   "FutureCosts": 10000,
  ///   "CostToMitigate": 2500,
  ///   "Probability": 3,
  ///   "Consequence": 4,
  ///   "ParentId": 12,
  ///   "ParentModule": "Section",
  ///   "ParentRiskModelId": 1
  /// }
  /// ```
  /// </remarks>
  [HttpPost]
  [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser")]
  public async Task<IActionResult> Create([FromBody] RiskCreateModel d)
  {
    #region Logic
    if (!ModelState.IsValid)
      return BadRequest(ModelState);

    // Only an exact empty string is defaulted. Doing it before Validate lets the status-required
    // and DateClosed rules see "Draft", so a blank status with a DateClosed is rejected.
    if (d.Status == "")
    {
      d.Status = "Draft";
    }

    string strErrors = Validate(d);
    if (strErrors != string.Empty)
      return BadRequest(strErrors);

    int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

    string strUser = await _userSvc.GetUserIdByUserName(User.Identity!.Name!);

    RiskViewModel riskViewModel;

    TimeTravelService _linkManager;

    // Both a missing date and DateTime.MinValue are treated as unset and replaced with the current
    // UTC time, so DateIdentified is always set on create.
    if (!d.DateIdentified.HasValue || DateTime.MinValue == d.DateIdentified) // if the date identified is null or contains the minimum date value (essentially has no value)
      d.DateIdentified = DateTime.UtcNow;

    var p = new risks()
    {
      TenantsId = tenantId, // (ties into context for horizontal security configured in DBContext)
      DateCreated = DateTime.UtcNow,
      DateLastUpdated = DateTime.UtcNow,
      CreatedById = strUser,
      LastUpdatedById = strUser,
      UUID = Guid.NewGuid().ToString(),
      DateIdentified = d.DateIdentified,
      ParentId = d.ParentId,
      ParentModule = d.ParentModule,
      RiskStatement = d.RiskStatement,
      RiskDefinition = d.RiskDefinition,
      Probability = d.Probability,
      ProbabilityReason = d.ProbabilityReason,
      Consequence = d.Consequence,
      ConsequenceReason = d.ConsequenceReason,
      Trigger = d.Trigger,
      Mitigation = d.Mitigation,
      MitigationEffectiveness = d.MitigationEffectiveness,
      ResidualConsequence = d.ResidualConsequence,
      ResidualProbability = d.ResidualProbability,
      ResidualRisk = d.ResidualRisk,
      RiskStrategy = d.RiskStrategy,
      Status = d.Status,
      DateClosed = d.DateClosed,
      RiskOwnerId = d.RiskOwnerId,
      FacilityId = d.FacilityId,
      OrgId = d.OrgId,
      ScenarioId = d.ScenarioId,
      BusinessRisk = d.BusinessRisk,
      OperationalRisk = d.OperationalRisk,
      SafetyRisk = d.SafetyRisk,
      SecurityRisk = d.SecurityRisk,
      QualityRisk = d.QualityRisk,
      EnvironmentalRisk = d.EnvironmentalRisk,
      ReputationRisk = d.ReputationRisk,
      ComplianceRisk = d.ComplianceRisk,
      Comments = d.Comments,
      ImpactDescription = d.ImpactDescription,
      FutureCosts = d.FutureCosts,
      CostToMitigate = d.CostToMitigate,
      RiskTier = d.RiskTier,
      Title = d.Title,
      OperationalRequirements = d.OperationalRequirements,
      RiskSource = d.RiskSource,
      InherentRiskScore = d.InherentRiskScore,
      ResidualRiskScore = d.ResidualRiskScore,
      TargetRiskScore = d.TargetRiskScore,
      Difference = d.Difference,
      RiskAssessmentFrequency = d.RiskAssessmentFrequency,
      DateLastAssessed = d.DateLastAssessed,
      NextAssessmentDueDate = d.NextAssessmentDueDate,
      ParentRiskModelId = d.ParentRiskModelId,
      AverageRiskScore = d.AverageRiskScore,
      WeightedRiskScore = d.WeightedRiskScore
    };
    _context.Risks.Add(p);
    // Saving first is required because p.Id is only assigned by the database. The audit log,
    // snapshot and lineage below all key on that Id.
    await _context.SaveChangesAsync(); // actually add to the database
    // from here, we need to establish the change log of who actually saved it. 
    await _historyService.CreateAuditLog(RisksModuleName, p.Id, "Create");

    // The record is re-read after saving so the snapshot serialised into the time-travel link
    // carries the stored values.
    RiskViewModel r = await Get(p.Id);
    riskViewModel = r;

    _linkManager = new TimeTravelService(_context, null);
    // Time Travel - track the link to the risks table.
    await _linkManager.CreateLinkAsync(strUser, p.Id, RisksModuleName, JsonConvert.SerializeObject(riskViewModel), tenantId);

    // Lineage is recorded last, after the record, audit entry and link exist.
    await _lineage.RiskLookup(p.Id, User.Identity.Name);
    #endregion Logic
    // The response is mapped from the saved entity p, not from the re-read view model.
    return Ok(_mapper.Map<RiskViewModel>(p));

  }
  /// <summary>
  /// Updates an existing risk record in the system using the provided ID and payload.
  /// </summary>
  /// <param name="id">The ID of the risk to update.</param>
  /// <param name="d">The update payload strictly of <see cref="RiskCreateModel"/>.</param>
  /// <returns>A status object of <see cref="RiskViewModel"/> indicating success with the updated risk details, or a <see cref="BadRequestObjectResult"/> or <see cref="NotFoundResult"/> with error messages.</returns>
  /// <remarks>
  /// ### Summary
  /// This method updates a risk using its unique ID and a <see cref="RiskCreateModel"/> payload.
  /// It performs validation, tenant scoping, and authorization checks before updating the record.
  /// The method also captures an audit log entry and links the update into the time-travel system lineage.
  ///
  /// ### Validation Rules
  /// - The risk record must exist and belong to the current tenant; otherwise, a `404 Not Found` is returned.
  /// - If `IsPublic` is false on the entity, the user must have update rights; otherwise, a `403 Forbidden` is returned.
  /// - `TargetRiskScore` must be between 0 and 25.
  /// - `d.Id` must be greater than 0; otherwise, a `400 Bad Request` is returned.
  ///
  /// ### Behavior
  /// - Tenant ID and user info are applied from the current user's identity.
  /// - All updatable properties in the model are evaluated and reassigned.
  /// - `DateCreated` must not be updated.
  /// - `DateLastUpdated` and `LastUpdatedById` must be updated.
  /// - Audit logging and lineage tracking via `TimeTravelService` are performed.
  ///
  /// ### Role Access
  /// - Administrator
  /// - GeneralUser
  /// - Manager
  /// - SecurityPlanUser
  /// - SupplyChainUser
  /// - PolicyUser
  /// - ProjectUser
  /// - IncidentUser
  /// - IssueUser
  /// - RiskUser
  ///
  /// ### Returns
  /// - **200 OK**: Returns the mapped `RiskViewModel` of the updated record.
  /// - **400 Bad Request**: Returned if validation fails.
  /// - **403 Forbidden**: Returned if the record is restricted and the user lacks permission.
  /// - **404 Not Found**: Returned if no record with the provided ID is found for the tenant.
  ///
  /// ### Example Payload
  /// ```json
  /// {
  ///   "RiskStatement": "Unauthorized data access",
  ///   "RiskOwnerId": "a45c1ff9-8b67-4d21-ae1b-a33cfa42282c",
  ///   "Status": "Open",
  ///   "DateIdentified": "2025-07-08T00:00:00Z",
  ///   "BusinessRisk": true,
  ///   "SecurityRisk": true,
  ///   "FutureCosts": 15000,
  ///   "CostToMitigate": 3000,
  ///   "Probability": 4,
  ///   "Consequence": 5,
  ///   "ParentId": 18,
  ///   "ParentModule": "Section",
  ///   "ParentRiskModelId": 2
  /// }
  /// ```
  /// </remarks>
  [HttpPut("{id}")]
  [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser")]
  public async Task<IActionResult> Update(int id, [FromBody] RiskCreateModel d)
  {
    if (!ModelState.IsValid)
      return BadRequest(ModelState);

    int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity!.Name!);

    string strUser = await _userSvc.GetUserIdByUserName(User.Identity!.Name!);

    // Filtering by tenant in the query means an Id from another tenant gives 404, the same as a
    // missing record.
    var r = await _context.Risks
        .Include(x => x.LastUpdatedBy)
        .Include(x => x.CreatedBy)
        .Where(x => x.Id == id)
        .Where(x => x.TenantsId == tenantId)
        .OrderBy(x => x.Id)
        .FirstOrDefaultAsync();

    if (r is null)
      return NotFound();

    // Public records skip the per-record update check; only records with IsPublic false go through
    // CanUpdate.
    if (r.IsPublic == false) // if the is public is false then a check needs to be made to ensure the user has permission to update the record
    {
      bool bAuth = await _rbacService.CanUpdate<risks>(id, User.Identity!.Name!);
      if (bAuth == false)
      {
        // The attempt is logged with the record Id and user name before 403 is returned.
        _logger.LogWarning("Unauthorized Access Attempt on Risk #" + r.Id + " by " + User.Identity.Name);
        return Forbid();
      }
    }

    string strErrors = Validate(d);
    // The 0 to 25 ceiling on TargetRiskScore is applied only on update; Validate alone checks just
    // the lower bound of 0.
    if (d.TargetRiskScore < 0 || d.TargetRiskScore > 25)
      strErrors += "Target Risk Score must be between 0 and 25.\n";
    // The body Id must be positive; the snapshot re-read and the time-travel link below use the
    // record the route id looked up.
    if (d.Id <= 0)
      return BadRequest("Invalid ID provided for updating the record.");

    if (strErrors != string.Empty)
      return BadRequest(strErrors);

    // The tenant is re-stamped from the caller, so the update cannot move a record to another
    // tenant. DateCreated and CreatedById are left untouched.
    r.TenantsId = tenantId;
    r.DateLastUpdated = DateTime.UtcNow;
    r.LastUpdatedById = strUser;

    r.RiskStatement = d.RiskStatement;
    r.RiskDefinition = d.RiskDefinition;

    r.DateIdentified = d.DateIdentified;
    r.Probability = d.Probability;
    r.ProbabilityReason = d.ProbabilityReason;
    r.Consequence = d.Consequence;
    r.ConsequenceReason = d.ConsequenceReason;
    r.Trigger = d.Trigger;
    r.Mitigation = d.Mitigation;
    r.MitigationEffectiveness = d.MitigationEffectiveness;
    r.ResidualConsequence = d.ResidualConsequence;
    r.ResidualProbability = d.ResidualProbability;
    r.ResidualRisk = d.ResidualRisk;
    r.RiskStrategy = d.RiskStrategy;
    r.Status = d.Status;
    r.DateClosed = d.DateClosed;
    r.RiskOwnerId = d.RiskOwnerId;
    r.FacilityId = d.FacilityId;
    r.ScenarioId = d.ScenarioId;
    r.OrgId = d.OrgId;
    r.BusinessRisk = d.BusinessRisk;
    r.OperationalRisk = d.OperationalRisk;
    r.SafetyRisk = d.SafetyRisk;
    r.SecurityRisk = d.SecurityRisk;
    r.QualityRisk = d.QualityRisk;
    r.EnvironmentalRisk = d.EnvironmentalRisk;
    r.ReputationRisk = d.ReputationRisk;
    r.ComplianceRisk = d.ComplianceRisk;
    r.Comments = d.Comments;
    r.ImpactDescription = d.ImpactDescription;
    r.FutureCosts = d.FutureCosts;
    r.CostToMitigate = d.CostToMitigate;
    r.RiskTier = d.RiskTier;
    r.Title = d.Title;
    r.OperationalRequirements = d.OperationalRequirements;
    r.RiskSource = d.RiskSource;
    r.InherentRiskScore = d.InherentRiskScore;
    r.ResidualRiskScore = d.ResidualRiskScore;
    r.TargetRiskScore = d.TargetRiskScore;
    r.Difference = d.Difference;
    r.RiskAssessmentFrequency = d.RiskAssessmentFrequency;
    r.DateLastAssessed = d.DateLastAssessed;
    r.NextAssessmentDueDate = d.NextAssessmentDueDate;
    r.ParentRiskModelId = d.ParentRiskModelId;
    r.AverageRiskScore = d.AverageRiskScore;
    r.WeightedRiskScore = d.WeightedRiskScore;

    // Update marks every property of r as modified, so all columns are written, not only changed
    // ones.
    _context.Risks.Update(r);
    await _context.SaveChangesAsync();
    // The audit entry is written after the save, so it records the state that was actually stored.
    await _historyService.CreateAuditLog(RisksModuleName, r.Id, "Update");

    RiskViewModel riskViewModel;

    TimeTravelService _linkManager;

    RiskViewModel payload = await Get(r.Id);
    riskViewModel = payload;

    _linkManager = new TimeTravelService(_context, null);

    // Time Travel - track the link to the risks table.
    await _linkManager.CreateLinkAsync(strUser, r.Id, RisksModuleName, JsonConvert.SerializeObject(riskViewModel), tenantId);

    return Ok(_mapper.Map<RiskViewModel>(r));
  }
  #endregion
  #region Validation
  /// <summary>
  /// Validates a <see cref="RiskCreateModel"/> instance based on business rules for statement, ownership, status logic, and numeric constraints.
  /// </summary>
  /// <param name="r">The input <see cref="RiskCreateModel"/> object containing risk details to validate.</param>
  /// <returns>
  /// A string containing validation error messages, or an empty string if the model passes all validation checks.
  /// </returns>
  /// <remarks>
  /// ### Validation Rules
  /// - The parent record given by `ParentId` and `ParentModule` must be valid.
  /// - **Risk Statement**, **Risk Owner** and **Status** are required fields.
  /// - If the status is `"Open"` or `"Draft"`, then `DateClosed` must be `null`.
  /// - If the status is `"Closed"`, then `DateClosed` must be specified.
  /// - **TargetRiskScore**, **InherentRiskScore**, **FutureCosts**, **CostToMitigate** must be >= 0.
  /// - **ParentRiskModelId** must be greater than 0.
  ///
  /// ### Behavior
  /// This method does not modify the state of the provided model. It is a validator used in POST and PUT operations to enforce data consistency.
  ///
  /// ### Example
  /// ```csharp
  /// var result = Validate(model);
  /// if (!string.IsNullOrEmpty(result))
  ///     return BadRequest(result);
  /// ```
  /// </remarks>
  [ApiExplorerSettings(IgnoreApi = true)]
  [NonAction]
  public string Validate(RiskCreateModel r)
  {
    // Errors are appended one per line with "\n". An empty result means the model is valid, and
    // callers test it against string.Empty.
    string strMsg = string.Empty;
    // parent integrity logic.
    strMsg += _validatorService.ValidateParent(r.ParentId, r.ParentModule);

    if (string.IsNullOrEmpty(r.RiskStatement.Trim()))
      strMsg += "Risk Statement is required.\n";

    if (string.IsNullOrEmpty(r.RiskOwnerId.Trim()))
      strMsg += "Risk Owner is required.\n";

    if (string.IsNullOrEmpty(r.Status.Trim()))
      strMsg += "Status is required.\n";

    // Statuses other than Open, Draft and Closed pass both DateClosed checks, so DateClosed may be
    // set or left empty for them.
    if (r.Status == "Open" || r.Status == "Draft") // if the risk is still open or a draft, you CANNOT enter a date closed.
    {
      if (r.DateClosed != null)
      {
        strMsg += "You cannot enter a date closed if the status is set to Open.\n";
      }
    }
    else if (r.Status == "Closed") // if the risk is closed, you MUST enter a date closed.
    {
      if (r.DateClosed == null)
      {
        strMsg += "You must enter a date closed if the status is Closed.\n";
      }
    }

    if (r.TargetRiskScore < 0)
      strMsg += "Target Risk Score must be greater than or equal to zero.\n";

    if (r.InherentRiskScore < 0)
      strMsg += "Inherent Risk Score must be greater than or equal to zero.\n";

    if (r.FutureCosts < 0)
      strMsg += "You cannot enter a future expected cost impact less than zero.\n";

    if (r.CostToMitigate < 0)
      strMsg += "You cannot enter a cost to mitigate further that is less than zero.\n";

    // A missing parent risk model and a value of zero or below both give the same message.
    if (r.ParentRiskModelId == null || r.ParentRiskModelId <= 0)
      strMsg += "You must select a valid parent risk model.\n";

    return strMsg;
  }
  #endregion
}
