/*
 * Builds tenant-scoped access rules and RBAC group records for supply chains, tasks and threats
 * from ATLASDbContext queries. GetTasks, GetThreats, CanUpdateTasks and CanUpdateThreats take the
 * user's default UserTenants row, map it to a Tenants.Id, and read the user's role for that
 * tenant. Role "1" gets every item unfiltered. Other roles are limited by public flags, assignment
 * rows, and RbacGroups rows whose ParentId points at the item's supply chain (module 6) or at that
 * chain's parent (module 5). The private Create, Delete and SetIsPublic helpers change RbacGroups
 * rows or an item's IsPublic flag; create and delete finish by calling the matching GetRbacRecords
 * method, so they return the refreshed list. Each GetRbacRecords method appends up to three
 * projected queries into one list of RbacGroups that carries display text and the parent's
 * validation fields.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace atlas.Helpers
{
    public static partial class RbacHelper
    {


        /************************** SUPPLY CHAIN ACCESS MANAGEMENT *************************/
        private static async Task<bool> GetGrandparentPermissionForSupplyChain(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {

            // CHECK IF THE GRANDPARENT SUPPLY CHAIN IS PUBLIC OR NOT
            SupplyChain supplyChain = await context.SupplyChain.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId).FirstOrDefaultAsync();
            // Returns the IsPublic flag of the supply chain with this id in this tenant. The chain
            // must exist in that tenant, because the flag is read straight from the fetched row.
            // CreateRbacRecordForTasks passes a task's ChainId here and CreateRbacRecordForThreats
            // passes a threat's SupplyChainId, so "grandparent" in both means the item's supply
            // chain.
            return supplyChain.IsPublic;

        }

        /// <summary>
        /// Builds the RBAC list shown for one supply chain. For a public chain it first loads that
        /// chain's public rows that have no user. It then appends the rows the caller may see and
        /// the per-user grants. Results are concatenated in that order and never de-duplicated, so
        /// a row that matches more than one query appears once per query.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForSupplyChain(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string? strSessionUserId)
        {
            // Starts empty. For a public chain it is replaced by the public rows, and the two
            // AddRange calls at the end append to whichever list is current at that point.
            List<RbacGroups> Rbacs = new List<RbacGroups>();
            // The chain is looked up by id alone, with no tenant filter. FirstAsync throws when no
            // chain has this id, so the method needs an existing chain.
            bool isPublic = await (from supplychain in context.SupplyChain where supplychain.Id == intParentId select supplychain.IsPublic).FirstAsync();

            IQueryable<RbacGroups> queryRbacRecord;
            IQueryable<RbacGroups> queryRecordsForModules;
            string strCreatedById = await context.SupplyChain.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.CreatedById).FirstOrDefaultAsync();

            // Only a public chain contributes the leading block. For a private chain the list
            // holds just the results of the two later queries.
            if (isPublic)
            {
                // Get the Public record and the current analysis record
                queryRbacRecord = from rbac in context.RbacGroups
                                  where rbac.TenantId == intTenantId
                                  where rbac.ModuleId == intModuleId
                                  where rbac.ParentId == intParentId && rbac.UserId == null
                                  where rbac.IsPublic == true

                                  select new RbacGroups
                                  {
                                      // Each row is projected into a new RbacGroups whose Group,
                                      // Tenant, Users, Module and CreatedByUser are anonymous
                                      // objects holding display text, not entities. Here UserId
                                      // holds the linked user's UserName rather than the stored
                                      // key. The three Validated fields are correlated subqueries
                                      // on the chain's ChainValidatedById, ChainValidatedDate and
                                      // ChainValidatedTime.
                                      Id = rbac.Id,
                                      GroupId = rbac.GroupId,
                                      Group = new
                                      {
                                          GroupId = rbac.Group.GroupDesc
                                      },
                                      TenantId = rbac.Tenants.Id,
                                      Tenant = new
                                      {
                                          TenantDesc = rbac.Tenants.TenantName
                                      },
                                      UserId = rbac.User.UserName,
                                      Users = new
                                      {
                                          UserName = rbac.User.FirstName + " " + rbac.User.LastName,
                                          UserEmail = rbac.User.Email
                                      },
                                      ParentId = rbac.ParentId,
                                      ModuleId = rbac.ModuleId,
                                      Module = new
                                      {
                                          ModuleDesc = rbac.Module.ModuleDesc
                                      },
                                      IsPublic = rbac.IsPublic,
                                      IsValidated = rbac.IsPublic,
                                      ValidatedById = context.SupplyChain.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ChainValidatedById).FirstOrDefault(),
                                      ValidatedDate = context.SupplyChain.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ChainValidatedDate).FirstOrDefault().ToString(),
                                      ValidatedTime = context.SupplyChain.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ChainValidatedTime).FirstOrDefault(),
                                      CreatedById = rbac.CreatedById,
                                      CreatedByUser = new
                                      {
                                          FirstName = rbac.CreatedBy.FirstName.Trim() + " " + rbac.CreatedBy.LastName.Trim(),
                                      },
                                      CreatedDate = rbac.CreatedDate,
                                      CreatedTime = rbac.CreatedTime,
                                      UpdatedById = rbac.UpdatedBy,
                                      UpdatedDate = rbac.UpdatedDate,
                                      UpdatedTime = rbac.UpdatedTime
                                  };

                // Assigning rather than appending puts the public rows at the front of the
                // returned list.
                Rbacs = await queryRbacRecord.ToListAsync();
            }

            // Get the Private records (maybe) and the analysis record
            queryRbacRecord = from rbac in context.RbacGroups
                              where ((rbac.TenantId == intTenantId && rbac.ModuleId == intModuleId && rbac.ParentId == intParentId && rbac.UserId == null && isAdmin == true) ||
                              (rbac.TenantId == intTenantId && rbac.ModuleId == intModuleId && rbac.ParentId == intParentId && rbac.UserId == null && rbac.CreatedById == strSessionUserId) ||
                              (rbac.TenantId == intTenantId && rbac.ModuleId == intModuleId && rbac.ParentId == intParentId && rbac.IsPublic == true))
                              select new RbacGroups
                              {
                                  // There are three OR branches. User-less rows of this chain and
                                  // module are kept when isAdmin is true or when the caller
                                  // created them, and any public row of this chain and module is
                                  // kept as well. A public user-less row already loaded in the
                                  // block above therefore comes back a second time here.
                                  Id = rbac.Id,
                                  GroupId = rbac.GroupId,
                                  Group = new
                                  {
                                      GroupId = rbac.Group.GroupDesc
                                  },
                                  TenantId = rbac.Tenants.Id,
                                  Tenant = new
                                  {
                                      TenantDesc = rbac.Tenants.TenantName
                                  },
                                  UserId = rbac.User.UserName,
                                  Users = new
                                  {
                                      UserName = rbac.User.FirstName + " " + rbac.User.LastName,
                                      UserEmail = rbac.User.Email
                                  },
                                  ParentId = rbac.ParentId,
                                  ModuleId = rbac.ModuleId,
                                  Module = new
                                  {
                                      ModuleDesc = rbac.Module.ModuleDesc
                                  },
                                  IsPublic = rbac.IsPublic,
                                  IsValidated = rbac.IsPublic,
                                  ValidatedById = context.SupplyChain.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ChainValidatedById).FirstOrDefault(),
                                  ValidatedDate = context.SupplyChain.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ChainValidatedDate).FirstOrDefault().ToString(),
                                  ValidatedTime = context.SupplyChain.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ChainValidatedTime).FirstOrDefault(),
                                  CreatedById = rbac.CreatedById,
                                  CreatedByUser = new
                                  {
                                      FirstName = rbac.CreatedBy.FirstName.Trim() + " " + rbac.CreatedBy.LastName.Trim(),
                                  },
                                  CreatedDate = rbac.CreatedDate,
                                  CreatedTime = rbac.CreatedTime,
                                  UpdatedById = rbac.UpdatedBy,
                                  UpdatedDate = rbac.UpdatedDate,
                                  UpdatedTime = rbac.UpdatedTime
                              };

            // Single out the Users that are assigned to the supply chain

            queryRecordsForModules = from rbac in context.RbacGroups
                                     where ((rbac.TenantId == intTenantId && rbac.ModuleId == intModuleId && (context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault()) != null && rbac.UserId == context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault() && rbac.ParentId == intParentId && rbac.CreatedById == strSessionUserId) ||
                                     (rbac.TenantId == intTenantId && rbac.ModuleId == intModuleId && (context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault()) != null && rbac.UserId == context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault() && rbac.ParentId == intParentId && context.UserTenants.Where(ut => ut.UserId == rbac.UserId && ut.TenantId == intTenantId).Select(ut => ut.UserId == rbac.UserId).FirstOrDefault() == true))

                                     select new RbacGroups
                                     {
                                         // Keeps rows of this chain and module whose UserId has a
                                         // UserGroup row in the same GroupId, and only if the
                                         // caller created the row or its user has a UserTenants
                                         // row in this tenant. A row with a null UserId finds no
                                         // member id and is dropped, so this query yields only
                                         // per-user grants. Unlike the two projections above,
                                         // UserId keeps rbac.UserId as stored.
                                         Id = rbac.Id,
                                         GroupId = rbac.GroupId,
                                         Group = new
                                         {
                                             GroupId = rbac.Group.GroupDesc
                                         },
                                         TenantId = rbac.Tenants.Id,
                                         Tenant = new
                                         {
                                             TenantDesc = rbac.Tenants.TenantName
                                         },
                                         UserId = rbac.UserId,
                                         Users = new
                                         {
                                             UserName = rbac.User.FirstName + " " + rbac.User.LastName,
                                             UserEmail = rbac.User.Email
                                         },
                                         ParentId = rbac.ParentId,
                                         ModuleId = rbac.ModuleId,
                                         Module = new
                                         {
                                             ModuleDesc = rbac.Module.ModuleDesc
                                         },
                                         IsPublic = rbac.IsPublic,
                                         IsValidated = rbac.IsPublic,
                                         ValidatedById = context.SupplyChain.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ChainValidatedById).FirstOrDefault(),
                                         ValidatedDate = context.SupplyChain.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ChainValidatedDate).FirstOrDefault().ToString(),
                                         ValidatedTime = context.SupplyChain.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ChainValidatedTime).FirstOrDefault(),
                                         CreatedById = rbac.CreatedById,
                                         CreatedByUser = new
                                         {
                                             FirstName = rbac.CreatedBy.FirstName.Trim() + " " + rbac.CreatedBy.LastName.Trim()
                                         },
                                         CreatedDate = rbac.CreatedDate,
                                         CreatedTime = rbac.CreatedTime,
                                         UpdatedById = rbac.UpdatedBy,
                                         UpdatedDate = rbac.UpdatedDate,
                                         UpdatedTime = rbac.UpdatedTime
                                     };

            // Both queries run only here. Their rows are appended after any public block: first
            // the rows the caller may see, then the per-user grants.
            Rbacs.AddRange(await queryRbacRecord.ToListAsync());
            Rbacs.AddRange(await queryRecordsForModules.ToListAsync());

            return Rbacs;
        }

        /************************** SUPPLY CHAIN ACCESS MANAGEMENT *************************/


        /************************** TASKS ACCESS MANAGEMENT *************************/

        public static async Task<IQueryable<tasks>> GetTasks(ATLASDbContext context, IUserService userSvc, string strUser, System.Security.Principal.IIdentity identity, CancellationToken cancellationToken = default)
        {
            // Returns the tasks the user may see in their default tenant as a deferred query.
            // Nothing runs against the database for the task list until the returned IQueryable is
            // enumerated.
            string strSessionTenantIdentifier, strSessionUserId, strSessionUserRole;
            int tenantId;
            bool result = await CommonHelper.UserRolesCheck(context, userSvc, identity);

            // The user must have a UserTenants row flagged IsDefault. Its TenantId is read
            // directly as the tenant identifier string.
            strSessionTenantIdentifier = (await context.UserTenants.Where(x => x.UserId == strUser).Where(x => x.IsDefault == true).FirstOrDefaultAsync()).TenantId;

            // Maps that identifier to the integer Tenants.Id used by every later filter. An
            // identifier with no matching tenant yields 0, and the task query then matches no
            // tenant.
            tenantId = await context.Tenants.Where(x => x.Identifier == strSessionTenantIdentifier).Select(x => x.Id).FirstOrDefaultAsync();

            strSessionUserId = strUser;
            // The role is read from the user's UserTenants row for the resolved tenant. That row
            // must exist, because RoleId is read from it directly.
            strSessionUserRole = (await context.UserTenants.Where(x => x.UserId == strUser)
                                                    .Where(x => x.TenantId == tenantId).FirstOrDefaultAsync()).RoleId;

            // Starts from every task of the tenant. Role "1" returns this query as it stands.
            IQueryable<tasks> tasks = from task in context.Tasks
                                      where task.TenantsId == tenantId
                                      select task;

            // Any role other than "1" replaces the tenant-wide query with the narrowed one built
            // below.
            if (strSessionUserRole != "1")
            {
                // IS USER A ASSIGNEE FOR THIS TASK
                IQueryable<int> queryUserAssigned = from m in context.taskassignment.AsNoTracking()
                                                    where m.tasks.CreatedById == strSessionUserId ||
                                                    m.tasks.AssignedToId == strSessionUserId ||
                                                    m.ResponsibleUserId == strSessionUserId
                                                    select m.tasks.Id;

                // A task passes if it is public, or if the user created it, is its AssignedTo
                // user, or is the responsible user in a taskassignment row. It also passes if its
                // ChainId equals the ParentId of a module 6 RbacGroups row with GroupId at most 2
                // that is granted to this user, or that has no user and is public. For example, a
                // private task on chain 12 is shown to a user who has a module 6 row with ParentId
                // 12 and GroupId 2.
                tasks = from task in context.Tasks
                        where task.TenantsId == tenantId
                        where task.IsPublic == true ||
                        queryUserAssigned.Contains(task.Id) ||

                        (from rbac in context.RbacGroups
                                         where rbac.TenantId == tenantId && rbac.ModuleId == 6 && rbac.UserId == strUser && rbac.GroupId <= 2
                                         select rbac.ParentId).Contains(task.ChainId) ||


                        (from rbac in context.RbacGroups
                                         where rbac.TenantId == tenantId && rbac.ModuleId == 6 && rbac.UserId == null && rbac.GroupId <= 2
                                         where rbac.IsPublic == true
                                         select rbac.ParentId).Contains(task.ChainId)


                        select task;

            }


            // Still unexecuted, so further Where, OrderBy or paging can be composed onto it before
            // it reaches the database.
            return tasks;
        }

        /// <summary>
        /// Decides whether the user may update one task. Role "1" in the user's default tenant
        /// always may. Any other role needs the task to be public, or to be linked through
        /// RbacGroups to its supply chain or to that chain's parent.
        /// </summary>
        public static async Task<bool> CanUpdateTasks(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, System.Security.Principal.IIdentity identity)
        {

            string strSessionTenantIdentifier, strSessionUserId, strSessionUserRole;
            int tenantId;

            bool result = await CommonHelper.UserRolesCheck(context, userSvc, identity);

            // Tenant and role are resolved the same way as in GetTasks: the default UserTenants
            // row, then Tenants.Id, then the role row for that tenant.
            strSessionTenantIdentifier = (await context.UserTenants.Where(x => x.UserId == strUserName).Where(x => x.IsDefault == true).FirstOrDefaultAsync()).TenantId;

            tenantId = await context.Tenants.Where(x => x.Identifier == strSessionTenantIdentifier).Select(x => x.Id).FirstOrDefaultAsync();

            strSessionUserId = strUserName;
            strSessionUserRole = (await context.UserTenants.Where(x => x.UserId == strUserName)
                                                    .Where(x => x.TenantId == tenantId).FirstOrDefaultAsync()).RoleId;

            // Role "1" skips every per-task check, including whether the task exists.
            if (strSessionUserRole == "1")
            {
                return true;
            }

            // Loaded synchronously with FirstOrDefault. The task must exist in this tenant,
            // because its ChainId and IsPublic are read directly below.
            tasks task = context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == tenantId).FirstOrDefault();



            // Five alternatives allow the update: ChainId equals the ParentId of the user's module
            // 6 row with GroupId at most 2; the task is public; ChainId equals the ParentId of a
            // user-less module 6 row with GroupId at most 2 that is public or created by the user;
            // or the ParentId of the user's module 5 row, or of a public user-less module 5 row,
            // with GroupId 1 or 2 equals the chain's ChainParentId. Each subquery takes
            // FirstOrDefault, so only one row per subquery is compared.
            if ((task.ChainId == (from rbac in context.RbacGroups
                                  where rbac.TenantId == tenantId && rbac.ModuleId == 6 && rbac.UserId == strUserName && rbac.GroupId <= 2
                                  select rbac.ParentId).FirstOrDefault()) ||

                task.IsPublic == true ||
                task.ChainId == (from rbac in context.RbacGroups
                                 where rbac.TenantId == tenantId && rbac.ModuleId == 6 && rbac.UserId == null && rbac.GroupId <= 2
                                 where rbac.IsPublic == true ||
                                 rbac.CreatedById == strSessionUserId
                                 select rbac.ParentId).FirstOrDefault() ||

                (from rbac in context.RbacGroups
                 where rbac.TenantId == tenantId && rbac.ModuleId == 5 && rbac.UserId == strUserName
                 && (rbac.GroupId == 1 || rbac.GroupId == 2)

                 select rbac.ParentId).FirstOrDefault() ==

                (from supplychain in context.SupplyChain
                 where supplychain.TenantsId == tenantId && supplychain.Id == task.ChainId
                 select supplychain.ChainParentId).FirstOrDefault() ||

                (from rbac in context.RbacGroups
                 where rbac.TenantId == tenantId && rbac.ModuleId == 5 && rbac.UserId == null
                 && (rbac.GroupId == 1 || rbac.GroupId == 2) && rbac.IsPublic == true
                 select rbac.ParentId).FirstOrDefault() ==

                (from supplychain in context.SupplyChain
                 where supplychain.TenantsId == tenantId && supplychain.Id == task.ChainId
                 select supplychain.ChainParentId).FirstOrDefault()

               )

            {

                // strSessionUserId was set from strUserName above, so any match of the conditions
                // returns true.
                if (strSessionUserId == strUserName)
                {
                    return true;
                }
            }

            // Reached only when none of the five alternatives match.
            return false;

        }

        /// <summary>
        /// Adds an RBAC group row for a task and returns the refreshed list from
        /// GetRbacRecordsForTasks. Depending on who calls and on the task and chain flags, a
        /// private owner row is written first.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForTasks(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, int intGroupId, int intPermissionType, string? strSessionUserId)
        {

            // The task must exist in this tenant. Its ChainId is passed to the supply chain
            // helper, so the public check below is on the task's supply chain.
            tasks task = await context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();
            bool isPublicGrandparent = await GetGrandparentPermissionForSupplyChain(context, task.ChainId, intTenantId);

            // && binds tighter than ||, so this reads: creator, OR (admin AND task private AND
            // chain private). A creator always gets the owner row. An admin who is not the creator
            // gets it only when both task and chain are private. For example, an admin adding a
            // row to a private task on a public chain gets no owner row.
            if (task.CreatedById == strSessionUserId || isAdmin == true && task.IsPublic == false && isPublicGrandparent == false)
            {
                RbacGroups record = new RbacGroups();

                record.GroupId = 1;  // HARDCODE OWNER IF ISADMIN IS TRUE !!!!!!!!!!!!!!!!!!
                record.ParentId = intParentId;
                record.TenantId = intTenantId;
                record.ModuleId = intModuleId;
                // The owner row has no UserId and is not public. That matches the user-less,
                // non-public rows that GetRbacRecordsForTasks shows to admins.
                record.IsPublic = false;

                await context.RbacGroups.AddAsync(record);
                // Saved in its own call, before the requested group row is built.
                await context.SaveChangesAsync();

            }

            // The requested row carries the given group, task and module, and no UserId.
            RbacGroups group = new RbacGroups();

            group.GroupId = intGroupId;
            group.ParentId = intParentId;
            group.TenantId = intTenantId;
            group.ModuleId = intModuleId;

            // Permission type 1 makes the row public. Any other value, such as 0 or 2, makes it
            // private.
            if (intPermissionType == 1)
            {
                group.IsPublic = true;
            }

            else
            {
                group.IsPublic = false;
            }

            await context.RbacGroups.AddAsync(group);
            await context.SaveChangesAsync();

            // Returns the whole refreshed list rather than the new row, queried with the same
            // module id the row was written with.
            return await GetRbacRecordsForTasks(context, intTenantId, isAdmin, intModuleId, intParentId, strSessionUserId);

        }

        /// <summary>
        /// When the caller is an admin or the task's creator, removes the task's RBAC rows and
        /// those of its direct child tasks. It clears the task's validation fields if a private
        /// task is left with no rows, and returns the refreshed list for the deleted row's module.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForTasks(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string? strSessionUserId)
        {

            //Get Parent Record
            tasks task = await context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();

            //Get the Rbac record
            var queryCurrentRbacRecord = context.RbacGroups.AsNoTracking().Where(x => x.Id == intRbacId && x.ParentId == intParentId && x.TenantId == intTenantId);
            // First throws when intRbacId is not a row of this parent in this tenant, so nothing
            // is removed in that case. AsNoTracking leaves this row untracked by the context.
            RbacGroups currentRbacRecord = queryCurrentRbacRecord.First();

            // Kept before the deletion, because the final list is requested for this module and
            // the method takes no module id.
            var currentModuleId = currentRbacRecord.ModuleId;

            // Other callers skip every removal. They still reach SaveChangesAsync and get the
            // current list back.
            if (isAdmin || task.CreatedById == strSessionUserId)
            { // user is owner or admin... the rest of the criteria is irrelevant

                // User is admin or owner: Delete child records
                var queryChildrenRecords = context.RbacGroups.AsNoTracking().Where(x => x.ParentId == currentRbacRecord.ParentId && x.TenantId == intTenantId);

                // User is admin or owner: Delete parent private record
                var queryParentPrivateRecord = context.RbacGroups.AsNoTracking().Where(x => x.ParentId == intParentId && x.TenantId == intTenantId && x.IsPublic == false);

                // User is admin or owner: Delete rbac record
                var queryRecordsForDeletion = queryChildrenRecords.Union(queryParentPrivateRecord).Union(queryCurrentRbacRecord);
                // The current row was selected with ParentId equal to intParentId, so the children
                // query already matches every row of this task in the tenant, across all modules;
                // the unions add no further rows. RemoveRange enumerates the query and marks each
                // row deleted. The rows leave the database at SaveChangesAsync.
                context.RbacGroups.RemoveRange(queryRecordsForDeletion);

                //Get Children Records
                tasks[] taskChildren = await context.Tasks.Where(x => x.ParentId == intParentId).Where(x => x.TenantsId == intTenantId).ToArrayAsync();


                // Delete Children Records 
                foreach (tasks child in taskChildren)
                {
                    // Child tasks are those whose ParentId is this task, and each child's RBAC
                    // rows in the tenant are marked deleted too. Only one level is covered;
                    // children of child tasks are not searched.
                    var queryChildRbacRecord = context.RbacGroups.AsNoTracking().Where(x => x.ParentId == child.Id && x.TenantId == intTenantId);
                    context.RbacGroups.RemoveRange(queryChildRbacRecord);
                }


            }

            // Writes every pending removal in a single call.
            await context.SaveChangesAsync();


            // CHECK IF THIS TASK IS PRIVATE AND IF IT'S THE ONLY RECORD LEFT
            if (task.IsPublic == false)
            {
                // Counts rows whose ParentId is this task's id, across every module and tenant. A
                // count of zero means the private task has no RBAC rows left.
                IQueryable<RbacGroups> taskRbac = context.RbacGroups.Where(x => x.ParentId == task.Id);

                if (taskRbac.Count() == 0)
                {
                    tasks currentRecord = await context.Tasks.Where(x => x.Id == intParentId)
                                                                         .Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();

                    // Clears who validated the task and when. ValidatedTime is left as it was.
                    currentRecord.ValidatedById = null;
                    currentRecord.ValidatedDate = null;

                    await context.SaveChangesAsync();

                }
            }

            // Uses the deleted row's module id so the returned list matches the module the caller
            // was viewing.
            return await RbacHelper.GetRbacRecordsForTasks(context, intTenantId, isAdmin, currentModuleId, intParentId, strSessionUserId);

        }

        /// <summary>
        /// Sets a task's IsPublic flag from an int when the caller is an admin or the task's
        /// creator. It returns true on every path, including when it skips the change for other
        /// callers, so the return value does not show whether the flag changed.
        /// </summary>
        private static async Task<bool> SetIsPublicForTasks(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string? strSessionUserId)
        {

            // Set Task IsPublic column in Database
            tasks currentRecord = await context.Tasks.Where(x => x.Id == intParentId)
                                                     .Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();


            if (!isAdmin && currentRecord.CreatedById != strSessionUserId) { return true; }

            // Only 1 maps to true. For example, 1 sets public, and 0 or 2 set private.
            currentRecord.IsPublic = isPublic == 1 ? true : false;

            // Saves the flag, which is tracked on the loaded task.
            await context.SaveChangesAsync();
            return true;
        }

        /// <summary>
        /// Returns IsPublic of the task with this id in this tenant. The task must exist, because
        /// the flag is read from the fetched row.
        /// </summary>
        private static async Task<bool> GetGrandparentPermissionForTasks(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {

            // CHECK IF THE GRANDPARENT TASK IS PUBLIC OR NOT
            tasks task = await context.Tasks.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId).FirstOrDefaultAsync();
            return task.IsPublic;

        }

        /// <summary>
        /// Builds the RBAC list for a task in the same three stages as the supply chain version.
        /// Public user-less rows come first when the task is public, then the rows the caller may
        /// see, then the per-user grants held by group members. Validation fields come from the
        /// task's own ValidatedById, ValidatedDate and ValidatedTime.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForTasks(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string? strSessionUserId)
        {
            List<RbacGroups> Rbacs = new List<RbacGroups>();
            // Task IsPublic is read by id alone. FirstAsync throws when no task has this id.
            bool isPublic = await (from task in context.Tasks where task.Id == intParentId select task.IsPublic).FirstAsync();

            IQueryable<RbacGroups> queryRbacRecord;
            IQueryable<RbacGroups> queryRecordsForModules;


            // A private task skips this block, so its list starts with the caller-visible rows.
            if (isPublic)
            {
                // Get the Public record and the current task record
                queryRbacRecord = from rbac in context.RbacGroups
                                  where rbac.TenantId == intTenantId
                                  where rbac.ModuleId == intModuleId
                                  where rbac.ParentId == intParentId && rbac.UserId == null
                                  where rbac.IsPublic == true

                                  select new RbacGroups
                                  {
                                      // ValidatedDate takes ValidatedDate.Value and turns it into
                                      // a string. As in the other leading projections, UserId
                                      // holds the linked user's UserName.
                                      Id = rbac.Id,
                                      GroupId = rbac.GroupId,
                                      Group = new
                                      {
                                          GroupId = rbac.Group.GroupDesc
                                      },
                                      TenantId = rbac.Tenants.Id,
                                      Tenant = new
                                      {
                                          TenantDesc = rbac.Tenants.TenantName
                                      },
                                      UserId = rbac.User.UserName,
                                      Users = new
                                      {
                                          UserName = rbac.User.FirstName + " " + rbac.User.LastName,
                                          UserEmail = rbac.User.Email
                                      },
                                      ParentId = rbac.ParentId,
                                      ModuleId = rbac.ModuleId,
                                      Module = new
                                      {
                                          ModuleDesc = rbac.Module.ModuleDesc
                                      },
                                      IsPublic = rbac.IsPublic,
                                      IsValidated = rbac.IsPublic,
                                      ValidatedById = context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedById).FirstOrDefault(),
                                      ValidatedDate = context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedDate.Value).FirstOrDefault().ToString(),
                                      ValidatedTime = context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedTime).FirstOrDefault(),
                                      CreatedById = rbac.CreatedById,
                                      CreatedByUser = new
                                      {
                                          FirstName = rbac.CreatedBy.FirstName.Trim() + " " + rbac.CreatedBy.LastName.Trim()
                                      },
                                      CreatedDate = rbac.CreatedDate,
                                      CreatedTime = rbac.CreatedTime,
                                      UpdatedById = rbac.UpdatedBy,
                                      UpdatedDate = rbac.UpdatedDate,
                                      UpdatedTime = rbac.UpdatedTime
                                  };

                // The public rows lead the returned list.
                Rbacs = await queryRbacRecord.ToListAsync();

            }


            // Get the Private records (maybe) and the task record
            queryRbacRecord = from rbac in context.RbacGroups
                              where rbac.TenantId == intTenantId
                              where rbac.ModuleId == intModuleId
                              where ((rbac.ParentId == intParentId && rbac.UserId == null && isAdmin == true) ||
                              (rbac.ParentId == intParentId && rbac.UserId == null && rbac.CreatedById == strSessionUserId) ||
                              rbac.IsPublic == true)
                              select new RbacGroups
                              {
                                  // The first two branches keep user-less rows of this task, for
                                  // admins or for the row's creator. The third branch has no
                                  // parent condition, so every public row of this tenant and
                                  // module is included, whatever task it belongs to.
                                  Id = rbac.Id,
                                  GroupId = rbac.GroupId,
                                  Group = new
                                  {
                                      GroupId = rbac.Group.GroupDesc
                                  },
                                  TenantId = rbac.Tenants.Id,
                                  Tenant = new
                                  {
                                      TenantDesc = rbac.Tenants.TenantName
                                  },
                                  UserId = rbac.User.UserName,
                                  Users = new
                                  {
                                      UserName = rbac.User.FirstName + " " + rbac.User.LastName,
                                      UserEmail = rbac.User.Email
                                  },
                                  ParentId = rbac.ParentId,
                                  ModuleId = rbac.ModuleId,
                                  Module = new
                                  {
                                      ModuleDesc = rbac.Module.ModuleDesc
                                  },
                                  IsPublic = rbac.IsPublic,
                                  IsValidated = rbac.IsPublic,
                                  ValidatedById = context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedById).FirstOrDefault(),
                                  ValidatedDate = context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedDate.Value).FirstOrDefault().ToString(),
                                  ValidatedTime = context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedTime).FirstOrDefault(),
                                  CreatedById = rbac.CreatedById,
                                  CreatedByUser = new
                                  {
                                      FirstName = rbac.CreatedBy.FirstName.Trim() + " " + rbac.CreatedBy.LastName.Trim()
                                  },
                                  CreatedDate = rbac.CreatedDate,
                                  CreatedTime = rbac.CreatedTime,
                                  UpdatedById = rbac.UpdatedBy,
                                  UpdatedDate = rbac.UpdatedDate,
                                  UpdatedTime = rbac.UpdatedTime
                              };

            // Single out the Users that are assigned to the task

            queryRecordsForModules = from rbac in context.RbacGroups
                                     where ((rbac.TenantId == intTenantId && rbac.ModuleId == intModuleId && (context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault()) != null && rbac.UserId == context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault() && rbac.ParentId == intParentId && rbac.CreatedById == strSessionUserId) ||
                                     (rbac.TenantId == intTenantId && rbac.ModuleId == intModuleId && (context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault()) != null && rbac.UserId == context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault() && rbac.ParentId == intParentId && context.UserTenants.Where(ut => ut.UserId == rbac.UserId && ut.TenantId == intTenantId).Select(ut => ut.UserId == rbac.UserId).FirstOrDefault() == true))

                                     select new RbacGroups
                                     {
                                         // Per-user grants on this task. The row's UserId must be
                                         // a member of the row's group through UserGroup, and the
                                         // row must have been created by the caller or its user
                                         // must belong to this tenant through UserTenants. UserId
                                         // keeps the stored key here.
                                         Id = rbac.Id,
                                         GroupId = rbac.GroupId,
                                         Group = new
                                         {
                                             GroupId = rbac.Group.GroupDesc
                                         },
                                         TenantId = rbac.Tenants.Id,
                                         Tenant = new
                                         {
                                             TenantDesc = rbac.Tenants.TenantName
                                         },
                                         UserId = rbac.UserId,
                                         Users = new
                                         {
                                             UserName = rbac.User.FirstName + " " + rbac.User.LastName,
                                             UserEmail = rbac.User.Email
                                         },
                                         ParentId = rbac.ParentId,
                                         ModuleId = rbac.ModuleId,
                                         Module = new
                                         {
                                             ModuleDesc = rbac.Module.ModuleDesc
                                         },
                                         IsPublic = rbac.IsPublic,
                                         IsValidated = rbac.IsPublic,
                                         ValidatedById = context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedById).FirstOrDefault(),
                                         ValidatedDate = context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedDate.Value).FirstOrDefault().ToString(),
                                         ValidatedTime = context.Tasks.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedTime).FirstOrDefault(),
                                         CreatedById = rbac.CreatedById,
                                         CreatedByUser = new
                                         {
                                             FirstName = rbac.CreatedBy.FirstName.Trim() + " " + rbac.CreatedBy.LastName.Trim()
                                         },
                                         CreatedDate = rbac.CreatedDate,
                                         CreatedTime = rbac.CreatedTime,
                                         UpdatedById = rbac.UpdatedBy,
                                         UpdatedDate = rbac.UpdatedDate,
                                         UpdatedTime = rbac.UpdatedTime
                                     };

            // The result is ordered as public block, then caller-visible rows, then per-user
            // grants. A row that satisfies more than one block is kept each time.
            Rbacs.AddRange(await queryRbacRecord.ToListAsync());
            Rbacs.AddRange(await queryRecordsForModules.ToListAsync());

            return Rbacs;
        }

        /************************** TASKS ACCESS MANAGEMENT *************************/


        /************************** THREATS ACCESS MANAGEMENT *************************/


        public static async Task<IQueryable<threats>> GetThreats(ATLASDbContext context, IUserService userSvc, string strUser, System.Security.Principal.IIdentity identity)
        {
            // Returns the threats the user may see in their default tenant as a deferred query,
            // with the same tenant and role lookup as GetTasks.
            string strSessionTenantIdentifier, strSessionUserId, strSessionUserRole;
            int tenantId;
            bool result = await CommonHelper.UserRolesCheck(context, userSvc, identity);

            // The user must have a UserTenants row marked IsDefault. Its TenantId is the
            // identifier string resolved next.
            strSessionTenantIdentifier = (await context.UserTenants.Where(x => x.UserId == strUser).Where(x => x.IsDefault == true).FirstOrDefaultAsync()).TenantId;

            // An identifier with no matching tenant yields 0, and then no threat matches the
            // tenant filter.
            tenantId = await context.Tenants.Where(x => x.Identifier == strSessionTenantIdentifier).Select(x => x.Id).FirstOrDefaultAsync();

            strSessionUserId = strUser;
            // The role comes from the user's UserTenants row for the resolved tenant, which must
            // exist.
            strSessionUserRole = (await context.UserTenants.Where(x => x.UserId == strUser)
                                                    .Where(x => x.TenantId == tenantId).FirstOrDefaultAsync()).RoleId;

            // Every threat of the tenant. This query is returned unchanged for role "1".
            IQueryable<threats> threats = from threat in context.Threats
                                          where threat.TenantsId == tenantId
                                          select threat;


            // Any other role gets the narrowed query below in place of the tenant-wide one.
            if (strSessionUserRole != "1")
            {
                // IS USER A ASSIGNEE FOR THIS THREAT
                IQueryable<int> queryUserAssigned = from m in context.threatassignment.AsNoTracking()
                                                    where m.threats.CreatedById == strSessionUserId ||
                                                    m.ProcessOwnerId == strSessionUserId ||
                                                    m.ResponsibleUserId == strSessionUserId
                                                    select m.threats.Id;

                // A threat passes if it is public, or if the user created it or is the
                // ProcessOwner or ResponsibleUser in a threatassignment row. It also passes if its
                // SupplyChainId is the ParentId of a module 6 row with GroupId at most 2 that is
                // granted to this user, or that has no user and is public.
                threats = from threat in context.Threats
                          where threat.TenantsId == tenantId

                          where threat.IsPublic == true ||

                          queryUserAssigned.Contains(threat.Id) ||

                          (from rbac in context.RbacGroups
                                                   where rbac.TenantId == tenantId && rbac.ModuleId == 6 && rbac.UserId == strUser && rbac.GroupId <= 2
                                                   select rbac.ParentId).Contains(threat.SupplyChainId) ||


                          (from rbac in context.RbacGroups
                                                   where rbac.TenantId == tenantId && rbac.ModuleId == 6 && rbac.UserId == null && rbac.GroupId <= 2
                                                   where rbac.IsPublic == true
                                                   select rbac.ParentId).Contains(threat.SupplyChainId)



                          select threat;

            }

            // Returned unexecuted, so the caller's own filters and paging run in the same database
            // query.
            return threats;

        }

        /// <summary>
        /// Threat counterpart of CanUpdateTasks. Role "1" may always update; otherwise the threat
        /// must be public or linked through RbacGroups to its supply chain or to that chain's
        /// parent.
        /// </summary>
        public static async Task<bool> CanUpdateThreats(ATLASDbContext context, IUserService userSvc, int intParentId, string strUserName, System.Security.Principal.IIdentity identity)
        {

            string strSessionTenantIdentifier, strSessionUserId, strSessionUserRole;
            int tenantId;

            bool result = await CommonHelper.UserRolesCheck(context, userSvc, identity);

            // The tenant comes from the user's default UserTenants row and the role from the row
            // for that tenant, as in GetThreats.
            strSessionTenantIdentifier = (await context.UserTenants.Where(x => x.UserId == strUserName).Where(x => x.IsDefault == true).FirstOrDefaultAsync()).TenantId;

            tenantId = await context.Tenants.Where(x => x.Identifier == strSessionTenantIdentifier).Select(x => x.Id).FirstOrDefaultAsync();

            strSessionUserId = strUserName;
            strSessionUserRole = (await context.UserTenants.Where(x => x.UserId == strUserName)
                                                    .Where(x => x.TenantId == tenantId).FirstOrDefaultAsync()).RoleId;

            // Role "1" returns before the threat is even loaded.
            if (strSessionUserRole == "1")
            {
                return true;
            }

            // The threat must exist in this tenant, because SupplyChainId and IsPublic are read
            // from it below.
            threats threat = context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == tenantId).FirstOrDefault();


            // The update is allowed if SupplyChainId equals the ParentId of the user's module 6
            // row, or of a user-less module 6 row that is public or created by the user, both with
            // GroupId at most 2. It is also allowed if the threat is public, or if a module 5 row
            // (the user's own, or a public user-less one, GroupId 1 or 2) has a ParentId equal to
            // the chain's ChainParentId. Each subquery compares only its first row.
            if ((threat.SupplyChainId == (from rbac in context.RbacGroups
                                          where rbac.TenantId == tenantId && rbac.ModuleId == 6 && rbac.UserId == strUserName && rbac.GroupId <= 2
                                          select rbac.ParentId).FirstOrDefault()) ||

                threat.IsPublic == true ||
                threat.SupplyChainId == (from rbac in context.RbacGroups
                                         where rbac.TenantId == tenantId && rbac.ModuleId == 6 && rbac.UserId == null && rbac.GroupId <= 2
                                         where rbac.IsPublic == true ||
                                         rbac.CreatedById == strSessionUserId
                                         select rbac.ParentId).FirstOrDefault() ||

                (from rbac in context.RbacGroups
                 where rbac.TenantId == tenantId && rbac.ModuleId == 5 && rbac.UserId == strUserName
                 && (rbac.GroupId == 1 || rbac.GroupId == 2)

                 select rbac.ParentId).FirstOrDefault() ==

                (from supplychain in context.SupplyChain
                 where supplychain.TenantsId == tenantId && supplychain.Id == threat.SupplyChainId
                 select supplychain.ChainParentId).FirstOrDefault() ||

                (from rbac in context.RbacGroups
                 where rbac.TenantId == tenantId && rbac.ModuleId == 5 && rbac.UserId == null
                 && (rbac.GroupId == 1 || rbac.GroupId == 2) && rbac.IsPublic == true
                 select rbac.ParentId).FirstOrDefault() ==

                (from supplychain in context.SupplyChain
                 where supplychain.TenantsId == tenantId && supplychain.Id == threat.SupplyChainId
                 select supplychain.ChainParentId).FirstOrDefault()


               )

            {

                // strSessionUserId holds strUserName, so a matching condition always ends here
                // with true.
                if (strSessionUserId == strUserName)
                {
                    return true;
                }
            }

            // No alternative matched the threat.
            return false;

        }

        /// <summary>
        /// Follows the same steps as the task version for a threat: an optional private owner row,
        /// then the requested row, then the refreshed threat list.
        /// </summary>
        private static async Task<List<RbacGroups>> CreateRbacRecordForThreats(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, int intGroupId, int intPermissionType, string? strSessionUserId)
        {

            // The threat must exist in this tenant, because its SupplyChainId and CreatedById are
            // read below.
            threats task = await context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();
            // The public check runs on the threat's supply chain through the supply chain helper.
            bool isPublicGrandparent = await GetGrandparentPermissionForSupplyChain(context, task.SupplyChainId, intTenantId);

            // This reads creator, OR (admin AND threat private AND chain private). For example, an
            // admin who did not create a private threat on a private chain gets the owner row, but
            // the same admin on a public threat does not.
            if (task.CreatedById == strSessionUserId || isAdmin == true && task.IsPublic == false && isPublicGrandparent == false)
            {
                RbacGroups record = new RbacGroups();

                // GroupId 1 on a private row with no UserId, the same shape as the task owner row.
                record.GroupId = 1;  // HARDCODE OWNER IF ISADMIN IS TRUE !!!!!!!!!!!!!!!!!!
                record.ParentId = intParentId;
                record.TenantId = intTenantId;
                record.ModuleId = intModuleId;
                record.IsPublic = false;

                await context.RbacGroups.AddAsync(record);
                // Saved before the requested row is built, in its own call.
                await context.SaveChangesAsync();

            }

            RbacGroups group = new RbacGroups();

            // The requested row for this threat and module, with no UserId.
            group.GroupId = intGroupId;
            group.ParentId = intParentId;
            group.TenantId = intTenantId;
            group.ModuleId = intModuleId;

            // 1 means public; every other value gives a private row.
            if (intPermissionType == 1)
            {
                group.IsPublic = true;
            }

            else
            {
                group.IsPublic = false;
            }

            await context.RbacGroups.AddAsync(group);
            await context.SaveChangesAsync();

            // The caller receives the refreshed list for this threat and module, not the inserted
            // row.
            return await GetRbacRecordsForThreats(context, intTenantId, isAdmin, intModuleId, intParentId, strSessionUserId);

        }

        /// <summary>
        /// Removes the threat's RBAC rows and those of its direct child threats when the caller is
        /// an admin or the threat's creator, then returns the refreshed list for the deleted row's
        /// module.
        /// </summary>
        private static async Task<List<RbacGroups>> DeleteRbacRecordForThreats(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int intRbacId, string? strSessionUserId)
        {

            //Get Parent Record
            threats task = await context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();

            //Get the Rbac record
            var queryCurrentRbacRecord = context.RbacGroups.AsNoTracking().Where(x => x.Id == intRbacId && x.ParentId == intParentId && x.TenantId == intTenantId);
            // First throws if the row id does not belong to this threat and tenant. In that case
            // the method stops before any removal.
            RbacGroups currentRbacRecord = queryCurrentRbacRecord.First();

            // Saved for the final list, because the row itself is removed below.
            var currentModuleId = currentRbacRecord.ModuleId;

            // For any other caller nothing is removed, but the save and the final list still run.
            if (isAdmin || task.CreatedById == strSessionUserId)
            { // user is owner or admin... the rest of the criteria is irrelevant

                // User is admin or owner: Delete child records
                var queryChildrenRecords = context.RbacGroups.AsNoTracking().Where(x => x.ParentId == currentRbacRecord.ParentId && x.TenantId == intTenantId);

                // User is admin or owner: Delete parent private record
                var queryParentPrivateRecord = context.RbacGroups.AsNoTracking().Where(x => x.ParentId == intParentId && x.TenantId == intTenantId && x.IsPublic == false);

                // User is admin or owner: Delete rbac record
                var queryRecordsForDeletion = queryChildrenRecords.Union(queryParentPrivateRecord).Union(queryCurrentRbacRecord);
                // Because the current row was chosen with ParentId equal to this threat, the first
                // query already covers every RBAC row of the threat in the tenant, in every
                // module. RemoveRange enumerates the union and marks those rows deleted.
                context.RbacGroups.RemoveRange(queryRecordsForDeletion);

                //Get Children Records
                threats[] taskChildren = await context.Threats.Where(x => x.ParentId == intParentId).Where(x => x.TenantsId == intTenantId).ToArrayAsync();


                // Delete Children Records 
                foreach (threats child in taskChildren)
                {
                    // Child threats are those whose ParentId is this threat. Only their own RBAC
                    // rows are marked deleted, one level deep.
                    var queryChildRbacRecord = context.RbacGroups.AsNoTracking().Where(x => x.ParentId == child.Id && x.TenantId == intTenantId);
                    context.RbacGroups.RemoveRange(queryChildRbacRecord);
                }


            }

            // Commits every removal marked above in one call.
            await context.SaveChangesAsync();


            // CHECK IF THIS THREAT IS PRIVATE AND IF IT'S THE ONLY RECORD LEFT
            if (task.IsPublic == false)
            {
                // Counts rows whose ParentId is this threat's id, across all modules and tenants.
                IQueryable<RbacGroups> taskRbac = context.RbacGroups.Where(x => x.ParentId == task.Id);

                if (taskRbac.Count() == 0)
                {
                    threats currentRecord = await context.Threats.Where(x => x.Id == intParentId)
                                                                 .Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();

                    await context.SaveChangesAsync();

                }
            }

            // Uses the module id saved from the deleted row.
            return await RbacHelper.GetRbacRecordsForThreats(context, intTenantId, isAdmin, currentModuleId, intParentId, strSessionUserId);

        }

        /// <summary>
        /// Sets a threat's IsPublic flag when the caller is an admin or the threat's creator, and
        /// returns true on every path.
        /// </summary>
        private static async Task<bool> SetIsPublicForThreats(ATLASDbContext context, bool isAdmin, int intTenantId, int intParentId, int isPublic, string? strSessionUserId)
        {

            // Set Threat IsPublic column in Database
            threats currentRecord = await context.Threats.Where(x => x.Id == intParentId)
                                                 .Where(x => x.TenantsId == intTenantId).FirstOrDefaultAsync();


            // Callers who are neither admin nor creator leave the flag unchanged.
            if (!isAdmin && currentRecord.CreatedById != strSessionUserId) { return true; }

            // 1 sets public; any other number, such as 0, sets private.
            currentRecord.IsPublic = isPublic == 1 ? true : false;

            await context.SaveChangesAsync();
            return true;
        }

        /// <summary>
        /// Returns IsPublic of the threat with this id in this tenant. The threat must exist there,
        /// because the flag is read from the fetched row.
        /// </summary>
        private static async Task<bool> GetGrandparentPermissionForThreats(ATLASDbContext context, int intGrandparentId, int intTenantId)
        {

            // CHECK IF THE GRANDPARENT THREAT IS PUBLIC OR NOT
            threats task = await context.Threats.Where(x => x.TenantsId == intTenantId).Where(x => x.Id == intGrandparentId).FirstOrDefaultAsync();
            return task.IsPublic;

        }

        /// <summary>
        /// Builds the RBAC list for a threat the same way the task version does, taking the
        /// validation fields from the threat's ValidatedById, ValidatedDate and ValidatedTime.
        /// </summary>
        private static async Task<List<RbacGroups>> GetRbacRecordsForThreats(ATLASDbContext context, int intTenantId, bool isAdmin, int intModuleId, int intParentId, string? strSessionUserId)
        {
            List<RbacGroups> Rbacs = new List<RbacGroups>();
            // The threat is found by id alone. FirstAsync throws if none matches.
            bool isPublic = await (from threats in context.Threats where threats.Id == intParentId select threats.IsPublic).FirstAsync();

            IQueryable<RbacGroups> queryRbacRecord;
            IQueryable<RbacGroups> queryRecordsForModules;


            // Only a public threat adds the leading block of public user-less rows.
            if (isPublic)
            {
                // Get the Public record and the current threat record
                queryRbacRecord = from rbac in context.RbacGroups
                                  where rbac.TenantId == intTenantId
                                  where rbac.ModuleId == intModuleId
                                  where rbac.ParentId == intParentId && rbac.UserId == null
                                  where rbac.IsPublic == true

                                  select new RbacGroups
                                  {
                                      // UserId carries the user's UserName in this projection.
                                      // ValidatedDate is the threat's ValidatedDate.Value turned
                                      // into a string.
                                      Id = rbac.Id,
                                      GroupId = rbac.GroupId,
                                      Group = new
                                      {
                                          GroupId = rbac.Group.GroupDesc
                                      },
                                      TenantId = rbac.Tenants.Id,
                                      Tenant = new
                                      {
                                          TenantDesc = rbac.Tenants.TenantName
                                      },
                                      UserId = rbac.User.UserName,
                                      Users = new
                                      {
                                          UserName = rbac.User.FirstName + " " + rbac.User.LastName,
                                          UserEmail = rbac.User.Email
                                      },
                                      ParentId = rbac.ParentId,
                                      ModuleId = rbac.ModuleId,
                                      Module = new
                                      {
                                          ModuleDesc = rbac.Module.ModuleDesc
                                      },
                                      IsPublic = rbac.IsPublic,
                                      IsValidated = rbac.IsPublic,
                                      ValidatedById = context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedById).FirstOrDefault(),
                                      ValidatedDate = context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedDate.Value).FirstOrDefault().ToString(),
                                      ValidatedTime = context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedTime).FirstOrDefault(),
                                      CreatedById = rbac.CreatedById,
                                      CreatedByUser = new
                                      {
                                          FirstName = rbac.CreatedBy.FirstName.Trim() + " " + rbac.CreatedBy.LastName.Trim()
                                      },
                                      CreatedDate = rbac.CreatedDate,
                                      CreatedTime = rbac.CreatedTime,
                                      UpdatedById = rbac.UpdatedBy,
                                      UpdatedDate = rbac.UpdatedDate,
                                      UpdatedTime = rbac.UpdatedTime
                                  };

                // These public rows form the front of the list.
                Rbacs = await queryRbacRecord.ToListAsync();

            }


            // Get the Private records (maybe) and the threat record
            queryRbacRecord = from rbac in context.RbacGroups
                              where rbac.TenantId == intTenantId
                              where rbac.ModuleId == intModuleId
                              where ((rbac.ParentId == intParentId && rbac.UserId == null && isAdmin == true) ||
                              (rbac.ParentId == intParentId && rbac.UserId == null && rbac.CreatedById == strSessionUserId) ||
                              rbac.IsPublic == true)
                              select new RbacGroups
                              {
                                  // User-less rows of this threat are kept for admins or for their
                                  // creator. The public branch has no parent condition, so every
                                  // public row of this tenant and module is also returned,
                                  // whichever threat it belongs to.
                                  Id = rbac.Id,
                                  GroupId = rbac.GroupId,
                                  Group = new
                                  {
                                      GroupId = rbac.Group.GroupDesc
                                  },
                                  TenantId = rbac.Tenants.Id,
                                  Tenant = new
                                  {
                                      TenantDesc = rbac.Tenants.TenantName
                                  },
                                  UserId = rbac.User.UserName,
                                  Users = new
                                  {
                                      UserName = rbac.User.FirstName + " " + rbac.User.LastName,
                                      UserEmail = rbac.User.Email
                                  },
                                  ParentId = rbac.ParentId,
                                  ModuleId = rbac.ModuleId,
                                  Module = new
                                  {
                                      ModuleDesc = rbac.Module.ModuleDesc
                                  },
                                  IsPublic = rbac.IsPublic,
                                  IsValidated = rbac.IsPublic,
                                  ValidatedById = context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedById).FirstOrDefault(),
                                  ValidatedDate = context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedDate.Value).FirstOrDefault().ToString(),
                                  ValidatedTime = context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedTime).FirstOrDefault(),
                                  CreatedById = rbac.CreatedById,
                                  CreatedByUser = new
                                  {
                                      FirstName = rbac.CreatedBy.FirstName.Trim() + " " + rbac.CreatedBy.LastName.Trim()
                                  },
                                  CreatedDate = rbac.CreatedDate,
                                  CreatedTime = rbac.CreatedTime,
                                  UpdatedById = rbac.UpdatedBy,
                                  UpdatedDate = rbac.UpdatedDate,
                                  UpdatedTime = rbac.UpdatedTime
                              };

            // Single out the Users that are assigned to the threat

            queryRecordsForModules = from rbac in context.RbacGroups
                                     where ((rbac.TenantId == intTenantId && rbac.ModuleId == intModuleId && (context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault()) != null && rbac.UserId == context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault() && rbac.ParentId == intParentId && rbac.CreatedById == strSessionUserId) ||
                                     (rbac.TenantId == intTenantId && rbac.ModuleId == intModuleId && (context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault()) != null && rbac.UserId == context.UserGroup.Where(ug => ug.UserId == rbac.UserId && rbac.GroupId == ug.GroupId).Select(u => u.UserId).FirstOrDefault() && rbac.ParentId == intParentId && context.UserTenants.Where(ut => ut.UserId == rbac.UserId && ut.TenantId == intTenantId).Select(ut => ut.UserId == rbac.UserId).FirstOrDefault() == true))

                                     select new RbacGroups
                                     {
                                         // Keeps per-user grants on this threat whose user is in
                                         // the row's group through UserGroup, and only if the
                                         // caller created the row or the user belongs to this
                                         // tenant through UserTenants. UserId is the stored key
                                         // here.
                                         Id = rbac.Id,
                                         GroupId = rbac.GroupId,
                                         Group = new
                                         {
                                             GroupId = rbac.Group.GroupDesc
                                         },
                                         TenantId = rbac.Tenants.Id,
                                         Tenant = new
                                         {
                                             TenantDesc = rbac.Tenants.TenantName
                                         },
                                         UserId = rbac.UserId,
                                         Users = new
                                         {
                                             UserName = rbac.User.FirstName + " " + rbac.User.LastName,
                                             UserEmail = rbac.User.Email
                                         },
                                         ParentId = rbac.ParentId,
                                         ModuleId = rbac.ModuleId,
                                         Module = new
                                         {
                                             ModuleDesc = rbac.Module.ModuleDesc
                                         },
                                         IsPublic = rbac.IsPublic,
                                         IsValidated = rbac.IsPublic,
                                         ValidatedById = context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedById).FirstOrDefault(),
                                         ValidatedDate = context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedDate.Value).FirstOrDefault().ToString(),
                                         ValidatedTime = context.Threats.Where(x => x.Id == intParentId).Where(x => x.TenantsId == intTenantId).Select(x => x.ValidatedTime).FirstOrDefault(),
                                         CreatedById = rbac.CreatedById,
                                         CreatedByUser = new
                                         {
                                             FirstName = rbac.CreatedBy.FirstName.Trim() + " " + rbac.CreatedBy.LastName.Trim()
                                         },
                                         CreatedDate = rbac.CreatedDate,
                                         CreatedTime = rbac.CreatedTime,
                                         UpdatedById = rbac.UpdatedBy,
                                         UpdatedDate = rbac.UpdatedDate,
                                         UpdatedTime = rbac.UpdatedTime
                                     };

            // Appends the caller-visible rows and then the per-user grants after any public block,
            // without removing duplicates between blocks.
            Rbacs.AddRange(await queryRbacRecord.ToListAsync());
            Rbacs.AddRange(await queryRecordsForModules.ToListAsync());

            return Rbacs;
        }

        /************************** THREATS ACCESS MANAGEMENT *************************/

    }
}
