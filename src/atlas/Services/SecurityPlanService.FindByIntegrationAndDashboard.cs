/*
 * Reads security plans for the current user: each method starts from the query that
 * _rbacService.FindByUser returns for that user name and then keeps only rows whose TenantsId
 * matches the tenant that _userSvc resolves for the same name. Four lookups match one integration
 * field exactly against the given string and return every match as a read-only list, with the
 * audit users, the three role holders, Facility and Org loaded. Get returns one plan by id.
 * Dashboard groups the tenant's plans by a caller-supplied property path, but only after
 * IsMemberPath has accepted that path, and returns up to ten name and count rows.
 */
using atlas.Models;
using Atlas.ServiceContracts;

using Microsoft.EntityFrameworkCore;
using System.Linq.Dynamic.Core;
using System.Reflection;
namespace atlas.Services
{
    
    /**
    * <summary>Represents the SecurityPlanService class.</summary>
    */
    public sealed partial class SecurityPlanService
    {
        /**
        * <summary>Represents the FindByWiz method.</summary>
        * <param name="strName">A string value.</param>
        * <param name="cancellationToken">A CancellationToken value.</param>
        * <returns>A Task containing an IEnumerable value.</returns>
        */
        public async Task<IEnumerable<security_plans>> FindByWiz(string strName, CancellationToken cancellationToken = default)
        {
            // The rbac query and the tenant lookup both use the HTTP user name only; unlike Get,
            // these lookups have no request-context fallback when there is no HttpContext.
            var db = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // A plan must pass both the rbac scope and the tenant filter. The result is an empty
            // list when nothing matches. AsNoTracking means the returned entities are detached, so
            // edits to them are not saved through this context unless they are attached first.
            return await db.AsNoTracking().Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.SystemSecurityManager)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.WizProjectId == strName)
            .Where(x => x.TenantsId == tenantId)
            .ToListAsync(cancellationToken);
        }

        /**
        * <summary>Represents the FindByServiceNow method.</summary>
        * <param name="strName">A string value.</param>
        * <param name="cancellationToken">A CancellationToken value.</param>
        * <returns>A Task containing an IEnumerable value.</returns>
        */
        public async Task<IEnumerable<security_plans>> FindByServiceNow(string strName, CancellationToken cancellationToken = default)
        {
            // Same flow as FindByWiz, but it matches ServiceNowAssignmentGroup.
            var db = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            return await db.AsNoTracking().Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.SystemSecurityManager)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.ServiceNowAssignmentGroup == strName)
            .Where(x => x.TenantsId == tenantId)
            .ToListAsync(cancellationToken);
        }

        /**
        * <summary>Represents the FindByTenable method.</summary>
        * <param name="strName">A string value.</param>
        * <param name="cancellationToken">A CancellationToken value.</param>
        * <returns>A Task containing an IEnumerable value.</returns>
        */
        public async Task<IEnumerable<security_plans>> FindByTenable(string strName, CancellationToken cancellationToken = default)
        {
            // Same flow as FindByWiz, but it matches TenableGroup.
            var db = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            return await db.AsNoTracking().Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.SystemSecurityManager)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.TenableGroup == strName)
            .Where(x => x.TenantsId == tenantId)
            .ToListAsync(cancellationToken);
        }

        /**
        * <summary>Represents the FindByJira method.</summary>
        * <param name="strName">A string value.</param>
        * <param name="cancellationToken">A CancellationToken value.</param>
        * <returns>A Task containing an IEnumerable value.</returns>
        */
        public async Task<IEnumerable<security_plans>> FindByJira(string strName, CancellationToken cancellationToken = default)
        {
            // Same flow as FindByWiz, but it matches JiraProject.
            var db = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            return await db.AsNoTracking().Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.SystemSecurityManager)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.JiraProject == strName)
            .Where(x => x.TenantsId == tenantId)
            .ToListAsync(cancellationToken);
        }

        /**
        * <summary>Represents the Get method.</summary>
        * <param name="intId">An int value.</param>
        * <param name="cancellationToken">A CancellationToken value.</param>
        * <returns>A Task containing an security_plans value.</returns>
        */
        public async Task<security_plans> Get(int intId, CancellationToken cancellationToken = default)
        {
            // When there is no HTTP user, the user name comes from the request context instead, so
            // Get can also run outside a web request.
            var userName = _httpContextAccessor.HttpContext?.User.Identity.Name ?? _requestContextAccessor?.RequestContext?.UserName;
            var db = _rbacService.FindByUser<security_plans>(userName, cancellationToken);
            var tenantId = await _userSvc.GetUserTenantByUserName(userName, cancellationToken);

            // FirstOrDefaultAsync returns null in three cases: the id does not exist, the plan
            // belongs to another tenant, or the rbac scope hides it. Callers cannot tell these
            // cases apart.
            return await db.AsNoTracking().Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.SystemSecurityManager)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.Id == intId)
            .Where(x => x.TenantsId == tenantId)
            .FirstOrDefaultAsync(cancellationToken);
        }

        /**
        * <summary>Represents the Dashboard method.</summary>
        * <param name="strGroupBy">A string value.</param>
        * <param name="cancellationToken">A CancellationToken value.</param>
        * <returns>A Task containing an object value.</returns>
        */
        public async Task<object> Dashboard(string strGroupBy, CancellationToken cancellationToken = default)
        {
            var db = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
            var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            var dbQuery = db.AsNoTracking().Include(x => x.CreatedBy)
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.SystemSecurityManager)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Where(x => x.TenantsId == tenantId);

            // strGroupBy is passed as text into Dynamic LINQ, so it is checked first. Only a
            // dotted chain of real, non-secret public properties is allowed, never an arbitrary
            // expression.
            if (!IsMemberPath(typeof(security_plans), strGroupBy))
            {
                throw new ArgumentException("The group by value must name a property of the security plan.", nameof(strGroupBy));
            }

            // Each row is an anonymous object with Name (the group key) and Count. For example,
            // plans whose key values are A, A and B give {A, 2} and {B, 1}. Rows are sorted by
            // Name ascending before Take(10), so the result holds the ten lowest keys, not the ten
            // largest counts.
            return await dbQuery
                .GroupBy(strGroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10).ToDynamicListAsync(cancellationToken);
        }

        /// <summary>
        /// Walks a dotted path one segment at a time, starting from type. Each segment is matched
        /// case-insensitively against the current type's public instance properties, and the
        /// matched property's type becomes the type for the next segment. For example, in "a.b",
        /// "a" is looked up on security_plans and "b" is looked up on a's property type.
        /// </summary>
        private static bool IsMemberPath(Type type, string path)
        {
            // A null, empty or blank path is rejected, so an empty GroupBy never reaches Dynamic
            // LINQ.
            if (string.IsNullOrWhiteSpace(path))
            {
                return false;
            }

            foreach (var segment in path.Split('.'))
            {
                // Spaces around a segment are ignored. An empty segment, as in "X..Y", trims to ""
                // and matches no property.
                var name = segment.Trim();
                var property = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                // A property flagged by QueryHelper.IsSecret is refused at any depth of the path,
                // so its values cannot appear as group names.
                if (property == null || atlas.Helpers.QueryHelper.IsSecret(property))
                {
                    return false;
                }
                type = property.PropertyType;
            }

            // Reached only when every segment resolved to an allowed property.
            return true;
        }
    }
}
