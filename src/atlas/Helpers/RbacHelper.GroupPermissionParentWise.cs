/*
 * Builds the list of RBAC group permissions a session user holds in one module. Admins get a
 * single all-zero entry with ViewEdit and nothing is queried. Without a group id, it returns the
 * user's stored rbac rows under the given parent. With a group id, it first adds ViewEdit entries
 * for that group and, when a patientGroups row exists, every group id from the SQL function's
 * parent chain, then appends the user's stored rows for the module and for module 19.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

using atlas.Models;
using System;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// strSessionUserId is turned into a number with Convert.ToInt32 inside each query, so it
        /// must hold a numeric string.
        /// </summary>
        public static async Task<List<RbacGroups>> GetGroupPermissionParentWise(
            string strSessionUserId,
            bool isAdmin,
            int intTenantId,
            int intParentId,
            int intGroupId,
            int intModuleId,
            ATLASDbContext context
            )
        {
            List<RbacGroups> rbacGroups = new List<RbacGroups>();

            // The admin entry uses zero for parent, group and module; no database work happens on
            // this path.
            if (isAdmin)
            {
                rbacGroups.Add(new RbacGroups
                {
                    parentId = 0,
                    groupId = 0,
                    moduleId = 0,
                    permissionTypeId = (int)Constants.PermissionType.ViewEdit,
                });
                return rbacGroups;
            }

            //records fetching upto the level-1 if groupid is 0
            //records fetching from the GroupId. Check the 1.NoRecordFound(i.e New Group: Now fetch it's parent and proceed)
            //                                   2.Record Found(Fetch it's Parent and then fetch it's Parent Permission and then ORDERBY Descending)

            if (intGroupId == 0)
            {
                //fetch parent groups
                rbacGroups = await context.rbac.Where(x => x.tenantId == intTenantId && x.parentId == intParentId && x.userId == Convert.ToInt32(strSessionUserId) && x.moduleId == intModuleId)
                .Select(g => new RbacGroups
                {
                    parentId = g.parentId,
                    groupId = g.groupId,
                    moduleId = g.moduleId,
                    permissionTypeId = g.permissionTypeId,
                })
                .OrderByDescending(p => p.groupId)
                .ToListAsync();

                // Only stored rows are returned here, ordered by group id from highest to lowest,
                // with no added ViewEdit entries; the list is empty when the user has no matching
                // rows.
                return rbacGroups;
            }
            else
            {
                //fetch for group children
                var patientGroups = await context.patientGroups.Where(x => x.groupId == intGroupId).FirstOrDefaultAsync();

                //new prospect patient case
                if (patientGroups == null)
                {
                    //Makes  IsGroupWise()==false
                    //allows tenant and admin addition
                    rbacGroups.Add(new RbacGroups
                    {
                        parentId = intParentId,
                        groupId = 0,
                        moduleId = intModuleId,
                        permissionTypeId = Convert.ToInt32(Constants.PermissionType.ViewEdit),
                    });
                }
                else
                {
                    // EF Core passes the {0} and {1} placeholders as parameters, here the patient
                    // id of the first matching patientGroups row and the requested group id; only
                    // the first returned string is used.
                    var patientGroupNamedParents = await context.Database.SqlQueryRaw<string>(" select * from fnChildToParenttGroupStringResult  ({0},{1})",
                    patientGroups.patientid, intGroupId).ToListAsync();

                    // The string is split on commas into group ids; for example "3,7" with group
                    // 12 appended below gives 3, 7 and 12, and each piece must parse with
                    // Convert.ToInt32.
                    var patienGroupParents = patientGroupNamedParents[0].Split(',');

                    //add child group as well
                    patienGroupParents = patienGroupParents.Append(intGroupId.ToString()).ToArray();

                    //Makes  IsGroupWise()==false
                    //allows tenant and admin addition
                    foreach (var iNode in patienGroupParents)
                    {
                        rbacGroups.Add(new RbacGroups
                        {
                            parentId = intParentId,
                            groupId = Convert.ToInt32(iNode),
                            moduleId = intModuleId,
                            permissionTypeId = Convert.ToInt32(Constants.PermissionType.ViewEdit),
                        });
                    }
                }

                // Stored rows with parentId 0 take the caller's intParentId, so they carry the
                // same parent as the entries added above.
                var rbacResult = await context.rbac.Where(x => x.userId == Convert.ToInt32(strSessionUserId) && x.moduleId == intModuleId)
                .Select(g => new RbacGroups
                {
                    parentId = g.parentId == 0 ? intParentId : g.parentId, //if the record is not found for the child permission then access could be granted... hence made it as exact as patient manager
                    groupId = g.groupId,
                    moduleId = g.moduleId,
                    permissionTypeId = g.permissionTypeId,
                })
                .OrderByDescending(p => p.groupId)
                .ToListAsync();

                // This query ignores intModuleId and always reads the user's rows for module 19,
                // keeping their stored parentId.
                var rbacEmailMacroResult = await context.rbac.Where(x => x.userId == Convert.ToInt32(strSessionUserId) && x.moduleId == 19)
                .Select(g => new RbacGroups
                {
                    parentId = g.parentId,
                    groupId = g.groupId,
                    moduleId = g.moduleId,
                    permissionTypeId = g.permissionTypeId,
                })
                .OrderByDescending(p => p.groupId)
                .ToListAsync();

                // The result order is the added ViewEdit entries, then module rows, then module 19
                // rows; each query is sorted by group id from highest to lowest, but the combined
                // list is not sorted again.
                rbacGroups.AddRange(rbacResult);
                rbacGroups.AddRange(rbacEmailMacroResult);

                return rbacGroups;
            }

        }
    }
}
