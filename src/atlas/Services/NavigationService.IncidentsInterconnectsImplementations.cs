/*
 * Builds navigation tree entries for incidents, interconnections and control implementations, one
 * method per record kind. Each method reads a single record by id, turns it into a NavigationNode
 * with a display label and a module link, and fetches its child counts. It then hands the node,
 * counts and id to CreateNodes, which adds to the caller's treeData list. When CheckParent accepts
 * the record's parent module and id, the method passes them to Find with the same list, so the
 * entries from one call and its parent lookups all gather in one place.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.Services;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using System.Linq;
using YamlDotNet.Serialization;

namespace atlas.Services
{
    public partial class NavigationService :INavigationService
    {

        public async Task LoadIncidents(int intId, List<NavigationNode> treeData)
        {
            // Only four columns are projected. FirstOrDefaultAsync yields null when no incident
            // has this id, and in that case nothing is added to treeData.
            var incident = await _dataRepository.Read<incidents>().
                 Where(x => x.Id == intId).
                 Select(x => new
                 {
                     x.Id,
                     x.Title,
                     x.ParentId,
                     x.ParentModule
                 }).
                 FirstOrDefaultAsync();

            if(incident !=  null) {
                // For example, an incident titled "Outage" with id 7 gets the text "Outage (ID:
                // 7)" and the link "/modules/incidents/7".
                var treeNode = new NavigationNode
                {
                    text = incident.Title + " (ID: " + incident.Id + ")",
                    link = "/modules/incidents/" + incident.Id,
                    module = "Incident",
                    moduleMappedName = "incidents"
                };

                // The child counts are looked up with the "incidents" key. The same string goes to
                // CreateNodes and into moduleMappedName, so these three must stay in step.
                var childrenCounts = await GetChildrenCounts(intId, "incidents");
                CreateNodes(treeNode, childrenCounts, intId, "incidents", treeData);
                // The parent lookup runs after CreateNodes, so this record's entries reach
                // treeData before any ancestor's.
                if (CheckParent(incident.ParentModule, incident.ParentId))
                    await Find(incident.ParentId, incident.ParentModule, treeData);
            } 
        }

        public async Task LoadInterconnects(int intId, List<NavigationNode> treeData)
        {
            // This follows the incident lookup, but the label comes from Name and not Title.
            var interconnections = await _dataRepository.Read<Interconnections>().
                Where(x => x.Id == intId).
                Select(x => new
                {
                    x.Id,
                    x.Name,
                    x.ParentId,
                    x.ParentModule
                }).
                FirstOrDefaultAsync();

            if(interconnections != null)
            {
                var treeNode = new NavigationNode
                {
                    text = interconnections.Name + " (ID: " + interconnections.Id + ")",
                    link = "/modules/interconnects/" + interconnections.Id,
                    module = "Interconnect",
                    moduleMappedName = "interconnects"
                };

                var childrenCounts = await GetChildrenCounts(intId, "interconnects");
                CreateNodes(treeNode, childrenCounts, intId, "interconnects", treeData);
                if (CheckParent(interconnections.ParentModule, interconnections.ParentId))
                    await Find(interconnections.ParentId, interconnections.ParentModule, treeData);
            }
        }

        public async Task loadControlImplementations(int intId, List<NavigationNode> treeData)
        {
            // This is an inner join, so an implementation whose ControlID matches no
            // security_controls row is not found. The query also requires the current request's
            // TenantId.
            var result = await (_dataRepository.Read<controlImplementation>()
                .Join(_dataRepository.Read<security_controls>(),
                      c => c.ControlID,
                      sc => sc.Id,
                      (c, sc) => new { c, sc })
                .Where(joined => joined.c.Id == intId 
                && joined.c.TenantsId == _requestContext.TenantId
                )
                .Select(joined => new 
                {
                    joined.c.Id,
                    joined.sc.Title,
                    joined.c.ParentId,
                    joined.c.ParentModule
                }).FirstOrDefaultAsync());

            if(result != null)
            {
                // The label uses the linked security control's Title, but the id and link use the
                // implementation's own Id. "controls" is both the route segment and the module
                // key.
                var treeNode = new NavigationNode
                {
                    text = result.Title + " (ID: " + result.Id + ")",
                    link = "/modules/controls/" + result.Id,
                    module = "ControlImplementation",
                    moduleMappedName = "controls"
                };

                var children = await GetChildrenCounts(intId, "controls");
                CreateNodes(treeNode, children, intId, "controls", treeData);
                if (CheckParent(result.ParentModule, result.ParentId))
                    await Find(result.ParentId, result.ParentModule, treeData);
            }

        }
    }
}
