/*
 * Builds Entity Framework queries for record lists. Per-module "Base" methods narrow an IQueryable
 * by a named preset in SearchModel.Base, by a text or id search, by parent record and module, and
 * by a workbench user. SortAndPageQuery or PageQuery then cuts out one page. Parameter searches
 * take a separate path: ExecuteParamSearch applies the regular parameters to the entity itself and
 * intersects the resulting ids with ids found among stored form field values for the custom
 * parameters. Several methods write defaults back into the SearchModel (page, page size, day
 * count, sort), so later users of the same object see them.
 */
using LinqKit;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement;
using System.Linq.Dynamic.Core;
using System.Reflection;
using Newtonsoft.Json;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.RepositoryContracts;

namespace atlas.Helpers;

public static partial class QueryHelper
{
    /// <summary>
    /// Status value that the policy and supply chain presets require.
    /// </summary>
    private const string ActiveStatus = "Active";
    
    /// <summary>
    /// Returns every matching Id, unsorted and unpaged, and the count is just the list's length. A
    /// SearchModel with no Query yields every Id of the incoming query.
    /// </summary>
    public static async Task<(List<int> list, int count)> ExecuteParamSearch<T>(this IQueryable<T> query, SearchModel search, IAtlasDataRepository dataRepository, string moduleName)
        where T : EntityBase
    {
        // Regular parameters filter the entity rows before projection, so they can test any entity
        // property.
        query = FilterQuery(query, search);
        // Projecting to Id gives an IQueryable<int>, which is what lets it be intersected with the
        // ParentIds that FormFieldSearch returns.
        var unfilteredQuery = query.Select(record => record.Id);
        // FormFieldSearch reads s.Query without a null check, so this test must come before the
        // call. The intersection keeps only ids that pass both the regular and the custom
        // parameters.
        if (search.Query != null && search.Query.Parameters.Any(param => param.IsCustom))
            unfilteredQuery = unfilteredQuery.Intersect(FormFieldSearch(dataRepository, search, moduleName));

        // The query runs here; every step before this only composes it.
        var customList = await unfilteredQuery.ToListAsync();
        
        return (customList, customList.Count);
    }
    
    public static IQueryable<T> FilterQuery<T>(this IQueryable<T> query, SearchModel s) 
    {
        // With no Query the input passes through unchanged.
        if (s.Query == null)
            return query;
        
        // Custom parameters are skipped here because their Field is matched against form field
        // identifiers in FormFieldSearch, not against entity properties.
        var regularQueryParams = s.Query.Parameters.Where(param => !param.IsCustom);
        
        // Each ProcessParameter call receives the query returned by the previous one, so the
        // parameters stack in list order.
        foreach (var queryParam in regularQueryParams)
            query = ProcessParameter(query, queryParam.Type, queryParam.Operator, queryParam.Field, queryParam.Value);
        
        return query;
    }
    
    private static IQueryable<int> FormFieldSearch(IAtlasDataRepository dataRepository, SearchModel s, string moduleName)
    {
        // Field names of the custom parameters, used to limit the value rows to the fields being
        // searched.
        var customQueryParams = s.Query.Parameters.Where(param => param.IsCustom).Select(param => param.Field);
        // Shared starting point: value rows of this module whose form field is one of the searched
        // fields. Each loop pass below narrows it again for a single field.
        var baseQuery = dataRepository.Read<FormFieldValue>()
            .Include(ffv => ffv.FormField)
            .Where(ffv => ffv.ParentModule == moduleName && customQueryParams.Contains(ffv.FormField.RenlaRenId));
        
        var customQueries = s.Query.Parameters.Where(param => param.IsCustom);
        // Each custom parameter is matched against the value rows of its own field, and the
        // resulting ParentIds are intersected so a record must satisfy every parameter.
        IQueryable<int>? matchedIds = null;
        foreach (var customQuery in customQueries)
        {
            // Chooses the value column the parameter's Type is stored in. "number" reads
            // NumericData, "boolean" and "nullableBoolean" read BooleanData, and "date" reads
            // DateData. "text" and any unlisted type read Data.
            var nameKey = "Data";
            switch (customQuery.Type)
            {
                case "number":
                    nameKey = "NumericData";
                    break;
                case "text":
                    nameKey = "Data";
                    break;
                case "boolean":
                case "nullableBoolean":
                    nameKey = "BooleanData";
                    break;
                case "date":
                    nameKey = "DateData";
                    break;
            }
            
            // Copied into a local so the lambda below captures a plain string.
            var fieldName = customQuery.Field;
            // Filters the value rows of this one field, passing the chosen column name as the
            // field to test, and keeps the ParentId of each match, which is the id of the owning
            // record.
            var fieldIds = ProcessParameter(baseQuery.Where(ffv => ffv.FormField.RenlaRenId == fieldName), customQuery.Type, customQuery.Operator, nameKey, customQuery.Value)
                .Select(ffv => ffv.ParentId);
            // The first parameter seeds the set and each later one intersects with it. If record 7
            // matches both A and B it stays; record 8, matching only A, drops out.
            matchedIds = matchedIds == null ? fieldIds : matchedIds.Intersect(fieldIds);
        }
        
        // When there are no custom parameters, matchedIds stays null and the result is the
        // ParentIds of every row in baseQuery.
        return matchedIds ?? baseQuery.Select(ffv => ffv.ParentId);
    }
    
