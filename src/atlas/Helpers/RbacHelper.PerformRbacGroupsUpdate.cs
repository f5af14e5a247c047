/*
 * Writes a new version of one group's role-based permissions for a tenant and returns the
 * refreshed permission tree. The method reads the group's highest rbac version and marks every
 * existing rbac row for that tenant and group inactive. It then adds a new active root row with
 * the next version number and saves both changes together. When that save succeeds, it copies the
 * latest active sub-permission row of each module into the new version, linked to the new root
 * row's key, and applies the submitted flags only to the module matching the permission type. It
 * then rebuilds the children tree through BuildChildrenTree on a fresh context.
 */
using atlas.Controllers;
using atlas.Models;
using Atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using YamlDotNet.Serialization;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Boolean flags are stored as 1 or 0, and on the root row a null or false flag gives 0.
        /// FirstOrDefaultAsync yields 0 when the group has no rbac rows yet, so the first version
        /// written is 1. intPermissionType defaults to 0, and only a sub-permission row whose
        /// ModuleId equals it takes the submitted flags.
        /// </summary>
        private static async Task<List<RbacGroups>> PerformRbacGroupsUpdate(string strSessionUserId, bool isAdmin, int intTenantId, int intParentId, int intGroupId, int intModuleId, ATLASDbContext context, RbacGroups rbacGroup, int intPermissionType = 0)
        {
            // Get latest root version number.
            int intVersionNumber = await (from versions in context.rbac
                                          where versions.TenantId == intTenantId
                                              && versions.GroupId == intGroupId
                                          orderby versions.VersionNumber descending
                                          select versions.VersionNumber).FirstOrDefaultAsync();

            // Update with new version number.
            intVersionNumber++;

            // Set older version's records to offline.
            await context.rbac
                         .Where(x => x.TenantId == intTenantId
                                  && x.GroupId == intGroupId)
                         .ForEachAsync(x =>
                         {
                             // These edits change tracked entities in memory only and reach the
                             // database in the SaveChangesAsync below, together with the new root
                             // row. Rows of every version are included, so after the save the new
                             // root is the only active rbac row for this tenant and group.
                             x.RecordStatus = 0;
                             x.ModifiedBy = strSessionUserId;
                             x.ModifiedOn = DateTime.Now;
                             x.ModifiedByIp = ProcessClientIP.GetLocalIPv4();
                         });

            // Create a new root record
            var entity = await context.rbac.AddAsync(new Models.rbac
            {
                TenantId = intTenantId,
                ModuleId = intModuleId,
                TableId = intParentId,
                GroupId = intGroupId,
                VersionNumber = intVersionNumber,
                PermissionMaintenance = rbacGroup.canMaintenance == true ? 1 : 0,
                PermissionCreate = rbacGroup.canCreate == true ? 1 : 0,
                PermissionRead = rbacGroup.canRead == true ? 1 : 0,
                PermissionUpdate = rbacGroup.canUpdate == true ? 1 : 0,
                PermissionDelete = rbacGroup.canDelete == true ? 1 : 0,
                PermissionActivate = rbacGroup.canActivate == true ? 1 : 0,
                PermissionDeactivate = rbacGroup.canDeactivate == true ? 1 : 0,
                PermissionDisapprove = rbacGroup.canDisapprove == true ? 1 : 0,
                PermissionApprove = rbacGroup.canApprove == true ? 1 : 0,
                PermissionSubmit = rbacGroup.canSubmit == true ? 1 : 0,
                PermissionVerify = rbacGroup.canVerify == true ? 1 : 0,
                PermissionDownload = rbacGroup.canDownload == true ? 1 : 0,
                PermissionAddDoc = rbacGroup.canAddDoc == true ? 1 : 0,
                PermissionDeleteDoc = rbacGroup.canDeleteDoc == true ? 1 : 0,
                RecordStatus = 1,
                CreatedBy = strSessionUserId,
                CreatedOn = DateTime.Now,
                CreatedByIp = ProcessClientIP.GetLocalIPv4()
            });

            // One save persists both the deactivation and the new root row. A successful insert
            // leaves the entry Unchanged, with its RbacId filled in.
            await context.SaveChangesAsync();

            if (entity.State == Microsoft.EntityFrameworkCore.EntityState.Unchanged)   // Successful Save
            {
                // Tag the related Rbac Id of this entity.
                rbac entityRbac = entity.Entity;
                // This key becomes TransactionId on each copied sub-permission row, which ties the
                // copies to this version's root row.
                int intRbacId = entityRbac.RbacId;    // Get transaction Id

                // Find the original sub-rbac ones
                var latestSubrbacs = await (from subrbac in context.subrbac
                                            where subrbac.TenantId == intTenantId
                                                && subrbac.GroupId == intGroupId
                                                && subrbac.RecordStatus > 0    // Only active records for faster search.
                                            orderby subrbac.VersionNumber descending
                                            select subrbac).ToListAsync();

                // The list is ordered by VersionNumber descending, so DistinctBy keeps the first,
                // highest-version active row per module. For example, with rows for module 5 at
                // versions 3 and 2, only the version 3 row remains.
                latestSubrbacs = latestSubrbacs.DistinctBy(x => x.ModuleId).ToList();

                // Create corresponding permission for sub-rbac for new version
                if (latestSubrbacs.Count() > 0)
                {
                    // Each copy keeps the old row's flags, except on the targeted module, where a flag
                    // that is explicitly false becomes 0. A null flag still gives 1.
                    List<subrbac> lstSubrbacs = new List<subrbac>();

                    // Example: with intPermissionType 7 and rows for modules 3 and 7, module 3's
                    // copy keeps its own flags while module 7's copy takes the submitted flags.
                    // When no ModuleId matches, every copy keeps its old flags, and the created
                    // fields are carried over from the old row.
                    foreach (var item in latestSubrbacs)
                    {
                        // Keep TransactionId ModuleID, CreatedBy, CreatedOn
                        // Modify VersionNumber, ModifiedBy, ModifiedOn
                        lstSubrbacs.Add(new subrbac
                        {
                            TransactionId = intRbacId,
                            TenantId = intTenantId,
                            ModuleId = item.ModuleId,

                            GroupId = intGroupId,
                            VersionNumber = intVersionNumber,
                            PermissionMaintenance = intPermissionType == item.ModuleId ? (rbacGroup.canMaintenance == false ? 0 : 1) : item.PermissionMaintenance,
                            PermissionCreate = intPermissionType == item.ModuleId ? (rbacGroup.canCreate == false ? 0 : 1) : item.PermissionCreate,
                            PermissionRead = intPermissionType == item.ModuleId ? (rbacGroup.canRead == false ? 0 : 1) : item.PermissionRead,
                            PermissionUpdate = intPermissionType == item.ModuleId ? (rbacGroup.canUpdate == false ? 0 : 1) : item.PermissionUpdate,
                            PermissionDelete = intPermissionType == item.ModuleId ? (rbacGroup.canDelete == false ? 0 : 1) : item.PermissionDelete,
                            PermissionActivate = intPermissionType == item.ModuleId ? (rbacGroup.canActivate == false ? 0 : 1) : item.PermissionActivate,
                            PermissionDeactivate = intPermissionType == item.ModuleId ? (rbacGroup.canDeactivate == false ? 0 : 1) : item.PermissionDeactivate,
                            PermissionDisapprove = intPermissionType == item.ModuleId ? (rbacGroup.canDisapprove == false ? 0 : 1) : item.PermissionDisapprove,
                            PermissionApprove = intPermissionType == item.ModuleId ? (rbacGroup.canApprove == false ? 0 : 1) : item.PermissionApprove,
                            PermissionSubmit = intPermissionType == item.ModuleId ? (rbacGroup.canSubmit == false ? 0 : 1) : item.PermissionSubmit,
                            PermissionVerify = intPermissionType == item.ModuleId ? (rbacGroup.canVerify == false ? 0 : 1) : item.PermissionVerify,
                            PermissionDownload = intPermissionType == item.ModuleId ? (rbacGroup.canDownload == false ? 0 : 1) : item.PermissionDownload,
                            PermissionAddDoc = intPermissionType == item.ModuleId ? (rbacGroup.canAddDoc == false ? 0 : 1) : item.PermissionAddDoc,
                            PermissionDeleteDoc = intPermissionType == item.ModuleId ? (rbacGroup.canDeleteDoc == false ? 0 : 1) : item.PermissionDeleteDoc,
                            RecordStatus = 1,
                            CreatedBy = item.CreatedBy,
                            CreatedOn = item.CreatedOn,
                            CreatedByIp = item.CreatedByIp,
                            ModifiedBy = strSessionUserId,
                            ModifiedOn = DateTime.Now,
                            ModifiedByIp = ProcessClientIP.GetLocalIPv4()

                        });

                        // Reset value to not disturb logic for next record/loop.
                        if (intPermissionType == item.ModuleId) intPermissionType = 0;
                    }

                    if (lstSubrbacs.Count > 0)
                    {
                        // The older sub-permission rows are left as they are, and the copies are
                        // saved with the new version number in a second SaveChangesAsync.
                        await context.subrbac.AddRangeAsync(lstSubrbacs);
                        await context.SaveChangesAsync();
                    }
                }

                // The caller's context is disposed here, but only on the successful-save path, so
                // the caller must not use it afterwards.
                context.Dispose();
            }

            // The parameter is reassigned to a new context on either path, and the tree is built
            // on it, while the caller's reference still points at the old instance.
            context = new ATLASDbContext();

            // Recursively build the treeview.
            List<RbacGroups> subtree = await BuildChildrenTree(strSessionUserId, context, intTenantId, intParentId, isAdmin, intGroupId, false);

            // The result is the children tree under intParentId for this group, as built by
            // BuildChildrenTree.
            return subtree;
        }
    }
}
