using atlas.Models;
using AutoMapper;
using Microsoft.EntityFrameworkCore;

namespace atlas.Helpers
{
    /// <summary>
    /// Contains helper methods for calculating rbac
    /// </summary>
    public static partial class RbacHelper
    {
        /// <summary>
        ///  calculates the modules a user has access to based on their rbac groups and parent id
        /// </summary>
        /// <param name="intParentId">The parent id for which to fetch rbac groups</param>
        /// <param name="intRbacId">The RBAC id of the user</param>
        /// <param name="intTenantId">The tenant id to which the user belongs</param>
        /// <param name="isAdmin">Whether the user is an admin or not</param>
        /// <param name="strSessionUserId">The session user id from which the HTTP context was called</param>
        /// <param name="context">The database context</param>
        public static async Task<List<RbacGroups>> FetchRbacGroupsAsync(int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            // A parent id of zero or below is treated as 0, and 0 can never pass the check at line
            // 46, so such calls always return an empty list.
            intParentId = intParentId <= 0 ? 0 : intParentId;

            rbac? userRbac = await context.rbac.FirstOrDefaultAsync(rs => rs.Id == intRbacId);

            if (userRbac is null)
                return [];

            // The stored bytes are read as JSON holding a rbacGroupsIdentifiers array; when there
            // are none, an object with an empty array stands in so the next line finds the same
            // member.
            object objRbacGroupsIdentifiers = userRbac is not null && userRbac.bytGroups is not null && userRbac.bytGroups.Length > 0 ? Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(System.Text.Encoding.Default.GetString(userRbac.bytGroups)) : new { rbacGroupsIdentifiers = new Newtonsoft.Json.Linq.JArray() };

            int[] intRbacGroupsIdentifiers = ((dynamic)objRbacGroupsIdentifiers).rbacGroupsIdentifiers.ToObject<int[]>();

            // Administrators take every group of their tenant and ignore their own identifiers;
            // other users get only the groups listed on their record, whatever tenant those belong
            // to.
            List<rbacGroups>? rbacGroupsList = isAdmin is false ? await context.rbacGroups.Where(rs => intRbacGroupsIdentifiers.Contains(rs.Id)).ToListAsync() : await context.rbacGroups.Where(rs => rs.intTenantId == intTenantId).ToListAsync();

            List<int>? lstParentRbacGroupIds = rbacGroupsList is not null && rbacGroupsList.Count > 0 ? rbacGroupsList.Select(rs => rs.intParentId).ToList() : [];

            // Yields the requested parent id only when at least one loaded group sits under it,
            // otherwise 0, which ends in an empty result.
            object? foundItem = lstParentRbacGroupIds is not null && lstParentRbacGroupIds.Any() && lstParentRbacGroupIds.Contains(intParentId) ? intParentId : 0;

            int intResult = foundItem is not null ? Convert.ToInt32(foundItem) : 0;

            if (intResult > 0)
            {
                List<RbacGroups> lstRbacGroups = [];

                List<rbacGroups> lstRbacGroupsForResult = rbacGroupsList is not null && rbacGroupsList.Any() ? rbacGroupsList.Where(rs => rs.intParentId == intResult).ToList() : [];

                // A new mapper configuration is built on every call.
                MapperConfiguration config = new(cfg => { cfg.CreateMap<rbacGroups, RbacGroups>(); });
                IMapper mapper = new Mapper(config);

                IEnumerable<RbacGroups> rbacGroupsModels = mapper.Map<List<rbacGroups>, List<RbacGroups>>(lstRbacGroupsForResult);

                lstRbacGroups.AddRange(rbacGroupsModels);
                return lstRbacGroups;
            }
            return [];
        }
    }
}