    public static IQueryable<T> SortAndPageQuery<T>(this IQueryable<T> query, SearchModel s) 
    {
        // The sort string is checked and respelled first. A malformed one throws ArgumentException
        // here, before any ordering is built.
        var sort = EnsureSortableMembers<T>(s.Sort);
        // Only the exact, case-sensitive text "Descending" sorts descending. Any other value,
        // including null, sorts ascending.
        if (s.Direction == "Descending")
            query = query.OrderBy(ExactMembers, sort + " DESC");
        else
            query = query.OrderBy(ExactMembers, sort);
        
        // Defaults are written back into s. A negative page size becomes 25, while a page size of
        // 0 is kept and Take(0) returns no rows.
        if (s.PageSize < 0) s.PageSize = 25;
        if (s.Page <= 0) s.Page = 1;
        
        // With Page 3 and PageSize 25 this skips 50 rows and takes the next 25.
        return query.Skip((s.Page - 1) * s.PageSize).Take(s.PageSize);
    }
    /// <summary>
    /// Same steps as SortAndPageQuery, but the arguments are locals, so the defaults applied below
    /// never reach the caller.
    /// </summary>
    public static IQueryable<T> SortAndPageQueryExplicit<T>(this IQueryable<T> query,string strSort, string strDirection ,int intPageSize, int intPage)
    {
        strSort = EnsureSortableMembers<T>(strSort);
        if (strDirection == "Descending")
            query = query.OrderBy(ExactMembers, strSort + " DESC");
        else
            query = query.OrderBy(ExactMembers, strSort);
        
        if (intPageSize < 0) intPageSize = 25;
        if (intPage <= 0) intPage = 1;
        
        return query.Skip((intPage - 1) * intPageSize).Take(intPageSize);
    }
    /// <summary>
    /// Each comma-separated part must be a property path, optionally followed by one direction
    /// word, because the string is handed straight to Dynamic LINQ OrderBy; anything else throws
    /// ArgumentException before the query is built. An empty or whitespace sort passes unchecked.
    /// Each path comes back spelled as the member it names (the mapped one before an unmapped alias
    /// such as ID beside Id), for a case-sensitive OrderBy that EF can translate.
    /// </summary>
    private static string? EnsureSortableMembers<T>(string? sort)
    {
        if (string.IsNullOrWhiteSpace(sort)) return sort;

        var parts = new List<string>();
        foreach (var part in sort.Split(','))
        {
            // Splits on spaces, dropping empty entries, so "name  desc" still gives two tokens. An
            // empty part, as after a trailing comma in "name,", gives zero tokens and throws
            // below.
            var tokens = part.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // One token means no direction. With two tokens, the second must be one of the four
            // words, in any case. Three or more tokens always fail.
            var directionValid = tokens.Length == 1 ||
                                 (tokens.Length == 2 && new[] { "asc", "ascending", "desc", "descending" }
                                     .Contains(tokens[1], StringComparer.OrdinalIgnoreCase));
            // IsPropertyPath takes tokens[0] by ref and replaces it with the property's own
            // spelling on success.
            if (tokens.Length == 0 || !directionValid || !IsPropertyPath(typeof(T), ref tokens[0]))
                throw new ArgumentException($"Invalid sort expression '{sort}'.", nameof(sort));
            // Tokens are rejoined with single spaces and the direction word keeps the caller's
            // casing. On a type with Owner.LastName and Id, "owner.lastname DESC,id" becomes
            // "Owner.LastName DESC, Id".
            parts.Add(string.Join(' ', tokens));
        }
        return string.Join(", ", parts);
    }

    /// <summary>
    /// Case-sensitive parsing for every OrderBy in this class. It works because
    /// EnsureSortableMembers has already respelled each path to the member's exact name.
    /// </summary>
    private static readonly ParsingConfig ExactMembers = new() { IsCaseSensitive = true };

    /// <summary>
    /// Walks a dotted path one segment at a time, matching public instance properties
    /// case-insensitively, so "owner.lastName" on a type with Owner.LastName returns true. Any
    /// unknown segment, or one naming a user's secret (IsSecret), returns false.
    /// </summary>
    internal static bool IsPropertyPath(Type type, ref string path)
    {
        // Segments are resolved in order and each is rewritten in place.
        var names = path.Split('.');
        for (var i = 0; i < names.Length; i++)
        {
            // Sorting on IsDefined puts mapped properties (false) before NotMapped ones (true).
            // When two names differ only in case, FirstOrDefault therefore picks the mapped one.
            var prop = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .OrderBy(p => p.IsDefined(typeof(System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute)))
                .FirstOrDefault(p => string.Equals(p.Name, names[i], StringComparison.OrdinalIgnoreCase));
            // The secret check runs on every segment, so a path is rejected even when it reaches a
            // user's secret through a navigation property.
            if (prop == null || IsSecret(prop)) return false;
            // Stores the property's declared spelling in place of the caller's.
            names[i] = prop.Name;
            // The next segment is looked up on this property's type. For a collection-typed
            // property that is the collection type itself, not its element type.
            type = prop.PropertyType;
        }

        // Written back only after every segment resolves. The early false return leaves path as
        // the caller passed it.
        path = string.Join('.', names);
        return true;
    }

