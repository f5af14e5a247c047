/*
 * Builds three reports over the security plans that the role-based access service returns for the
 * current HTTP user name. One lists plans by expiration relative to today, one groups
 * non-vulnerability POAMs by plan for a year, and one filters plans by FIPS categorization
 * numbers. Each method composes an EF Core query, narrows it to the user's tenant (except the
 * open-POAM path), and materializes it. Results are typed as object, so callers must know which
 * shape each method returns.
 */
using atlas.Models;
using Atlas.Application.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Linq;
using System.Threading;

namespace atlas.Services;

public sealed partial class SecurityPlanService
{
    /// <summary>
    ///     Kind of a cross between reports and searching right now. Uses search parameters as well as a sub type.
    /// </summary>
    /// <param name="strReport"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<object> GetListBySearchParamsAndDataReport(string strReport,
        CancellationToken cancellationToken = default)
    {
        // The user name is read through the HTTP context accessor, and the same name drives both
        // the access-filtered query and the tenant lookup.
        var securityPlan = _rbacService
            .FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
        var tenantId = await _userSvc
            .GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

        // Tracking is turned off because the plans are only read. The includes load related
        // people, facility and organization before the tenant filter is applied.
        securityPlan = securityPlan.AsNoTracking()
            .Include(x => x.CreatedBy)
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.SystemSecurityManager)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.TenantsId == tenantId);
        // Any other report name adds no filter or ordering, so every tenant plan the user can see
        // is returned.
        switch (strReport)
        {
            case "Expired Security Plans":
                // Uses a strict comparison, so a plan expiring today is not counted as expired.
                securityPlan = securityPlan.Where(t => t.ExpirationDate < DateTime.Today)
                    .OrderBy(t => t.ExpirationDate);
                break;
            case "Expiring in 90 Days":
                // Both bounds are exclusive. If today is 1 January, plans expiring on 1 January or
                // on 1 April (day 90) fall outside this window, and a plan expiring today matches
                // neither report.
                securityPlan = securityPlan.Where(t =>
                        t.ExpirationDate > DateTime.Today &&
                        t.ExpirationDate < DateTime.Today.AddDays(90))
                    .OrderBy(t => t.ExpirationDate);
                break;
        }


        // Projects to an anonymous type with the owner formatted as "LastName, FirstName", for
        // example "Smith, Ann".
        var list = await securityPlan.Select(x => new
        {
            x.Id,
            x.SystemName,
            SystemOwner = x.SystemOwner.LastName + ", " + x.SystemOwner.FirstName,
            x.Status,
            x.SystemType,
            x.OverallCategorization,
            x.ExpirationDate
        }).ToListAsync(cancellationToken);
        return list;
    }

    /// <summary>
    ///     Mitigation POAMs only
    /// </summary>
    /// <param name="year"></param>
    /// <param name="dvar"></param>
    /// <param name="useDateCreated"></param>
    /// <param name="cancellationToken"></param>
    /// <returns>
    ///     For closed POAMs, a dictionary of security plans and the POAMs closed in that year;
    ///     for open POAMs, the security plans that have open POAMs in that year.
    /// </returns>
    public async Task<object> POAMsPerSecurityPlan(int year, string dvar, bool useDateCreated,
        CancellationToken cancellationToken = default)
    {
        var spPoams = _rbacService
            .FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
        // Both containers are built, but only the one matching dvar is returned.
        var openPlans = new List<security_plans>();
        Dictionary<string?, List<PoamGroupItem>> poamsPerClosedMonth = new Dictionary<string?, List<PoamGroupItem>>();
        // Any dvar other than "Closed" or "Open" adds no filtered include, leaves both containers
        // empty, and returns the empty plan list.
        switch (dvar)
        {
            case "Closed":
                var tenant = await _userSvc
                    .GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
                // The filtered include loads only POAMs that are not deleted, not of type
                // "Vulnerability", and closed in the given year. Plans without such POAMs are
                // still returned, with an empty collection.
                spPoams = spPoams
                    .Include(t => t.PlanPoAMs.Where(z => z.Deleted == false && z.Closeddate != null &&
                        z.Type != "Vulnerability" &&
                        z.Closeddate!.Value.Year == year)
                    ).Where(x => x.TenantsId == tenant);

                break;
            case "Open":
                // Open POAMs have no closed date and a status not starting with "Ex". The year is
                // checked against DateCreated when useDateCreated is true, and against
                // ScheduledCompletionDate otherwise.
                spPoams = spPoams.Include(t => t.PlanPoAMs.Where(z => z.Deleted == false &&
                                                                       z.Closeddate == null &&
                                                                       !EF.Functions.Like(z.Status, "Ex%") &&
                                                                       z.Type != "Vulnerability" &&
                                                                       (!useDateCreated &&
                                                                        z.ScheduledCompletionDate!.Value.Year ==
                                                                        year ||
                                                                        useDateCreated &&
                                                                        z.DateCreated!.Value.Year == year)));

                break;
        }


        // Enumerating the query runs it synchronously, loading each plan with only its filtered
        // POAMs.
        foreach (var plan in spPoams)
        {
            switch (dvar)
            {
                case "Closed":
                    if (plan.PlanPoAMs.Any())
                    {
                        var list = new List<PoamGroupItem>();
                        list.AddRange(plan.PlanPoAMs.Select(listItem => new PoamGroupItem
                            {
                                PoamId = listItem.PoamId,
                                Title = listItem.Title,
                                FacilityId = listItem.FacilityId,
                                Pocorg = listItem.Pocorg,
                                OriginalRiskRating = listItem.OriginalRisk,
                                VendorName = listItem.VendorName,
                                DeviceVendor = listItem.DeviceVendor
                            }
                        ));
                        try
                        {
                            // The key is the system name followed by the revision in parentheses,
                            // for example "Alpha (2)". Add throws when that key already exists,
                            // and the catch then appends to the existing list, so plans sharing a
                            // name and revision are merged under one key.
                            poamsPerClosedMonth.Add(plan.SystemName + " (" + plan.RevisionNumber + ")",
                                list);
                        }
                        catch (Exception e)
                        {
                            poamsPerClosedMonth[plan.SystemName + " (" + plan.RevisionNumber + ")"].AddRange(list);
                        }
                    }

                    break;
                case "Open":
                    openPlans.Add(plan);
                    break;
            }
        }

        if (dvar == "Open")
        {
            // Keeps only plans whose filtered POAM collection has at least one entry.
            openPlans = openPlans.Where(t => t.PlanPoAMs.Any()).ToList();
        }

        // Closed returns the dictionary keyed by plan label, and every other dvar returns the list
        // of plans.
        return dvar == "Closed" ? poamsPerClosedMonth : openPlans;
    }

    /// <summary>
    ///     Security Plans by Categorization (Numbers)
    /// </summary>
    /// <param name="catValue"></param>
    /// <param name="catValue2"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<object> GetSecurityPlansByCategorization(int catValue, int catValue2,
        CancellationToken cancellationToken = default)
    {
        var plans = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name,
            cancellationToken);
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name,
            cancellationToken);


        // Excludes plans whose system status alias is "Archived" or whose organization is
        // disabled, and keeps only the user's tenant.
        plans = plans.Include(x => x.SystemStatus)
            .Include(x => x.Org)
            .Include(x => x.SystemType)
            .Where(x => x.SystemStatus.Alias != "Archived" && !x.Org.Disabled && x.TenantsId == tenantId);

        // The stored categorization name is parsed as a FipsCategorization value and compared by
        // its integer value. In every branch, plans with a null categorization are kept.
        if (catValue > 0 && catValue2 == 0)
        {
            plans = plans.Where(z =>
                (int)Enum.Parse(typeof(FipsCategorization), z.SystemCategorization) == catValue &&
                (int)Enum.Parse(typeof(FipsCategorization), z.SystemCategorization) == catValue || z
                    .SystemCategorization == null);
        }
        else if (catValue == 0 && catValue2 > 0)
        {
            // Only the second value is set, so a plan matches when its categorization equals
            // catValue2.
            plans = plans.Where(z =>
                (int)Enum.Parse(typeof(FipsCategorization), z.SystemCategorization) == catValue2 || z
                    .SystemCategorization == null);
        }
        else
        {
            // This branch is reached when both values are set, both are zero, or either is
            // negative. A categorisation passes if it equals either value.
            plans = plans.Where(z =>
                (int)Enum.Parse(typeof(FipsCategorization), z.SystemCategorization) == catValue ||
                (int)Enum.Parse(typeof(FipsCategorization), z.SystemCategorization) == catValue2 || z
                    .SystemCategorization == null);
        }

        // Returns the full plan entities, with SystemStatus, Org and SystemType loaded.
        return await plans.ToListAsync(cancellationToken);
    }
}
