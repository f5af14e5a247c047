using System.Linq;
using System.Linq.Expressions;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services;

public partial class NavigationService(IDataRepository dataRepository) : INavigationService
{
    /// <summary>
    /// Appends nodes to treeData rather than returning them, so the caller owns the list and gets
    /// all levels in it; an unknown module string or an id with no row adds nothing.
    /// </summary>
    public async Task Find(int intId, string module, List<NavigationNode> treeData)
    {
        switch (module)
        {
            case "Requirement":
                await FindRequirement(intId, treeData);
                break;
            case "Risk":
                await FindRisk(intId, treeData);
                break;
            case "SecurityControl":
                await FindSecurityControl(intId, treeData);
                break;
            case "Dataset":
                await FindDataset(intId, treeData);
                break;
            case "Page":
                var dataPage = await _dataRepository.Read<pages>().Where(x => x.Id == intId)
                    .Select(x => new { x.Id, x.Title, x.DataDomainId }).FirstOrDefaultAsync();
                if (dataPage != null)
                {
                    var nodePage = new NavigationNode
                    {
                        text = dataPage.Title + " (ID: " + dataPage.Id + ")",
                        link = "/modules/pages/" + dataPage.Id,
                        module = "Page",
                        moduleMappedName = "pages"
                    };
                    // Children are counted under the plural route name, which differs from the
                    // singular module key used by Find.
                    var childrenCountsPage = await GetChildrenCounts(intId, "pages");
                    CreateNodes(nodePage, childrenCountsPage, intId, "pages", treeData);
                    if (CheckParent("data-domains", dataPage.DataDomainId))
                    {
                        // Find has no "data-domains" case, so this call adds nothing and the walk
                        // upward stops at the page.
                        await Find(dataPage.DataDomainId, "data-domains", treeData);
                    }
                }

                break;
        }
    }

    private async Task FindDataset(int intId, List<NavigationNode> treeData)
    {
        var dataDataset = await _dataRepository.Read<datasets>().Where(x => x.Id == intId)
            .Select(x => new { x.Id, x.Title, x.ParentId, x.ParentModule })
            .FirstOrDefaultAsync();
        if (dataDataset != null)
        {
            var nodeDataset = new NavigationNode
            {
                text = dataDataset.Title + " (ID: " + dataDataset.Id + ")",
                link = "/modules/datasets/" + dataDataset.Id,
                module = "Dataset",
                moduleMappedName = "datasets"
            };
            var childrenCountsDataset = await GetChildrenCounts(intId, "datasets");
            CreateNodes(nodeDataset, childrenCountsDataset, intId, "datasets", treeData);
            if (CheckParent(dataDataset.ParentModule, dataDataset.ParentId))
            {
                await Find(dataDataset.ParentId, dataDataset.ParentModule, treeData);
            }
        }
    }

    /// <summary>
    /// A parent is followed only when both module and id are present and the module is not "none"
    /// in any letter case; for example ("none", 5) and ("Risk", null) both end the walk.
    /// </summary>
    private static bool CheckParent(string? module, int? id)
    {
        return module != null && id != null && !module.Equals("none", StringComparison.OrdinalIgnoreCase);
    }

    private static void CreateNodes(NavigationNode node, ChildrenCounts childrenCounts, int parentId,
        string parentModule, List<NavigationNode> treeData)
    {
        // The node added last is the record the walk came up from (none at the start), so it
        // hangs under this node, by the same id and module this node's children receive.
        if (treeData.Count > 0)
        {
            treeData[^1].parentId = parentId;
            treeData[^1].parentModule = parentModule;
        }

        //Children
        foreach (var child in childrenCounts.Children)
        {
            // Child links are built from the mapped name returned by GetChildrenCounts, giving
            // "/modules/{mapped}/{id}" like the links built for the main nodes.
            var newNodeChild = new NavigationNode
            {
                text = child.Title + " (ID: " + child.Id + ")",
                link = "/modules/" + child.MappedName + "/" + child.Id,
                module = child.Name,
                moduleMappedName = child.MappedName,
                parentId = parentId,
                parentModule = parentModule
            };
            treeData.Add(newNodeChild);
        }

        // The node's own parentId and parentModule are set when its parent's nodes are created;
        // the top node keeps none.
        // Children are added before their owning node, and each recursive step appends after the
        // current one, so treeData runs from the starting item up toward the top, with each item's
        // children just ahead of it.
        treeData.Add(node);
    }
}
