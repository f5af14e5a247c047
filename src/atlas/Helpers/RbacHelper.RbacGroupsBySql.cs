/*
 * Lists the RBAC groups a session user may see within a tenant, as RbacGroups rows read through
 * raw SQL on the EF Core context. FnGetRbacGroups first calls ValidateUserGroup to check for an
 * rbac row linking the user, tenant and group. For an administrator with no such row, it inserts
 * and saves one before querying. It then picks an administrator or non-administrator query and
 * runs it with the user id bound as @AuthId.
 */
using atlas.Models;
using HotChocolate;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.AspNetCore.Authentication;
using Atlas.Models;
using Microsoft.AspNetCore.Http;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
		/// <summary>
		/// Permission types 1 and 2 build the same SQL text. Any other value returns an empty list,
		/// though the rbac insert above may already have been saved.
		/// </summary>
		public static async Task<List<RbacGroups>> FnGetRbacGroups(string strSessionUserId, bool isAdmin,int intTenantId, int intParentId,int intGroupId,int intModuleId,ATLASDbContext context,int intPermissionType)
		{
			
            // A result of 0 means no matching row; otherwise it is that row's intAuthId, not a
            // count.
            int intPermissionExist = await ValidateUserGroup(strSessionUserId, intTenantId, context, intGroupId);
			if (intPermissionExist == 0 && isAdmin)
			{
				// Convert.ToInt32 throws FormatException if the session user id is not numeric, so
				// a non-numeric id fails here for administrators only.
				await context.rbac.AddAsync(new rbac()
				{
					blnActive = true,
					intTenantId = intTenantId,
					intGroupId = intGroupId,
					intAuthId = Convert.ToInt32(strSessionUserId),
					intCreatedBy = Convert.ToInt32(strSessionUserId),
					dtmCreatedOn = DateTime.Now,
					intUpdatedBy = Convert.ToInt32(strSessionUserId),
					dtmUpdatedOn = DateTime.Now
				});
				await context.SaveChangesAsync();
			}

            if (intPermissionType == 1)
            {
                string strQry = null;

                // Administrators get every group of the tenant, with no rbac or active-flag
                // filter.
                if (isAdmin)
                {
                    // Administrator logic
                    strQry = $@"
                SELECT ug.intGroupId, ug.vchGroupName, 0 intMapId, 0 blnChecked
                FROM atlas.groups ug
                WHERE ug.intTenantId = {intTenantId} ";

                    // A parent id of 0 means no parent filter; for example, parent 5 adds "AND
                    // ug.intParentId = 5".
                    if (intParentId != 0)
                    {
                        strQry += $" AND ug.intParentId = {intParentId}";
                    }

                    // The join condition does not reference ur, so each tenant-0 group repeats
                    // once per module row with intGroupId 0 outside the excluded ids.
                    strQry += @"
                UNION ALL
                SELECT ur.intGroupId, ur.vchGroupName, 0 intMapId, 0 blnChecked
                FROM atlas.groups ur
                INNER JOIN atlas.modules rm ON rm.intGroupId = 0
                WHERE ur.intTenantId = 0 AND rm.intModuleId NOT IN (1, 3, 31, 68)
                ";
                }
                else
                {
                    // Appending to the null strQry yields just this text. A group repeats once per
                    // matching module and rbac row pair. The parent filter applies to the rbac
                    // row's intParentId, not the group's.
                    strQry += @"SELECT UG.intGroupId, UG.vchGroupName, '' intMapId, CAST(0 AS BIT) blnChecked  
									 FROM atlas.groups UG
									 JOIN atlas.Modules M ON M.intGroupId = UG.intGroupId
									 JOIN atlas.rbac R ON R.intGroupId = UG.intGroupId
									 WHERE UG.intTenantId = "+ intTenantId +" and R.blnActive = 1 and UG.blnActive = 1 and R.intAuthId = @AuthId AND M.intModuleId NOT IN (1, 3, 31, 68) AND UG.intParentId != 1" +
                                     (intParentId != 0 ? $" AND R.intParentId = {intParentId}" : "");
                }

                // The selected column names must match RbacGroups properties for FromSqlRaw to map
                // them. @AuthId is bound even for the administrator query, which does not use it.
                var result = await context.Set<RbacGroups>().FromSqlRaw(strQry, new SqlParameter("@AuthId", strSessionUserId)).ToListAsync();
                return result; 

            } else if (intPermissionType == 2)
            {
                string strQry = null;

                if (isAdmin)
                {
                    // Administrator logic
                    strQry = $@"
                SELECT ug.intGroupId, ug.vchGroupName, 0 intMapId, 0 blnChecked
                FROM atlas.groups ug
                WHERE ug.intTenantId = {intTenantId} ";
                    if (intParentId != 0){
                        strQry += $" AND ug.intParentId = {intParentId}";
                    }

                    strQry += @"
                UNION ALL
                SELECT ur.intGroupId, ur.vchGroupName, 0 intMapId, 0 blnChecked
                FROM atlas.groups ur
                INNER JOIN atlas.modules rm ON rm.intGroupId = 0
                WHERE ur.intTenantId = 0 AND rm.intModuleId NOT IN (1, 3, 31, 68)
                ";
                }
                else
                {
                    strQry = @"SELECT UG.intGroupId, UG.vchGroupName, '' intMapId, CAST(0 AS BIT) blnChecked  
									 FROM atlas.groups UG
									 JOIN atlas.Modules M ON M.intGroupId = UG.intGroupId
									 JOIN atlas.rbac R ON R.intGroupId = UG.intGroupId
									 WHERE UG.intTenantId = " + intTenantId + " and R.blnActive = 1 and UG.blnActive = 1 and R.intAuthId = @AuthId AND M.intModuleId NOT IN (1, 3, 31, 68) AND UG.intParentId != 1" +
                                     (intParentId != 0 ? $" AND R.intParentId = {intParentId}" : "");
                }

                var result = await context.Set<RbacGroups>().FromSqlRaw(strQry, new SqlParameter("@AuthId", strSessionUserId)).ToListAsync();
                return result; 
            }
            return new List<RbacGroups>(); 
        }



        private static async Task<int> ValidateUserGroup(string intUserId, int intTenantId, ATLASDbContext context,int intGroupId)
        {
			string vchQuery = $@"SELECT * FROM atlas.rbac where intAuthId = @AuthId and intTenantId={intTenantId} and intGroupId = {intGroupId}";
			var obj = await context.rbac.FromSqlRaw(vchQuery, new SqlParameter("@AuthId", intUserId)).ToListAsync();
			// Only the first matching row is read; duplicates for the same user, tenant and group
			// do not change the result.
			return obj.Count > 0 ? obj[0].intAuthId : 0;
		}
    }
}
