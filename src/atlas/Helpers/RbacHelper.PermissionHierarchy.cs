using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
 
namespace atlas.Helpers
{
    /// <summary>
    /// Queries block synchronously inside the async builder because GetNodeExpAndEditPermission is
    /// called from an object initializer; the context must not be used concurrently while the tree
    /// is built.
    /// </summary>
    public static partial class RbacHelper
    {
        /// <summary>
        /// Recursive function that gets references to child rbac memberships and generates a hierarchy
        /// </summary>
        public static async Task<List<RbacGroups>> GetPermissions(int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context)
        {
            //Get all permissions of the rbac that is being queried    
            rbac rbElement = await context.rbac.AsNoTracking().FirstOrDefaultAsync(x => x.Id == intRbacId);

            //Build our ienumerable<struct> object to encapsulate our permission properties
            var result = new List<RbacGroups>();

            //Get inheritance (if any)
            int intInheritingId = await context.tenant_rbac_rel
                .AsNoTracking()
                .Where(x => x.RbacId == intRbacId && x.tenant.genesis_tenant_id == intTenantId)
                .Select(x => x.InheritingRbacId)
                .FirstOrDefaultAsync();
                    
            //Go through this rbac's permissions and encapsulate the logging with the relevant fields
            //However, criteria is if the permissions are explicitly defined and if its on the preprogrammed hierarchy
            if (rbElement != null && ShowPermission(rbElement)) {

                // When the tenant relation names an inheriting rbac (id > 0), all five rights are
                // reported as false, so the node is shown with no rights of its own. With no
                // relation row FirstOrDefaultAsync yields 0, which counts as not inheriting.
                result.Add(new RbacGroups { 

                    RbacId = intParentId, 

                    RbacDescendantId = intRbacId,

                    RbacName = rbElement.rbac_name,

                    Create = intInheritingId > 0 ? false : rbElement.Create,

                    Read = intInheritingId > 0 ? false : rbElement.Read,

                    Update = intInheritingId > 0 ? false : rbElement.Update,

                    Delete = intInheritingId > 0 ? false : rbElement.Delete,

                    Select = intInheritingId > 0 ? false : rbElement.Select,

                    ReadExpanded = isAdmin ? 2 : GetNodeExpAndEditPermission(strSessionUserId, 'R', rbElement.Id, intTenantId, context),
                    
                    UpdateExpanded = isAdmin ? 2 : GetNodeExpAndEditPermission(strSessionUserId, 'U', rbElement.Id, intTenantId, context)

                });

                //Within the rbac table, the preprogrammed hierarchy values have no parent
                if (intParentId > 0) 
                {
                    //Declare an array of all the preprogrammed hierarchy permissions
                    string[] rbacHierarchy = ["Reports", "Operations", "System", "Defects", "Admin", "Subscription"];

                    /* For each rbac element we recieved, build out the hierarchy by recursing the method,
                     * passing in the parent id until the preprogrammed field nodes have been exhausted.
                     * Each awaited call appends its results to this method's list.
                     * The recursion is terminated due to the permissions / sub hierarchy array not being empty, and when there are no more
                     * permissions assigned in the database left
                    */
                    List<rbac> rbLowerhierarchyPermissions = await context.tenant_rbac_rel
                        .AsNoTracking()
                        .SelectMany(x => x.InheritingRbac == null ? new List<rbac>() { x.Rbac } : new List<rbac>() { x.Rbac, x.InheritingRbac })
                        .Where(x => x.ApplicationPath == rbElement.ApplicationPath)
                        .Where(x => x.parent_id == rbElement.Id)
                        .Where(x => x.Create == true || x.Read == true || x.Update == true || x.Delete == true || x.Select == true)
                        .Where(x => rbacHierarchy.Contains(x.rbac_name.Split(' ')[0]))
                        .Where(x => x.entity_permission_rel.Select(p => p.tenant_id).Contains(intTenantId))
                        .Distinct()
                        .ToListAsync();

                    // The list is materialized before recursing, so each nested call can query the
                    // same context without an open reader.
                    foreach (var s in rbLowerhierarchyPermissions)
                    {
                        // Each child keeps the original intParentId, so descendants are flattened
                        // under the caller's parent rather than under their direct parent.
                        // Recursion ends when a node has no qualifying children; a cycle in
                        // parent_id would not terminate.
                        result.AddRange(await GetPermissions(intParentId, s.Id, intTenantId, isAdmin, strSessionUserId, context));
                    }
                }
            }

            //If the current rbac element has child permissions listed within the database, but doesn't have a parents id (e.g. core modules), then get its child permissions and pass on the to recurse the hierarchy
            //Additionally, put in guard clauses to identify system permissions to return them properly

            /* Criteria Checks Given
             * The rbac needs permissions assigned to via the has_permissions field
             * It must be one of the six basic modules above (Reports, Operations, System, Defects, Admin, Subscription, 
             * It must also have zero permissions assigned to itself (i.e. being render within the desired context is no longer required)
            */
            IQueryable<rbac> rbLowerhierarchyPermissions2 = context.tenant_rbac_rel
                .AsNoTracking()
                .SelectMany(x => x.InheritingRbac == null ? new List<rbac>() { x.Rbac } : new List<rbac>() { x.Rbac, x.InheritingRbac })
                .Where(x => x.parent_id == rbElement.Id)
                .Where(x => x.Is_permission == true);

            // Runs even when rbElement is hidden; a null rbElement skips this block.
            // Only a node with no rights of its own whose path starts with a core
            // module reaches its Is_permission children, and they are re-queried for each
            // enumeration.
            if (
                    rbElement != null &&
                    rbLowerhierarchyPermissions2.Any() &&
                    rbElement.Create == false &&
                    rbElement.Read == false &&
                    rbElement.Update == false &&
                    rbElement.Delete == false &&
                    rbElement.Select == false &&
                    new string[] { "Reports", "Operations", "System", "Defects", "Admin", "Subscription" }.Contains(rbElement.ApplicationPath.Split(":")[0])
                )
            {

                //Get their permissions and feed them back into the method
                foreach (var b in await rbLowerhierarchyPermissions2.ToListAsync())
                {
                    // Here intRbacId becomes the parent for the children, unlike the first branch,
                    // which keeps intParentId so nested results all point at the same top node.
                    List<RbacGroups> sb = await GetPermissions(intRbacId, b.Id, intTenantId, isAdmin, strSessionUserId, context);

                    result.AddRange(sb);
                }

            }


            // Order is depth-first: the node itself, then its hierarchy children, then its
            // Is_permission children. An unknown or hidden id with no qualifying children yields
            // an empty list.
            return result;
        }

