/*
 * Builds navigation tree entries for four record kinds (associated risks, supply chain items,
 * tasks and security plans) by walking from one record up through its parents. Each method loads
 * only the record's id, display label and parent link from `_dataRepository`, then turns them into
 * a `NavigationNode` with a label and a link. It fetches child counts and hands the node and
 * counts to `CreateNodes` with the shared `treeData` list. Only after that does it call `Find` on
 * the parent, so the current record is handled before its ancestors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using atlas.Controllers;
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services;
public partial class NavigationService : INavigationService
{
    /// <summary>
    /// If no row has this id, nothing is added to `treeData` and no parent is visited; the method
    /// just completes.
    /// </summary>
    public async Task FindAssociatedRisk(int intId, List<NavigationNode> treeData)
    {
        // The anonymous projection limits the query to four columns instead of loading the whole
        // entity.
        var assRisks = await _dataRepository.Read<atlas.Models.AssociatedRisks>()
            .Where(x => x.Id == intId)
            .Select(x => new { x.Id, x.RiskDescription, x.ParentId, x.ParentModule })
            .FirstOrDefaultAsync();

        if (assRisks != null)
        {
            NavigationNode node = new()
            {
                text = $"{assRisks.RiskDescription} (ID: {assRisks.Id})",
                link = $"/modules/assrisks/{assRisks.Id}",
                moduleMappedName = moduleMappedNames.assrisks,
                module = nameof(atlas.Models.AssociatedRisks)
            };

            // The same mapped name goes to both `GetChildrenCounts` and `CreateNodes`, and it
            // matches the node's `moduleMappedName`.
            var counts = await GetChildrenCounts(intId, moduleMappedNames.assrisks);
            CreateNodes(node, counts, intId, moduleMappedNames.assrisks, treeData);

            // Always process parent if parent data is provided
            if (CheckParent(assRisks.ParentModule, assRisks.ParentId))
            {
                // `treeData` is passed on, so the parent's nodes are added to the same list this
                // record's nodes were given to.
                await Find(assRisks.ParentId, assRisks.ParentModule, treeData);
            }
        }
    }

    // Specialized method for SupplyChain module

    public async Task FindSupplyChain(int intId, List<NavigationNode> treeData)
    {
        var supplyChain = await _dataRepository.Read<atlas.Models.SupplyChain>()
            .Where(x => x.Id == intId)
            .Select(x => new { x.Id, x.Title, x.parentId, x.parentModule })
            .FirstOrDefaultAsync();

        if (supplyChain != null)
        {
            // For example, a record with Id 7 titled Vendor review gets the text "Vendor review
            // (ID: 7)" and the link "/modules/supplychain/7".
            NavigationNode node = new()
            {
                text = $"{supplyChain.Title} (ID: {supplyChain.Id})",
                link = $"/modules/supplychain/{supplyChain.Id}",
                moduleMappedName = "supplychain",
                module = "supplychain"
            };

            // The literal "supplychain" is repeated for the counts, the nodes and the node fields,
            // so all of them must change together.
            var counts = await GetChildrenCounts(intId, "supplychain");
            CreateNodes(node, counts, intId, "supplychain", treeData);

            // Always process parent if parent data is provided
            if (CheckParent(supplyChain.parentModule, supplyChain.parentId))
            {
                await Find(supplyChain.parentId, supplyChain.parentModule, treeData);
            }
        }
    }

    // Specialized method for Tasks module

    public async Task FindTask(int intId, List<NavigationNode> treeData)
    {
        var tasks = await _dataRepository.Read<atlas.Models.tasks>()
            .Where(x => x.Id == intId)
            .Select(x => new { x.Id, x.title, x.parentId, x.parentModule })
            .FirstOrDefaultAsync();

        if (tasks != null)
        {
            // Here `module` is "Task" while `moduleMappedName` and the link segment use "tasks".
            NavigationNode node = new()
            {
                text = $"{tasks.title} (ID: {tasks.Id})",
                moduleMappedName = "tasks",
                link = $"/modules/tasks/{tasks.Id}",
                module = "Task"
            };

            var counts = await GetChildrenCounts(intId, "tasks");
            CreateNodes(node, counts, intId, "tasks", treeData);

            // Always process parent if parent data is provided
            if (CheckParent(tasks.parentModule, tasks.parentId))
            {
                await Find(tasks.parentId, tasks.parentModule, treeData);
            }
        }
    }

    // Specialized method for SecurityPlans module
    public async Task FindSecurityPlan(int intId, List<NavigationNode> treeData)
    {
        // `SystemName` serves as the security plan's display label in place of a title.
        var securityPlans = await _dataRepository.Read<atlas.Models.security_plans>()
            .Where(x => x.Id == intId)
            .Select(x => new { x.Id, x.SystemName, x.ParentId, x.ParentModule })
            .FirstOrDefaultAsync();

        if (securityPlans != null)
        {
            NavigationNode node = new()
            {
                text = $"{securityPlans.SystemName} (ID: {securityPlans.Id})",
                link = $"/modules/securityplans/{securityPlans.Id}",
                moduleMappedName = "securityplans",
                module = "SecurityPlan"
            };

            var counts = await GetChildrenCounts(intId, "securityplans");
            CreateNodes(node, counts, intId, "securityplans", treeData);

            // Always process parent if parent data is provided
            if (CheckParent(securityPlans.ParentModule, securityPlans.ParentId))
            {
                // Within these methods, the walk upward stops when `CheckParent` returns false or
                // when a parent lookup finds no record.
                await Find(securityPlans.ParentId, securityPlans.ParentModule, treeData);
            }
        }
    }
}
