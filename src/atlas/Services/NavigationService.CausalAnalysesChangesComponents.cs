/*
 * Builds the navigation tree's ancestry for a causal analysis, a change or a component. Each
 * finder loads a few columns of one record by id, turns it into a NavigationNode with a
 * module-specific link, and passes it with its child counts to CreateNodes, together with the
 * shared treeData list. If CheckParent accepts the record's parent, the finder awaits Find on that
 * parent, so the chain repeats one level up until a record has no accepted parent or is not found.
 */
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace atlas.Services;

public partial class NavigationService : INavigationService
{
    private async Task FindCausalAnalysis(int intId, List<NavigationNode> treeData)
    {
        // The projection reads only the columns used below, and FirstOrDefaultAsync returns null
        // for an unknown id, in which case nothing is created and no parent lookup happens.
        var causal = await _dataRepository.Read<CausalAnalysis>()
                                          .Where(x => x.Id == intId)
                                          .Select(x => new { x.Id, x.Title, x.ParentId, x.ParentModule })
                                          .FirstOrDefaultAsync();
        if (causal != null)
        {
            var causalNode = new NavigationNode
            {
                text = $"{causal.Title} (ID: {causal.Id})",
                link = $"/modules/causals/{causal.Id}",
                module = "CausalAnalysis",
                moduleMappedName = "causalanalysis"
            };
            // The counts must be awaited first because CreateNodes takes them as an argument for
            // this node.
            var causalCounts = await GetChildrenCounts(intId, "causalanalysis");
            CreateNodes(causalNode, causalCounts, intId, "causalanalysis", treeData);
            // The parent is visited only after this record's nodes are created, so nodes for id 5
            // are produced before those of its parent.
            if (CheckParent(causal.ParentModule, causal.ParentId))
            {
                // The null-forgiving operator assumes that CheckParent rejects a null
                // ParentModule.
                await Find(causal.ParentId, causal.ParentModule!, treeData);
            }
        }
    }

    private async Task FindChange(int intId, List<NavigationNode> treeData)
    {
        var change = await _dataRepository.Read<Changes>()
                                          .Where(x => x.Id == intId)
                                          .Select(x => new { x.Id, x.Title, x.ParentId, x.ParentModule })
                                          .FirstOrDefaultAsync();
        if (change != null)
        {
            var changeNode = new NavigationNode
            {
                text = $"{change.Title} (ID: {change.Id})",
                link = $"/modules/changes/{change.Id}",
                module = "Change",
                moduleMappedName = "changes"
            };
            // Same sequence as for causal analyses, keyed by "changes".
            var changeCounts = await GetChildrenCounts(intId, "changes");
            CreateNodes(changeNode, changeCounts, intId, "changes", treeData);
            if (CheckParent(change.ParentModule, change.ParentId))
            {
                // Recursion through Find continues upward from the change's parent.
                await Find(change.ParentId, change.ParentModule!, treeData);
            }
        }
    }

    private async Task FindComponent(int intId, List<NavigationNode> treeData)
    {
        var component = await _dataRepository.Read<Components>()
                                              .Where(x => x.Id == intId)
                                              .Select(x => new { x.Id, x.Title, x.SecurityPlansId })
                                              .FirstOrDefaultAsync();
        if (component != null)
        {
            var componentNode = new NavigationNode
            {
                text = $"{component.Title} (ID: {component.Id})",
                link = $"/modules/components/{component.Id}",
                module = "Component",
                moduleMappedName = "components"
            };
            var componentCounts = await GetChildrenCounts(intId, "components");
            CreateNodes(componentNode, componentCounts, intId, "components", treeData);
            // A component's parent is always treated as a security plan, and the && makes a null
            // SecurityPlansId end the walk before .Value is read.
            if (component.SecurityPlansId != null && CheckParent("securityplans", component.SecurityPlansId.Value))
            {
                await Find(component.SecurityPlansId.Value, "securityplans", treeData);
            }
        }
    }
}