    /// <summary>
    /// A user's stored secret (password hash, security or concurrency stamp, authenticator key or
    /// access token), which no field a caller names may reach, not even through a navigation.
    /// </summary>
    internal static bool IsSecret(PropertyInfo prop) =>
        typeof(Microsoft.AspNetCore.Identity.IdentityUser).IsAssignableFrom(prop.ReflectedType) &&
        prop.Name is "PasswordHash" or "SecurityStamp" or "ConcurrencyStamp" or "AuthenticatorKey" or "AccessToken";

    /// <summary>
    /// IsPropertyPath for a path that may be null or empty, which names no property.
    /// </summary>
    internal static bool IsPropertyPath(Type type, string? path) => !string.IsNullOrEmpty(path) && IsPropertyPath(type, ref path);

    /// <summary>
    /// A member access on the property a field names, resolved as IsPropertyPath does (the mapped
    /// member before an unmapped alias such as ID beside Id): Expression.Property by name matches
    /// case-insensitively and finds both.
    /// </summary>
    internal static System.Linq.Expressions.MemberExpression StoredMember(System.Linq.Expressions.ParameterExpression parameter, string field) =>
        IsPropertyPath(parameter.Type, ref field) && parameter.Type.GetProperty(field) is { } stored
            ? System.Linq.Expressions.Expression.Property(parameter, stored)
            : System.Linq.Expressions.Expression.Property(parameter, field);

    public static IQueryable<T> PageQuery<T>(this IQueryable<T> query, SearchModel s) 
    {
        // Applies the same write-back defaults as SortAndPageQuery but adds no ordering.
        if (s.PageSize < 0) s.PageSize = 25;
        if (s.Page <= 0) s.Page = 1;
        
        return query.Skip((s.Page - 1) * s.PageSize).Take(s.PageSize);
    }
    
    /// <summary>
    /// Pipeline: simple search, then parent id, then parent module, then the optional workbench
    /// filter. Every step adds a Where, so the conditions combine with AND.
    /// </summary>
    public static IQueryable<T> BaseQueryWithParent<T>(this IQueryable<T> query, SearchModel s, bool? workbench = true) where T : EntityBase, Atlas.Entities.EntityContracts.IAccessPermissions
    {
        query = SimpleSearch(query, s);
        // A ParentID of 0 means no parent filter, and an empty Module means no module filter. Each
        // is applied independently of the other.
        if (s.ParentID != 0) query = query.Where(t => t.ParentId == s.ParentID);
        if (!string.IsNullOrEmpty(s.Module)) query = query.Where(t => t.ParentModule == s.Module);
        // A null or false workbench argument skips WorkbenchSearch. Interconnections and security
        // plans pass false and apply their own owner filters instead.
        if (workbench != null && (bool)workbench) query = WorkbenchSearch(query, s);
        
        return query;
    }
    
    public static IQueryable<T> BaseQuery<T>(this IQueryable<T> query, SearchModel s, bool? workbench = true) where T : EntityBase
    {
        query = SimpleSearch(query, s);
        if (workbench != null && (bool)workbench) query = WorkbenchSearch(query, s);
        
        return query;
    }
    
    private static IQueryable<T> WorkbenchSearch<T>(IQueryable<T> query, SearchModel s) where T : EntityBase
    {
        // An empty Workbench adds no filter.
        if (string.IsNullOrEmpty(s.Workbench)) return query;
        
        // GetProperties() with no flags returns the public instance and static properties of T.
        var properties = typeof(T).GetProperties();
        foreach (var prop in properties)
        {
            // Reads the attributes on each property to find WorkbenchAttribute markers.
            var attrs = prop.GetCustomAttributes(false);
            foreach (var attr in attrs)
            {
                // If the attribute lists Values, one Dynamic LINQ Where is added per value, built
                // as Op followed by "Name.Contains(@0)" with that value as @0; s.Workbench only
                // switches this on. Without Values, the property must contain s.Workbench. Every
                // Where is ANDed, so two marked properties must both match.
                if (attr is WorkbenchAttribute atr && atr.Values.Count > 0)
                    foreach (var value in atr.Values.ToArray()) query = query.Where(atr.Op + prop.Name + ".Contains(@0)", value);
                else if (attr is WorkbenchAttribute) query = query.Where(prop.Name + ".Contains(@0)", s.Workbench);
            }
            
        }

        return query;
    }
    
