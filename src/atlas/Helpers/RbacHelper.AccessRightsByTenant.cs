/*
 * Works out which RbacGroups rows a session can reach within one tenant. Rows are filtered by
 * group, module or parent id, by a validity window tested against the tenant's records date, and
 * optionally by one permission flag. The filter clauses are OR-combined into a LinqKit predicate
 * and then narrowed by an AND on the permission flag. A single no-tracking query runs the result,
 * loading each row's module and group and sorting by level and then sequence. Both branches build
 * the same filter, but the non-admin branch first inserts all-false rbac rows for a session user
 * who has none, saving after each insert.
 */
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {
        /// <summary>
        /// Group, module and parent ids of zero mean "not filtered", and passing several positive
        /// ids returns the union of their matches. The result is an empty list when no clause gets
        /// added, for example intGroupId = -1 with the other two ids 0, because the predicate
        /// starts as false.
        /// </summary>
        public static async Task<List<RbacGroups>> GetAccessRight(int intTenantId, ATLASDbContext context, bool isAdmin, String strSessionUserId, int intPermissionType, int intGroupId = 0, int intModuleId = 0, int intParentId = 0)
        {
            // Every clause below tests each row's intEffectiveFrom/intEffectiveTo window against
            // the intId of this record.
            var dtmConversionDate = await Helpers.ConstHelper.GetRecordsDate(intTenantId, context);

            // Seeded with false so that each Or call below adds one alternative; if no Or is
            // applied, the query matches nothing.
            var filterPredicate = PredicateBuilder.New<RbacGroups>(false);
            // Only the non-admin branch uses this, to choose which groups get seeded rbac rows.
            var inclusionPredicate = PredicateBuilder.New<RbacGroups>(false);
            var listRbacGroups = new List<RbacGroups>();

            // Stays empty for any intPermissionType outside 1 to 7, including 0, and in that case
            // no permission flag is required.
            var strPermissionType = "";

            // For example, intPermissionType = 3 yields "MODIFY", so only rows whose ysnModify is
            // true survive the And further down.
            switch (intPermissionType)
            {
                case 1:
                    strPermissionType = "VIEW";
                    break;
                case 2:
                    strPermissionType = "ADD";
                    break;
                case 3:
                    strPermissionType = "MODIFY";
                    break;
                case 4:
                    strPermissionType = "DELETE";
                    break;
                case 5:
                    strPermissionType = "ALLOCATE";
                    break;
                case 6:
                    strPermissionType = "EXPORT";
                    break;
                case 7:
                    strPermissionType = "IMPORT";
                    break;
            }

            if (isAdmin)
            {
                //Predicate 1
                if (intGroupId == 0 && intModuleId == 0 && intParentId == 0)
                {
                    // Used only when no group, module or parent id is given, and matches every
                    // tenant row whose group and module both have intStatus 1 and whose window is
                    // open. The window is open when both bounds are 0, meaning no limit, or when
                    // from <= intId <= to. With from 10 and to 20, an intId of 15 passes and 25
                    // fails.
                    filterPredicate = filterPredicate.Or(x => x.objGroup.intTenantId == intTenantId && x.objGroup.intStatus == 1 && x.objModule.intStatus == 1 &&
                                                              ((x.intEffectiveFrom == 0 && x.intEffectiveTo == 0) || x.intEffectiveFrom <= dtmConversionDate.intId && x.intEffectiveTo >= dtmConversionDate.intId));
                }

                //Predicate 2
                if (intGroupId > 0)
                {
                    // Matches only top-level rows (intParentId 0) of the given group. It is ORed
                    // with any module or parent clause, so intGroupId 2 with intModuleId 5 returns
                    // rows matching either.
                    filterPredicate = filterPredicate.Or(x => x.objGroup.intTenantId == intTenantId && x.objGroup.intStatus == 1 && x.intGroupId == intGroupId && x.intParentId == 0 && x.objModule.intStatus == 1
                                                              && ((x.intEffectiveFrom == 0 && x.intEffectiveTo == 0) || x.intEffectiveFrom <= dtmConversionDate.intId && x.intEffectiveTo >= dtmConversionDate.intId));
                }

                if (intModuleId > 0)
                {
                    // Works like the group clause but is keyed on module, and is again limited to
                    // top-level rows.
                    filterPredicate = filterPredicate.Or(x => x.objGroup.intTenantId == intTenantId && x.objGroup.intStatus == 1 && x.intModuleId == intModuleId && x.intParentId == 0 && x.objModule.intStatus == 1
                                                              && ((x.intEffectiveFrom == 0 && x.intEffectiveTo == 0) || x.intEffectiveFrom <= dtmConversionDate.intId && x.intEffectiveTo >= dtmConversionDate.intId));
                }

                if (intParentId > 0)
                {
                    // Matches children of the given parent through either intParentId or intPId,
                    // without the top-level restriction that the group and module clauses apply.
                    filterPredicate = filterPredicate.Or(x => x.objGroup.intTenantId == intTenantId && x.objGroup.intStatus == 1 && (x.intParentId == intParentId || x.intPId == intParentId) && x.objModule.intStatus == 1
                                                              && ((x.intEffectiveFrom == 0 && x.intEffectiveTo == 0) || x.intEffectiveFrom <= dtmConversionDate.intId && x.intEffectiveTo >= dtmConversionDate.intId));
                }

                if (!string.IsNullOrEmpty(strPermissionType))
                {
                    // Applied with And, so it narrows the whole OR union built above instead of
                    // adding another alternative. For ADD through IMPORT, the HasValue check makes
                    // a null flag count as not granted.
                    filterPredicate = filterPredicate.And(x => ((strPermissionType == "VIEW" && x.ysnView.Value) ||
                                                                 (strPermissionType == "ADD" && (x.ysnAdd.HasValue && x.ysnAdd.Value)) ||
                                                                 (strPermissionType == "MODIFY" && (x.ysnModify.HasValue && x.ysnModify.Value)) ||
                                                                 (strPermissionType == "DELETE" && (x.ysnDelete.HasValue && x.ysnDelete.Value)) ||
                                                                 (strPermissionType == "ALLOCATE" && (x.ysnAllocate.HasValue && x.ysnAllocate.Value)) ||
                                                                 (strPermissionType == "EXPORT" && (x.ysnExport.HasValue && x.ysnExport.Value)) ||
                                                                 (strPermissionType == "IMPORT" && (x.ysnImport.HasValue && x.ysnImport.Value))));
                }

                // Runs the combined predicate as one query and uses Include to load objModule and
                // objGroup on each row. Rows come back with higher intLevel first, then by
                // ascending intSequence. AsNoTracking leaves the returned entities untracked by
                // the context.
                listRbacGroups = await context.RbacGroups.Where(filterPredicate)
                                                 .Include(x => x.objModule)
                                                 .Include(x => x.objGroup)
                                                 .OrderByDescending(x => x.intLevel)
                                                 .ThenBy(x => x.intSequence)
                                                 .AsNoTracking()
                                                 .ToListAsync();
            }
            else
            {
                //Predicate 1
                if (intGroupId == 0 && intModuleId == 0 && intParentId == 0)
                {
                    // The same as the admin predicate 1; the non-admin path differs only in the
                    // seeding step that follows.
                    filterPredicate = filterPredicate.Or(x => x.objGroup.intTenantId == intTenantId && x.objGroup.intStatus == 1 && x.objModule.intStatus == 1 &&
                                                              ((x.intEffectiveFrom == 0 && x.intEffectiveTo == 0) || x.intEffectiveFrom <= dtmConversionDate.intId && x.intEffectiveTo >= dtmConversionDate.intId));

                    //Predicate to retrieve those that don't have any rbac associate
                    inclusionPredicate = inclusionPredicate.Or(x => x.objGroup.intTenantId == intTenantId && x.objGroup.intStatus == 1 && x.objModule.intStatus == 1 &&
                                                                    !context.rbac.Any(y => y.intUserId == strSessionUserId) &&
                                                                    ((x.intEffectiveFrom == 0 && x.intEffectiveTo == 0) || x.intEffectiveFrom <= dtmConversionDate.intId && x.intEffectiveTo >= dtmConversionDate.intId));

                    // Seeding runs only when the session user has no rbac row at all, so once at
                    // least one row is inserted, later calls skip it. The same condition also sits
                    // inside inclusionPredicate, where it is evaluated within the database query.
                    if (!context.rbac.Any(x => x.intUserId == strSessionUserId))
                    {
                        // The inclusion predicate is not narrowed by group, module or parent.
                        // Every active, in-window group of the tenant therefore gets a row,
                        // whatever ids were passed.
                        var rbacGroups = await context.RbacGroups.Where(inclusionPredicate).AsNoTracking().ToListAsync();
                        foreach (var rbacGroup in rbacGroups)
                        {
                            // Each seeded row links the user to one group with every permission
                            // flag false, so no right is granted yet. uniID is left at 0, and the
                            // audit and approval fields are null.
                            var rbac = new rbac
                            {
                                intUpdatedBy = null,
                                intUpdatedDate = null,
                                intRbacGroupId = rbacGroup.intRbacGroupId,
                                uniID = 0,
                                ysnAdd = false,
                                ysnAllocate = false,
                                ysnDelete = false,
                                ysnExport = false,
                                ysnImport = false,
                                ysnModify = false,
                                ysnView = false,
                                intSessionUserId = null,
                                strSessionAdRole = null,
                                intApprovedBy = null,
                                intApprovedDate = null,
                                intUserId = strSessionUserId
                            };

                            // SaveChangesAsync runs once per row, so if a later save fails, the
                            // rows saved before it stay in the database.
                            var result = await context.rbac.AddAsync(rbac);
                            await context.SaveChangesAsync();
                        }
                    }
                }

                //Predicate 2
                if (intGroupId > 0)
                {
                    // The same top-level group clause as in the admin branch.
                    filterPredicate = filterPredicate.Or(x => x.objGroup.intTenantId == intTenantId && x.objGroup.intStatus == 1 && x.intGroupId == intGroupId && x.intParentId == 0 && x.objModule.intStatus == 1
                                                              && ((x.intEffectiveFrom == 0 && x.intEffectiveTo == 0) || x.intEffectiveFrom <= dtmConversionDate.intId && x.intEffectiveTo >= dtmConversionDate.intId));
                }

                if (intModuleId > 0)
                {
                    filterPredicate = filterPredicate.Or(x => x.objGroup.intTenantId == intTenantId && x.objGroup.intStatus == 1 && x.intModuleId == intModuleId && x.intParentId == 0 && x.objModule.intStatus == 1
                                                              && ((x.intEffectiveFrom == 0 && x.intEffectiveTo == 0) || x.intEffectiveFrom <= dtmConversionDate.intId && x.intEffectiveTo >= dtmConversionDate.intId));
                }

                if (intParentId > 0)
                {
                    filterPredicate = filterPredicate.Or(x => x.objGroup.intTenantId == intTenantId && x.objGroup.intStatus == 1 && (x.intParentId == intParentId || x.intPId == intParentId) && x.objModule.intStatus == 1
                                                              && ((x.intEffectiveFrom == 0 && x.intEffectiveTo == 0) || x.intEffectiveFrom <= dtmConversionDate.intId && x.intEffectiveTo >= dtmConversionDate.intId));
                }

                // In the non-admin branch, a valid permission type also triggers a second seeding
                // attempt, whichever ids were passed.
                if (!string.IsNullOrEmpty(strPermissionType))
                {
                    filterPredicate = filterPredicate.And(x => ((strPermissionType == "VIEW" && x.ysnView.Value) ||
                                                                 (strPermissionType == "ADD" && (x.ysnAdd.HasValue && x.ysnAdd.Value)) ||
                                                                 (strPermissionType == "MODIFY" && (x.ysnModify.HasValue && x.ysnModify.Value)) ||
                                                                 (strPermissionType == "DELETE" && (x.ysnDelete.HasValue && x.ysnDelete.Value)) ||
                                                                 (strPermissionType == "ALLOCATE" && (x.ysnAllocate.HasValue && x.ysnAllocate.Value)) ||
                                                                 (strPermissionType == "EXPORT" && (x.ysnExport.HasValue && x.ysnExport.Value)) ||
                                                                 (strPermissionType == "IMPORT" && (x.ysnImport.HasValue && x.ysnImport.Value))));

                    // When predicate 1 already added this clause, this Or adds it a second time,
                    // which leaves the set of matching rows unchanged.
                    inclusionPredicate = inclusionPredicate.Or(x => x.objGroup.intTenantId == intTenantId && x.objGroup.intStatus == 1 && x.objModule.intStatus == 1 &&
                                                                    !context.rbac.Any(y => y.intUserId == strSessionUserId) &&
                                                                    ((x.intEffectiveFrom == 0 && x.intEffectiveTo == 0) || x.intEffectiveFrom <= dtmConversionDate.intId && x.intEffectiveTo >= dtmConversionDate.intId));

                    // This check is false when the predicate-1 block already inserted rows, so no
                    // second set is added. It seeds only when the user still has no rbac row, for
                    // example when a group id was passed and predicate 1 was skipped.
                    if (!context.rbac.Any(x => x.intUserId == strSessionUserId))
                    {
                        var rbacGroups = await context.RbacGroups.Where(inclusionPredicate).AsNoTracking().ToListAsync();
                        foreach (var rbacGroup in rbacGroups)
                        {
                            var rbac = new rbac
                            {
                                intUpdatedBy = null,
                                intUpdatedDate = null,
                                intRbacGroupId = rbacGroup.intRbacGroupId,
                                uniID = 0,
                                ysnAdd = false,
                                ysnAllocate = false,
                                ysnDelete = false,
                                ysnExport = false,
                                ysnImport = false,
                                ysnModify = false,
                                ysnView = false,
                                intSessionUserId = null,
                                strSessionAdRole = null,
                                intApprovedBy = null,
                                intApprovedDate = null,
                                intUserId = strSessionUserId
                            };

                            // As in the first seeding loop, each row is saved on its own.
                            var result = await context.rbac.AddAsync(rbac);
                            await context.SaveChangesAsync();
                        }
                    }
                }

                // The result comes from RbacGroups alone, using the same filter as the admin
                // branch. The user's rbac rows decide only whether seeding ran, not which groups
                // are returned.
                listRbacGroups = await context.RbacGroups.Where(filterPredicate)
                                                 .Include(x => x.objModule)
                                                 .Include(x => x.objGroup)
                                                 .OrderByDescending(x => x.intLevel)
                                                 .ThenBy(x => x.intSequence)
                                                 .AsNoTracking()
                                                 .ToListAsync();
            }
            // The list is empty when no row matched and is never null, because it starts as an
            // empty list and ToListAsync returns a list.
            return listRbacGroups;
        }
    }
}
