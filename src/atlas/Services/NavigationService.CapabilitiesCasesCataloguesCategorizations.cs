/*
 * Builds navigation-tree nodes for capability, case, catalogue and categorization records, given a
 * record id. Each method reads just the id and display name of the matching record and builds a
 * NavigationNode labelled with both and linked under /modules/. It then fetches child counts for
 * that id and passes the node, counts and shared treeData list to CreateNodes. When no record
 * matches, the method does nothing. Only FindCase goes further: when CheckParent approves, it
 * calls Find on the case's parent.
 */
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;

namespace atlas.Services
{
    public partial class NavigationService : INavigationService
    {
        public async Task FindCapability(int intId, List<NavigationNode> treeData)
        {
            // The anonymous-type projection makes EF Core fetch only Id and Title.
            // FirstOrDefaultAsync yields null when no row has this id.
            var v = await _dataRepository.Read<Atlas.Models.Capabilities>().Where(x => x.Id == intId).Select(x => new { x.Id, x.Title })
                            .FirstOrDefaultAsync();
            if (v != null)
            {
                // Title "Risk" with Id 7 gives the text "Risk (ID: 7)" and the link
                // "/modules/capabilities/7". A null Title concatenates as an empty string, giving
                // " (ID: 7)".
                var currentNode = new NavigationNode
                {
                    text = v.Title + " (ID: " + v.Id + ")",
                    link = "/modules/capabilities/" + v.Id,
                    module = "Capability",
                    moduleMappedName = "capabilities"
                };
                // The same module key is used for the counts lookup and for CreateNodes.
                var counts = await GetChildrenCounts(intId, "capabilities");
                CreateNodes(currentNode, counts, intId, "capabilities", treeData);
            }
        }

        public async Task FindCase(int intId, List<NavigationNode> treeData)
        {
            // ParentId and ParentModule are also read here, because cases are the one kind here
            // whose ancestors are followed.
            var v = await _dataRepository.Read<Cases>().Where(x => x.Id == intId).Select(x => new { x.Id, x.Title, x.ParentId, x.ParentModule })
                            .FirstOrDefaultAsync();
            if (v != null)
            {
                var currentNode = new NavigationNode
                {
                    text = v.Title + " (ID: " + v.Id + ")",
                    link = "/modules/cases/" + v.Id,
                    module = "Case",
                    moduleMappedName = "cases"
                };
                var counts = await GetChildrenCounts(intId, "cases");
                CreateNodes(currentNode, counts, intId, "cases", treeData);
                // CreateNodes runs for this case before Find is called for its parent. Anything it
                // adds to treeData therefore comes before the parent's entries.
                if (CheckParent(v.ParentModule, v.ParentId))
                {
                    await Find(v.ParentId, v.ParentModule, treeData);
                }
            }
        }

        public async Task FindCatalogue(int intId, List<NavigationNode> treeData)
        {
            var v = await _dataRepository.Read<catalogues>().Where(x => x.Id == intId).Select(x => new { x.Id, x.Title })
                            .FirstOrDefaultAsync();
            if (v != null)
            {
                var currentNode = new NavigationNode
                {
                    text = v.Title + " (ID: " + v.Id + ")",
                    link = "/modules/catalogues/" + v.Id,
                    module = "Catalogue",
                    moduleMappedName = "catalogues"
                };
                var counts = await GetChildrenCounts(intId, "catalogues");
                CreateNodes(currentNode, counts, intId, "catalogues", treeData);
            }
        }

        public async Task FindCategorization(int intId, List<NavigationNode> treeData)
        {
            // Categorization stores its label in Name. Aliasing it to Title lets the node text be
            // built the same way as in the other methods.
            var v = await _dataRepository.Read<Categorization>().Where(x => x.Id == intId).Select(x => new { x.Id, Title = x.Name })
                            .FirstOrDefaultAsync();
            if (v != null)
            {
                // The singular "categorization" segment matches moduleMappedName and the key
                // passed below.
                var currentNode = new NavigationNode
                {
                    text = v.Title + " (ID: " + v.Id + ")",
                    link = "/modules/categorization/" + v.Id,
                    module = "Categorization",
                    moduleMappedName = "categorization"
                };
                var counts = await GetChildrenCounts(intId, "categorization");
                CreateNodes(currentNode, counts, intId, "categorization", treeData);
            }
        }
    }
}