    public static IQueryable<atlas.Models.assessments> AssessmentBaseQuery(this IQueryable<atlas.Models.assessments> query, SearchModel s)
    {
        // Where clauses combine with AND, so applying the base filters before the preset gives the
        // same rows as the other order.
        query = BaseQueryWithParent(query, s);
        
        // A Base value not listed here, including null, leaves the query unfiltered. The same
        // holds for every preset switch in this class.
        switch (s.Base)
        {
            case "Overdue":
                // Overdue: not Complete or Cancelled, with a planned finish before today's
                // midnight.
                query = query.Where(t => t.Status != "Complete" && t.Status != "Cancelled" && t.PlannedFinish < DateTime.Today);
                break;
            case "Upcoming":
                // The window runs from today's midnight up to midnight 30 days ahead, both ends
                // included. A finish later on that thirtieth day falls outside it.
                query = query.Where(t => t.Status != "Complete" && t.Status != "Cancelled" && t.PlannedFinish >= DateTime.Today && t.PlannedFinish <= DateTime.Today.AddDays(30));
                break;
            case "Late":
                // Late and On Time compare calendar days only. Finishing a few hours after the
                // planned time on the same day counts as On Time.
                query = query.Where(t => t.ActualFinish != null && t.PlannedFinish.Value.Date < t.ActualFinish.Value.Date );
                break;
            case "On Time":
                query = query.Where(t => t.ActualFinish != null && t.PlannedFinish.Value.Date >= t.ActualFinish.Value.Date );
                break;
        }
        
        return query;
    }
    
    public static IQueryable<Atlas.Models.assets> AssetBaseQuery(this IQueryable<Atlas.Models.assets> query, SearchModel s)
    {
        query = BaseQueryWithParent(query, s);
        
        switch (s.Base)
        {
            // Besides filtering, these presets set s.Sort, so SortAndPageQuery has to run after
            // this method for that ordering to apply. The lower-case spelling is matched
            // case-insensitively by EnsureSortableMembers.
            case "EOL":
                query = query.Where(t => t.Status != "Decommissioned" && t.EndOfLifeDate < DateTime.Today);
                s.Sort = "endOfLifeDate";
                break;
            case "Newest":
                // Measured from the current UTC time, not from midnight: anything purchased within
                // the last 90 days.
                query = query.Where(t => t.PurchaseDate >  DateTime.UtcNow.AddDays(-90));
                s.Sort = "purchaseDate";
                break;
        }
        
        return query;
    }

