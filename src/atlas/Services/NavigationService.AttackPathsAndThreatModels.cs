/*
 * Builds navigation entries for a threat or a threat model picked by integer id, adding them to a
 * list the caller passes in. Each builder reads only the columns it needs and makes one node
 * labelled "Title (ID: n)" with a module link. It then fetches the child counts and passes the
 * node, the counts and the shared list to CreateNodes. Only the threat builder goes on upward,
 * calling Find on its parent when CheckParent allows it.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Atlas.Application.Models;
using AutoMapper;
using HtmlAgilityPack;
using LinqKit;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    public partial class NavigationService : INavigationService
    {

        private async Task BuildAttackPathNavigation(int intId, List<NavigationNode> treeData)
        {
            // Only four fields are loaded, which is all the node and the parent walk need. An
            // unknown id gives null, and the method then adds nothing.
            var data = await (_dataRepository.Read<threats>()
                                     .Where(x => x.Id == intId)
                                     .Select(x => new
                                     {
                                         Id = x.Id,
                                         Title = x.Title,
                                         ParentId = x.ParentId,
                                         ParentModule = x.ParentModule
                                     }))
                                     .FirstOrDefaultAsync();

            if (data != null)
            {
                // For Title "Spoofing" and Id 7, the label is "Spoofing (ID: 7)" and the link is
                // "/modules/threats/7".
                var threatNode = new NavigationNode
                {
                    text = data.Title + " (ID: " + data.Id + ")",
                    link = "/modules/threats/" + data.Id,
                    moduleMappedName = "threats",
                    module = "Threat"
                };

                var childrenCounts = await GetChildrenCounts(intId, "threats");
                CreateNodes(threatNode, childrenCounts, intId, "threats", treeData);

                // The call to Find is awaited, so whatever it adds is in treeData before this
                // method returns.
                if (CheckParent(data.ParentModule, data.ParentId))
                    await Find(data.ParentId, data.ParentModule, treeData);

                threatNode = null;
            }
        }

        private async Task BuildThreatModelNavigation(int intId, List<NavigationNode> treeData)
        {
            // Only Id and Title are read, because threat models have no parent walk here.
            var data = await (_dataRepository.Read<ThreatModel>()
                                     .Where(x => x.Id == intId)
                                     .Select(x => new
                                     {
                                         Id = x.Id,
                                         Title = x.Title
                                     }))
                                     .FirstOrDefaultAsync();

            if (data != null)
            {
                var threatModelNode = new NavigationNode
                {
                    text = data.Title + " (ID: " + data.Id + ")",
                    link = "/modules/threat-models/" + data.Id,
                    moduleMappedName = "threat-models",
                    module = "Threat Model"
                };

                var childrenCounts = await GetChildrenCounts(intId, "threat-models");
                CreateNodes(threatModelNode, childrenCounts, intId, "threat-models", treeData);

                threatModelNode = null;
            }
        }
    }
}
