/*
 * Builds a nested tree of RBAC group nodes breadth-first, starting from the groups under a given
 * parent id. A queue pairs each parent id with the child list its results should fill. Each level
 * comes from GetRbacGroups and is enriched with the matching rbac record from ModelHelper. Only
 * modifiable items, or all items for an admin, enter the tree.
 */
using atlas.Helpers;
using atlas.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace atlas.Helpers{
    public static partial class RbacHelper{
        public static async Task<List<RbacGroups>> GetRbacGroupsTreeAsync(int intParentId, int intRbacId, int intTenantId, bool isAdmin, string strSessionUserId, ATLASDbContext context){
            // A null list marks the starting level, whose nodes go into rootGroups; every later
            // entry carries the children list of the node that enqueued it.
            var queue = new Queue<(int ParentId, List<RbacGroups> Groups)>();
            queue.Enqueue((intParentId, null));

            var rootGroups = new List<RbacGroups>();

            while (queue.Count > 0){
                var (currentParentId, parentGroups) = queue.Dequeue();
                var rbacgroups = await GetRbacGroups(currentParentId, intRbacId, intTenantId, strSessionUserId, context);

                foreach (var item in rbacgroups){
                    var rbac = await ModelHelper.GetRbacByIDAsync(item.rbac_id, context);
                    if (item.modifiable || isAdmin) {
                        var itemRbacGroup = new RbacGroups
                        {
                            id = item.id,
                            rbac_id = item.rbac_id,
                            full_text = rbac.description,
                            short_text = rbac.short_name,
                            rbac_method = rbac.method,
                            rbac_route = rbac.route,
                            rbac_type = rbac.type,
                            rbac_Tabledata = rbac.Tableview,
                            Tabledata = item.Tableview,
                            action_id = item.action_id,
                            tablemetadata = item.tablemetadata,
                            icon = item.icon,
                            state = item.state,
                            init_expanded = item.init_expanded,
                            parent_id = item.parent_id,
                            children = new List<RbacGroups>()
                        };

                        // Counts every stored row whose parent_id equals this rbac_id, so the
                        // count can include rows the modifiable filter leaves out.
                        itemRbacGroup.children_count = await context.atlas_rbac_groups.CountAsync(x => x.parent_id == item.rbac_id);
                        // For a non-admin this is always true, since only modifiable items reach
                        // here; for an admin it equals item.modifiable.
                        itemRbacGroup.modifiable = !isAdmin || item.modifiable;

                        if (parentGroups == null){
                            rootGroups.Add(itemRbacGroup);
                        } else{
                            parentGroups.Add(itemRbacGroup);
                        }

                        // IsGroup must parse as "true" (case-insensitive); any other text, or a
                        // failed parse, keeps the node a leaf.
                        if (bool.TryParse(rbac.IsGroup, out bool isGroup) && isGroup){
                            queue.Enqueue((item.rbac_id, itemRbacGroup.children));
                        }
                    }
                }
            }
            return rootGroups;
        }
    }
}