    public static IQueryable<atlas.Models.CausalAnalysis> CausalAnalysisBaseQuery(this IQueryable<atlas.Models.CausalAnalysis> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Overdue":
                // Only analyses still In Progress count as overdue or upcoming.
                query = query.Where(t => t.Status == "In Progress" && t.DateDue < DateTime.Today);
                break;
            case "Upcoming":
                query = query.Where(t => t.Status == "In Progress" && t.DateDue >= DateTime.Today && t.DateDue <= DateTime.Today.AddDays(30));
                break;
            case "Late":
                query = query.Where(t => t.DateCompleted != null && t.DateDue.Value.Date < t.DateCompleted.Value.Date );
                break;
            case "On Time":
                query = query.Where(t => t.DateCompleted != null && t.DateDue.Value.Date >= t.DateCompleted.Value.Date );
                break;
        }
        query = BaseQueryWithParent(query, s);
        return query;
    }
    
    public static IQueryable<atlas.Models.controlImplementation> ControlImplementationBaseQuery(this IQueryable<atlas.Models.controlImplementation> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Not":
                query = query.Where(t => t.Status == "Not Implemented");
                break;
            case "Partial":
                query = query.Where(t => t.Status == "Partially Implemented");
                break;
        }
        
        // Does its own search and parent filtering rather than calling BaseQueryWithParent, so the
        // workbench rule here differs from the attribute-driven one.
        if (!string.IsNullOrEmpty(s.SimpleSearch)) 
        {
            var parse = int.TryParse(s.SimpleSearch, out var numericSearch);
            // Input that parses as an int matches only that Id: "42" finds record 42, while "42a"
            // falls through to the text search. The text is wrapped in double quotes so the SQL
            // Server full-text CONTAINS treats it as one phrase.
            if (parse)
                query = query.Where(t => t.Id == numericSearch);
            else
                query = query.Where(t => EF.Functions.Contains(t.Control.Title, $"\"{s.SimpleSearch}\"") || 
                                         EF.Functions.Contains(t.Control.ControlId, $"\"{s.SimpleSearch}\"") ||
                                         EF.Functions.Contains(t.ControlOwner.FirstName, $"\"{s.SimpleSearch}\"") ||
                                         EF.Functions.Contains(t.ControlOwner.LastName, $"\"{s.SimpleSearch}\"") ||
                                         EF.Functions.Contains(t.Status, $"\"{s.SimpleSearch}\"")
                                         );
        }
        
        // Same zero and empty rules as BaseQueryWithParent.
        if (s.ParentID != 0) query = query.Where(t => t.ParentId == s.ParentID);
        if (!string.IsNullOrEmpty(s.Module)) query = query.Where(t => t.ParentModule == s.Module);
        // Workbench is compared for equality with the control owner's id.
        if (!string.IsNullOrEmpty(s.Workbench)) query = query.Where(t => t.ControlOwnerId == s.Workbench);
        
        return query;
    }
    
    public static IQueryable<atlas.Models.datacalls> DataCallBaseQuery(this IQueryable<atlas.Models.datacalls> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Overdue":
                // Data calls use a 90-day upcoming window rather than 30.
                query = query.Where(t => t.Status != "Closed" && t.Status != "Cancelled" && t.DateDue < DateTime.Today);
                break;
            case "Upcoming":
                query = query.Where(t => t.Status != "Closed" && t.Status != "Cancelled" && t.DateDue >= DateTime.Today && t.DateDue <= DateTime.Today.AddDays(90));
                break;
        }
        query = BaseQueryWithParent(query, s);
        return query;
    }
    
    public static IQueryable<atlas.Models.exceptions> ExceptionBaseQuery(this IQueryable<atlas.Models.exceptions> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Expired":
                // Expired means still Approved but past its expiration date.
                query = query.Where(t => t.Status == "Approved" && t.ExpirationDate < DateTime.Today);
                break;
            case "Upcoming":
                query = query.Where(t => t.Status == "Approved" && t.ExpirationDate >= DateTime.Today && t.ExpirationDate <= DateTime.Today.AddDays(90));
                break;
        }
        query = BaseQueryWithParent(query, s);
        return query;
    }
    
    public static IQueryable<atlas.Models.history> HistoryBaseQuery(this IQueryable<atlas.Models.history> query, SearchModel s) 
    {
        query = BaseQuery(query, s);
        // History rows use recordID and module in place of ParentId and ParentModule, so
        // BaseQuery, which has no parent filter, is used here.
        if (s.ParentID != 0) query = query.Where(t => t.recordID == s.ParentID);
        if (!string.IsNullOrEmpty(s.Module)) query = query.Where(t => t.module == s.Module);
        return query;
    }
    
    public static IQueryable<atlas.Models.incidents> IncidentBaseQuery(this IQueryable<atlas.Models.incidents> query, SearchModel s) 
    {
        // The Oldest preset only removes closed incidents; no ordering is added here.
        if(s.Base == "Oldest")
            query = query.Where(t => t.Phase != "Closed");
        query = BaseQueryWithParent(query, s);
        return query;
    }

    public static IQueryable<atlas.Models.Interconnections> InterconnectBaseQuery(this IQueryable<atlas.Models.Interconnections> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Expired":
                query = query.Where(t => t.Status == "Approved" && t.ExpirationDate < DateTime.Today);
                break;
            case "Upcoming":
                query = query.Where(t => t.Status == "Approved" && t.ExpirationDate >= DateTime.Today && t.ExpirationDate <= DateTime.Today.AddDays(90));
                break;
        }
        // Workbench is disabled in the shared pipeline because the owner test below replaces it.
        // The record matches if the user is either the owner or the AO.
        query = BaseQueryWithParent(query, s, false);
        
        if (!string.IsNullOrEmpty(s.Workbench)) 
            query = query.Where(t => t.InterconnectOwnerId == s.Workbench || t.AOId == s.Workbench);
        
        return query;
    }
    
    public static IQueryable<IssueFilterResponseModel> IssueBaseAllQuery(this IQueryable<IssueFilterResponseModel> query, SearchModel s)
    {
        // Values below 1 become 30, and the new value is written back into s.
        if (s.IntDays < 1) s.IntDays = 30;
        
        switch (s.Base)
        {
            case "Open":
                query = query.Where(t => t.Status != "Closed" && t.Status != "Cancelled" && t.Status != "Backlog");
                break;
            case "Closed":
                query = query.Where(t => t.Status == "Closed");
                break;
            case "RecentlyAdded":
                // With IntDays 7, a record qualifies if created between midnight seven days ago
                // and the current UTC time.
                query = query.Where(t => t.DateCreated <= DateTime.UtcNow && t.DateCreated >= DateTime.Today.AddDays(-s.IntDays));    
                break;
            case "RecentlyClosed":
                query = query.Where(t => t.DateCompleted <= DateTime.UtcNow && t.DateCompleted >= DateTime.Today.AddDays(-s.IntDays));    
                break;
            case "Overdue":
                query = query.Where(t => t.Status != "Closed" && t.Status != "Cancelled" && t.DueDate < DateTime.Today);
                break;
            case "Upcoming":
                query = query.Where(t => t.Status != "Closed" && t.Status != "Cancelled" && t.DueDate >= DateTime.Today && t.DueDate <= DateTime.Today.AddDays(30));
                break;
            case "Due Later":
                // Due Later starts strictly after midnight 30 days ahead.
                query = query.Where(t => t.Status != "Closed" && t.Status != "Cancelled" && t.DueDate > DateTime.Today.AddDays(30));
                break;
            case "Late":
                // DueDate is read with .Date directly while DateCompleted is unwrapped with
                // .Value. The null test on DateCompleted keeps unfinished issues out of both
                // presets.
                query = query.Where(t => t.DateCompleted != null && t.DueDate.Date < t.DateCompleted.Value.Date );
                break;
            case "On Time":
                query = query.Where(t => t.DateCompleted != null && t.DueDate.Date >= t.DateCompleted.Value.Date );
                break;
            case "Pending Screening":
                query = query.Where(t => t.Status == "Pending Screening");
                break;
        }
        
        // Unlike IssueBaseQuery, this projection-based query applies no parent, module or
        // workbench filter.
        if (!string.IsNullOrEmpty(s.SimpleSearch)) 
        {
            var parse = int.TryParse(s.SimpleSearch, out var numericSearch);
            if (parse) query = query.Where(t => t.Id == numericSearch);
            else query = query.Where(t => EF.Functions.Contains(t.Title, $"\"{s.SimpleSearch}\"" ) || 
                                          EF.Functions.Contains(t.OtherIdentifier, $"\"{s.SimpleSearch}\"") ||
                                          EF.Functions.Contains(t.SeverityLevel, $"\"{s.SimpleSearch}\""));
        }
        
        
        return query;
    }
    
    public static IQueryable<atlas.Models.issues> IssueBaseQuery(this IQueryable<atlas.Models.issues> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Overdue":
                query = query.Where(t => t.Status != "Closed" && t.Status != "Cancelled" && t.DueDate < DateTime.Today);
                break;
            case "Upcoming":
                query = query.Where(t => t.Status != "Closed" && t.Status != "Cancelled" && t.DueDate >= DateTime.Today && t.DueDate <= DateTime.Today.AddDays(30));
                break;
            case "Due Later":
                query = query.Where(t => t.Status != "Closed" && t.Status != "Cancelled" && t.DueDate >= DateTime.Today.AddDays(30));
                break;
            case "Late":
                query = query.Where(t => t.DateCompleted != null && t.DueDate.Date < t.DateCompleted.Value.Date );
                break;
            case "On Time":
                query = query.Where(t => t.DateCompleted != null && t.DueDate.Date >= t.DateCompleted.Value.Date );
                break;
            case "Pending Screening":
                query = query.Where(t => t.Status == "Pending Screening");
                break;
        }
        
        // Besides the full-text phrase search, the text can also match the start of the issue
        // owner's last or first name.
        if (!string.IsNullOrEmpty(s.SimpleSearch)) 
        {
            var parse = int.TryParse(s.SimpleSearch, out var numericSearch);
            if (parse) query = query.Where(t => t.Id == numericSearch);
            else query = query.Where(t => EF.Functions.Contains(t.Title, $"\"{s.SimpleSearch}\"" ) || 
                                          EF.Functions.Contains(t.OtherIdentifier, $"\"{s.SimpleSearch}\"") || 
                                          EF.Functions.Contains(t.SeverityLevel, $"\"{s.SimpleSearch}\"") ||
                                          t.IssueOwner.LastName.StartsWith(s.SimpleSearch) ||
                                          t.IssueOwner.FirstName.StartsWith(s.SimpleSearch));
        }
        
        // True means the generic ParentId and ParentModule rule below applies.
        var result = false;
        if (s.SubTab)
        {
            // On a sub tab, a known module filters on its own foreign key against ParentID. Any
            // other module falls back to the generic rule.
            switch (s.Module)
            {
                case "securityplans":
                    query = query.Where(t => t.SecurityPlanId == s.ParentID);
                    break;
                case "components":
                    query = query.Where(t => t.ComponentId == s.ParentID);
                    break;
                case "projects":
                    query = query.Where(t => t.ProjectId == s.ParentID);
                    break;
                case "policies":
                    query = query.Where(t => t.PolicyId == s.ParentID);
                    break;
                case "supplychain":
                    query = query.Where(t => t.SupplyChainId == s.ParentID);
                    break;
                default:
                    result = true;
                    break;
            }
        } 
        else
            result = true;

        if (result)
        {
            // Both ParentID and Module absent means no filter, and both present means both must
            // match. Exactly one of them, such as ParentID 5 with an empty Module, yields no rows.
            if (s.ParentID == 0 && string.IsNullOrEmpty(s.Module)) { }
            else if (s.ParentID != 0 && !string.IsNullOrEmpty(s.Module))
                query = query.Where(t => t.ParentId == s.ParentID && t.ParentModule == s.Module);
            else
                query = query.Where(t => false);
        }
        
        // The workbench view keeps only issues owned by that user that are not Closed or
        // Cancelled.
        if (!string.IsNullOrEmpty(s.Workbench)) 
            query = query.Where(t => t.IssueOwnerId == s.Workbench && t.Status != "Closed" && t.Status != "Cancelled");

        return query;
    }
    
    public static IQueryable<atlas.Models.policies> PolicyBaseQuery(this IQueryable<atlas.Models.policies> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Expired":
                query = query.Where(t => t.Status == ActiveStatus && t.ExpirationDate < DateTime.Today);
                break;
            case "Upcoming":
                query = query.Where(t => t.Status == ActiveStatus && t.ExpirationDate >= DateTime.Today && t.ExpirationDate <= DateTime.Today.AddDays(30));
                break;
        }
        
        query = BaseQueryWithParent(query, s);
        return query;
    }

    public static IQueryable<atlas.Models.Posts> PostsBaseQuery(this IQueryable<atlas.Models.Posts> query, SearchModel s) 
    {
        query = BaseQuery(query, s);
        // Posts link to their record through RecordId and Module, so those are filtered instead of
        // ParentId.
        if (s.ParentID != 0) query = query.Where(t => t.RecordId == s.ParentID);
        if (!string.IsNullOrEmpty(s.Module)) query = query.Where(t => t.Module == s.Module);
        return query;
    }
    
    public static IQueryable<atlas.Models.projects> ProjectBaseQuery(this IQueryable<atlas.Models.projects> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Behind":
                // Project presets test Phase, not Status.
                query = query.Where(t => t.Phase == "In Progress" && t.EndDate < DateTime.Today);
                break;
            case "Ending":
                query = query.Where(t => t.Phase == "In Progress" && t.EndDate >= DateTime.Today && t.EndDate <= DateTime.Today.AddDays(30));
                break;
        }
        
        query = BaseQueryWithParent(query, s);
        return query;
    }
    
    public static IQueryable<atlas.Models.security_controls> SecurityControlBaseQuery(this IQueryable<atlas.Models.security_controls> query, SearchModel s)
    {
        query = BaseQuery(query, s);
        // For security controls, ParentID names the catalogue.
        if (s.ParentID != 0) query = query.Where(t => t.CatalogueID == s.ParentID);

        return query;
    }
    
    public static IQueryable<atlas.Models.QuestionnaireInstances> QuestionnaireInstanceBaseQuery(this IQueryable<atlas.Models.QuestionnaireInstances> query, SearchModel s)
    {
        // A null Module matches neither the "questionnaires" nor the "" case, so it takes the
        // BaseQueryWithParent path.
        var nonparentModule = s.Module switch
        {
            "questionnaires" => true,
            "" => true,
            _ => false
        };
        if (nonparentModule)
        {
            query = BaseQuery(query, s);
            // The equality test is applied even when ParentID is 0.
            query = query.Where(t => t.ParentQuestionnaireId == s.ParentID);
        }
        else
        {
            query = BaseQueryWithParent(query, s);
        }
        return query;
    }
    
    public static IQueryable<atlas.Models.Requirement> RequirementBaseQuery(this IQueryable<atlas.Models.Requirement> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Not":
                query = query.Where(t => t.Status == "Not Implemented");
                break;
            case "Partial":
                query = query.Where(t => t.Status == "Partially Implemented");
                break;
        }
        
        query = BaseQueryWithParent(query, s);
        return query;
    }
    
    public static IQueryable<atlas.Models.risks> RiskBaseQuery(this IQueryable<atlas.Models.risks> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "High":
                query = query.Where(t => t.ResidualRisk == "High" && (t.Status == "Open" || t.Status == "Draft"));
                break;
            case "Medium":
                query = query.Where(t => t.ResidualRisk == "Medium" && (t.Status == "Open" || t.Status == "Draft"));
                break;
            case "Open":
                query = query.Where(t => t.Status == "Open" || t.Status == "Draft");
                break;
        }
        
        // Workbench is off in BaseQuery; the owner filter is added in the non-sub-tab branch
        // instead.
        query = BaseQuery(query, s, false);

        // On a sub tab, Module chooses the foreign key compared with ParentID. A module not listed
        // adds no parent filter, and no workbench filter applies on this path.
        if (s.SubTab)
        {
            if (s.Module == "securityplans")
            {
                query = query.Where(t => t.SecurityPlanId == s.ParentID);
            }
            else if (s.Module == "components")
            {
                query = query.Where(t => t.ComponentId == s.ParentID);
            }
            else if (s.Module == "projects")
            {
                query = query.Where(t => t.ProjectId == s.ParentID);
            }
            else if (s.Module == "policies")
            {
                query = query.Where(t => t.PolicyId == s.ParentID);
            }
            else if (s.Module == "capabilities" || s.Module == "programs")
            {
                // Capabilities and programs are stored through the generic ParentId and
                // ParentModule pair.
                query = query.Where(t => t.ParentId == s.ParentID && t.ParentModule == s.Module);
            } else if (s.Module == "supplychain")
            {
                query = query.Where(t => t.SupplyChainId == s.ParentID);
            }

        }
        else
        {
            // Outside sub tabs, the parent id and module filters are independent, as in
            // BaseQueryWithParent.
            if (s.ParentID != 0) query = query.Where(t => t.ParentId == s.ParentID);
            if (!string.IsNullOrEmpty(s.Module)) query = query.Where(t => t.ParentModule == s.Module);
            // The workbench view keeps only the user's own risks that are Open or Draft.
            if (!string.IsNullOrEmpty(s.Workbench)) query = query.Where(t => t.RiskOwnerId == s.Workbench && (t.Status == "Open" || t.Status == "Draft"));
        }
        
        return query;
    }
    
    public static IQueryable<atlas.Models.security_plans> SecurityPlanBaseQuery(this IQueryable<atlas.Models.security_plans> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Upcoming":
                query = query.Where(t => t.Status == "Operational" && t.ExpirationDate >= DateTime.Today && t.ExpirationDate <= DateTime.Today.AddDays(30));
                break;
            case "Expired":
                query = query.Where(t => t.Status == "Operational" && t.ExpirationDate < DateTime.Today);
                break;
        }
        
        // The user matches a plan if they hold any one of the four roles.
        query = BaseQueryWithParent(query, s, false);
        if (!string.IsNullOrEmpty(s.Workbench)) 
            query = query.Where(t => 
                t.PlanAuthorizingOfficialId == s.Workbench || 
                t.PlanInformationSystemSecurityOfficerId == s.Workbench || 
                t.SystemOwnerId == s.Workbench || 
                t.SystemSecurityManagerId == s.Workbench);
            
        return query;
    }
    
    public static IQueryable<atlas.Models.SupplyChain> SupplyChainBaseQuery(this IQueryable<atlas.Models.SupplyChain> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Upcoming":
                // Supply chain presets require the Active status and test EndDate.
                query = query.Where(t => t.Status == ActiveStatus && t.EndDate >= DateTime.Today && t.EndDate <= DateTime.Today.AddDays(30));
                break;
            case "Expired":
                query = query.Where(t => t.Status == ActiveStatus && t.EndDate < DateTime.Today);
                break;
        }
        
        query = BaseQueryWithParent(query, s);
        return query;
    }

    public static IQueryable<atlas.Models.tasks> TaskBaseQuery(this IQueryable<atlas.Models.tasks> query, SearchModel s)
    {
        switch (s.Base)
        {
            case "Overdue":
                // Overdue compares against the current UTC time, while Upcoming counts from
                // today's midnight.
                query = query.Where(t => t.status != "Closed" && t.status != "Cancelled" && t.dueDate < DateTime.UtcNow);
                break;
            case "Upcoming":
                query = query.Where(t => t.status != "Closed" && t.status != "Cancelled" && t.dueDate >= DateTime.Today && t.dueDate <= DateTime.Today.AddDays(30));
                break;
            case "Late":
                // Late and On Time here compare full timestamps of due and closing times, not
                // calendar days.
                query = query.Where(t => t.status == "Closed" && t.dueDate < t.dateClosed );
                break;
            case "On Time":
                query = query.Where(t => t.status == "Closed" && t.dueDate >= t.dateClosed );
                break;
        }
        
        // Parent filtering is done here on ParentId and ParentModule after the shared base
        // filters.
        query = BaseQuery(query, s);
        if (s.ParentID != 0) query = query.Where(t => t.ParentId == s.ParentID);
        if (!string.IsNullOrEmpty(s.Module)) query = query.Where(t => t.ParentModule == s.Module);
        return query;
    }
    
    public static IQueryable<atlas.Models.threats> ThreatBaseQuery(this IQueryable<atlas.Models.threats> query, SearchModel s)
    {
        // Open means any status other than Mitigated or Eliminated.
        if (s.Base == "Open")
            query = query.Where(t => t.Status != "Mitigated" && t.Status != "Eliminated");
        query = BaseQueryWithParent(query, s);
        return query;
    }

    public static IQueryable<atlas.Models.ClassificationTypes> ClassificationTypesBaseQuery(this IQueryable<atlas.Models.ClassificationTypes> query, SearchModel s)
    {
        if (!string.IsNullOrEmpty(s.SimpleSearch))
        {
            // A "Family=" prefix switches to a family search. Replace removes every occurrence of
            // that text, not only the leading one.
            if (s.SimpleSearch.StartsWith("Family="))
            {
                var familySearch = s.SimpleSearch.Replace("Family=", "");
            
                // "Family=N/A" finds types whose Family is null or empty, while "Family=Access"
                // finds types whose Family contains "Access".
                query = familySearch == "N/A" ? query.Where(x => string.IsNullOrEmpty(x.Family)) : query.Where(x => x.Family.Contains(familySearch));
            }
            else
            {
                // Any other text must be a prefix of either the Title or the Identifier.
                query = query.Where(x => x.Title.StartsWith(s.SimpleSearch) || x.Identifier.StartsWith(s.SimpleSearch));
            }
        }

        return query;
    }
    
    public static IQueryable<WayfinderTemplate> WayfinderTemplateModelBaseQuery(this IQueryable<WayfinderTemplate> query, SearchModel s)
    {
        if (!string.IsNullOrEmpty(s.SimpleSearch))
        {
            var parse = int.TryParse(s.SimpleSearch, out var numericSearch);
            // A parsed int matches only that Id. In the text branch, && binds tighter than ||, so
            // each null check guards only the Contains beside it.
            if (parse)
                query = query.Where(t => t.Id == numericSearch);
            else
                query = query.Where(t => t.DisplayTitle != null && EF.Functions.Contains(t.DisplayTitle, $"\"{s.SimpleSearch}\"") ||
                                         t.Description != null && EF.Functions.Contains(t.Description, $"\"{s.SimpleSearch}\"") ||
                                         t.Owner!.LastName.StartsWith(s.SimpleSearch) == true ||
                                         t.Owner.FirstName.StartsWith(s.SimpleSearch) == true ||
                                         t.CreatedBy.LastName.StartsWith(s.SimpleSearch) ||
                                         t.CreatedBy.FirstName.StartsWith(s.SimpleSearch)
                );
        }
        
        return query;
    }
}
