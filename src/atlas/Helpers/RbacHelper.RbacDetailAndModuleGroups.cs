/*
 * Works out role-based access for a module and parent pair from Rbac entries joined to their
 * groups and to users' group memberships. GetRbacDetailsForUser looks up the caller's tenant and
 * user id through the user service, then reduces the matching entries to one permission level.
 * GetRbacGroupsForModuleId instead takes the tenant and user id from its caller and returns every
 * matching entry together with its group and that group's memberships. Both methods only read the
 * Rbac, Groups and UserGroups tables of the given context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Data;

namespace atlas.Helpers
{
public static partial class RbacHelper
{
    /// <summary>
    /// Returns the highest PermissionsType the user holds for the module and parent through any
    /// group they belong to. Permission levels are compared as plain integers, so a larger number
    /// wins.
    /// </summary>
    public static async Task<RbacDetail> GetRbacDetailsForUser(int intModuleId, int intParentId, IUserService userSvc, string strUser, ATLASDbContext context)
    {
        int? tenantId = await userSvc.GetUserTenantByUserName(strUser);
        atlasUser sessionUser = await userSvc.GetUserByUserName(strUser);
        string strSessionUserId = sessionUser.Id;


        //the following sql returns a list of different permissiontypes for the user and their groups of amode & parent
           var joinedOne = context.Rbac
    .Join(
        context.Groups,
        rbac => rbac.GroupsId,
        groups => groups.Id,
        (rbac, groups) => new { rbac, groups }
    );

// This yields one row per entry per member of its group, so one entry can repeat many times; the
// repeats do not change the maximum taken below.
var joinedTwo = joinedOne.Join(
        context.UserGroups,
        joined => joined.groups.Id,
        userGroups => userGroups.GroupsId,
        (joined, userGroups) => new {
            joined.rbac,
            joined.groups,
            userGroups
        }
    );

// A membership only counts if the group is activated and both the group and the entry itself
// belong to the caller's tenant. A null tenantId matches no row, because SQL comparisons with null
// are never true.
var rbacs = await joinedTwo.Where(joined =>
        joined.rbac.ModuleId == intModuleId &&
        joined.rbac.ParentId == intParentId &&
        joined.groups.Activated == true &&
        joined.groups.TenantsId == tenantId && joined.rbac.TenantsId == tenantId &&
        joined.userGroups.UserId == strSessionUserId
    )
    .Select(joined => joined.rbac).ToListAsync();


           // Starting at 0 means a user with no matching entries, or with only types of 0 or
           // below, gets 0. For example, types 1, 3 and 2 give 3.
           int highestValue = 0;
        foreach (var item in rbacs)
        {
            if(item.PermissionsType > highestValue)
            {
                highestValue = item.PermissionsType;
            }
        }
        // Only the permission level is filled in; which group or entry granted it is not kept.
        RbacDetail p = new RbacDetail()
        {
            PermissionsType = highestValue
        };
        return p;

    }

    /// <summary>
    /// Lists the Rbac entries for a module and parent whose groups are activated and belong to
    /// intTenantId. When isAdmin is true every such group is included; otherwise only groups that
    /// strSessionUserId is a member of. The tenant check here is made on the group, not on the
    /// entry's own TenantsId.
    /// </summary>
    public static async Task<List<RbacGroups>> GetRbacGroupsForModuleId(int intModuleId, int intParentId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
    {
        // The GroupJoin followed by SelectMany with DefaultIfEmpty is a left outer join: an entry
        // whose group has three memberships in the tenant gives three results, one per membership,
        // and a group with none gives a single result with UserGroups set to null. The casts on
        // Activated, TenantsId, DateCreated and DateUpdated assume these group columns hold
        // values. AsNoTracking keeps the returned rows out of the context's change tracking.
        var contractList = await context.Rbac
                        .Where(rbac => rbac.ModuleId == intModuleId && rbac.ParentId == intParentId)
                        .Join(
                            context.Groups,
                            rbac => rbac.GroupsId,
                            groups => groups.Id,
                            (rbac, groups) => new { rbac, groups }
                        )
                        .Where(joined => joined.groups.Activated == true)
                        .Where(joined => joined.groups.TenantsId == intTenantId)
                        .Where(joined => isAdmin ? true : context.UserGroups.Any(userGroups => userGroups.UserId == strSessionUserId && userGroups.GroupsId == joined.groups.Id))

                        .GroupJoin(
                            context.UserGroups.Include(ug => ug.Groups),
                            joined => joined.rbac.GroupsId,
                            userGroups => userGroups.GroupsId,
                            (joined, userGroups) => new {
                                joined.rbac,
                                joined.groups,
                                userGroups = userGroups.Where(ug => ug.Groups.TenantsId == intTenantId)
                            }
                        )
                        .SelectMany(
                            joined => joined.userGroups.DefaultIfEmpty(),
                            (joined, userGroup) => new {
                                joined.rbac,
                                joined.groups,
                                userGroup
                            }
                        )
                        .Select(grouped => new RbacGroups
                        {
                            PermissionsType = grouped.rbac.PermissionsType,
                            ContractsId = grouped.rbac.ContractsId,
                            GroupsId = grouped.rbac.GroupsId,
                            ModuleId = grouped.rbac.ModuleId,
                            ClientId = grouped.rbac.ClientId,
                            ParentId = grouped.rbac.ParentId,
                            TenantsId = grouped.rbac.TenantsId,
                            Groups = new RbacGroups2
                            {
                                Id = grouped.groups.Id,
                                GroupName = grouped.groups.GroupName,
                                Activated = (bool)grouped.groups.Activated,
                                Description = grouped.groups.Description ?? string.Empty,
                                TenantsId = (int)grouped.groups.TenantsId,
                                DateCreated = (DateTime)grouped.groups.DateCreated,
                                DateUpdated = (DateTime)grouped.groups.DateUpdated
                            },
                            UserGroups = grouped.userGroup != null ? new RbacGroups3
                            {
                                Id = grouped.userGroup.Id,
                                UserId = grouped.userGroup.UserId,
                                GroupsId = grouped.userGroup.GroupsId,
                                DateCreated = grouped.userGroup.DateCreated,
                                DateUpdated = grouped.userGroup.DateUpdated,
                                Groups = new RbacGroups4
                                {
                                    Id = grouped.userGroup.Groups.Id,
                                    GroupName = grouped.userGroup.Groups.GroupName,
                                    Activated = (bool)grouped.userGroup.Groups.Activated,
                                    Description = grouped.userGroup.Groups.Description ?? string.Empty,
                                    TenantsId = (int)grouped.userGroup.Groups.TenantsId,
                                    DateCreated = (DateTime)grouped.userGroup.Groups.DateCreated,
                                    DateUpdated = (DateTime)grouped.userGroup.Groups.DateUpdated
                                }
                            } : null
                        })
                        .AsNoTracking()
                        .ToListAsync();
        // The list is empty when nothing matches; callers that want one row per entry must group
        // by entry themselves.
        return contractList;
    }

}
}
