using System.Linq;
using atlas.Models;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// The highest permission the user holds on one record of a module through the active groups
        /// of the tenant they belong to; an administrator holds read and update on every record.
        /// </summary>
        public static RbacDetail GetRbacDetail(this atlasUser user, int intModuleId, int intTenantId, bool isAdmin,
            int intParentId, ATLASDbContext context)
        {
            if (isAdmin)
            {
                return new RbacDetail { PermissionsType = RbacPermissions.ReadUpdate };
            }

            var permissionTypes = context.Rbac
                .Join(context.Groups, rbac => rbac.GroupsId, groups => groups.Id, (rbac, groups) => new { rbac, groups })
                .Join(context.UserGroups, joined => joined.groups.Id, userGroups => userGroups.GroupsId,
                    (joined, userGroups) => new { joined.rbac, joined.groups, userGroups })
                .Where(joined => joined.rbac.ModuleId == intModuleId &&
                                 joined.rbac.ParentId == intParentId &&
                                 joined.groups.Activated == true &&
                                 joined.groups.TenantsId == intTenantId &&
                                 joined.rbac.TenantsId == intTenantId &&
                                 joined.userGroups.UserId == user.Id)
                .Select(joined => joined.rbac.PermissionsType)
                .ToList();

            return new RbacDetail { PermissionsType = permissionTypes.Count == 0 ? 0 : permissionTypes.Max() };
        }
    }
}