        /// <summary>
        /// Helper static method that checks if a particular rbac needs to be shown by the hierarchy builder
        /// </summary>
        static bool ShowPermission(rbac rbElement)
        {
            //First check if the application path is configure with the default set of permissions for system components
            //Next, check if a rbac has had any permissions assigned -- return true, if at least one was assigned in the base rbac from db
            return new string[] { "Reports", "Operations", "System", "Defects", "Admin", "Subscription" }.Contains(rbElement.ApplicationPath.Split(":")[0])
                && 
                    (rbElement.Create ||
                    rbElement.Read ||
                    rbElement.Update ||
                    rbElement.Delete ||
                    rbElement.Select);
        }

        /// <summary>
        /// Helper method to check if a particular node should be expanded (Read) or not (Update) for indivduial permissions
        /// 
        /// This allows nodes to control what the default row click behaviour triggers in the dashboard. If a user is an admin,
        /// they will by default have the Expand/Collapse nodes
        /// </summary>
        static int GetNodeExpAndEditPermission(string varUserId, char blReadExpandPermission, int rbac_id, int tenant_id, ATLASDbContext contxt)
        {

            // This lookup does not depend on the arguments, yet it runs on every call, twice per
            // node. A missing row makes every non-admin tree build throw.
            rbac rbacObject = contxt.rbac.AsNoTracking().FirstOrDefault(x => x.ApplicationPath == "Admin:User Management:Manage Users:Users:User Rows" && x.rbac_name == "User GUID");

            if (rbacObject == null) {
                // The exception is raised for missing configuration, not a null argument; the
                // message is passed as the parameter name.
                throw new ArgumentNullException("No Hierarchical Rbac Node provided"); 
            }

            //User must have "user guid" rbac permissions in order to see the assigned itemized checkboxes
            bool blUserPermission = contxt.entity_permission_rel
                .AsNoTracking()
                .Where(x => x.table_id == tenant_id && x.rbac_id == rbacObject.Id && x.table_name == "wh_can_view")
                .Where(x => 
                    (x.column_value == "ALL") || 
                    (x.column_value == "PERSONAL" && varUserId == System.Text.RegularExpressions.Regex.Replace(x.filter_value, @"[{}]", string.Empty)))
                .Any();

            // Users without the "User GUID" permission always get 2, the same value admins get, so
            // overrides apply only to users holding that permission.
            if (blUserPermission == true)
            {
                if (blReadExpandPermission == 'R') {

                    // 2 means the row click expands or collapses; 1 means the stored override
                    // stops expansion. With no settings row for this tenant, user and node, the
                    // default is 2.
                    return contxt.tenantProductSettings_NodeReadExpand
                        .AsNoTracking()
                        .Where(x => x.TenantID == tenant_id && x.UserId == varUserId && x.RbacID == rbac_id)
                        .Select(x => x.ReadExpandValue ? 2 : 1) //Return 1 if there is an override to disable 'read because it is a read then select another node scenario. This means the node will not expand -- 2 is expand/collapse UI
                        .FirstOrDefault(2); //If no results returned, assume the user has read expand permissions to all nodes via default
                }
                else
                { //Ensure that the node isn't an admin or user editting only.

                    // Any char other than 'R' reads EditValue, using the same table and the same
                    // 1/2 encoding, again defaulting to 2 when no row exists.
                    return contxt.tenantProductSettings_NodeReadExpand
                        .AsNoTracking()
                        .Where(x => x.TenantID == tenant_id && x.UserId == varUserId && x.RbacID == rbac_id)
                        .Select(x => x.EditValue ? 2 : 1)
                        .FirstOrDefault(2);
                }
            }

            // Reached only when the user lacks the permission; it keeps the default expand/edit
            // behaviour.
            return 2;
        }
    }
}
