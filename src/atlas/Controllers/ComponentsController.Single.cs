/*
 * Returns one component and its related records as a single nested object. A query scoped to the
 * user's role-based access finds the component by id, and a missing result ends the request with
 * 404. Separate read-only queries then fetch stakeholders, time-travel entries, links, ports and
 * protocols, and control implementations, each matched on the parent id and the "components"
 * module, and most of them also on the user's tenant. The results are put together into one
 * anonymous object.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;

namespace atlas.Controllers
{
    public partial class ComponentsController : Controller
    {
        /// <summary>
        /// The int constraint means a non-numeric id segment never reaches this action.
        /// </summary>
        [HttpGet]
        [Route("components/single/{intID:int}")]
        public async Task<object> Single(int intID)
        {
            // This is an IQueryable, so nothing runs yet; the Where below composes onto the
            // user-scoped query and the database is hit only at FirstOrDefaultAsync.
            IQueryable<Components> qryComponent = _rbacService.FindByUser<Components>(User.Identity.Name);

            // Resolved once here and reused as the tenant filter in the related-record queries
            // below.
            int tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // OrderBy gives FirstOrDefaultAsync a defined order, so the same row comes back when
            // several match.
            Components component = await qryComponent
                .Where(x => x.Id == intID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            // Null covers both an id that does not exist and one outside the user's scope, so the
            // caller cannot tell the two apart.
            if (component == null)
            {
                return NotFound();
            }

            // Select stakeholders in the user tenant only, avoid information disclosure on this
            var stakeholders = await _context.Stakeholders.AsNoTracking()
                .Where(t => t.ParentId == intID && t.ParentModule == "components" && t.TenantsId == tenantId)
                .Select(x => new { x.Name, Type = x.Title })
                .ToListAsync();

            // Select time travel in the user tenant only, avoid information disclosure on this
            var timeTravel = await _context.TimeTravel.AsNoTracking()
            .Where(x => x.ParentId == intID && x.ParentModule == "components" && x.TenantsId == tenantId)
            .Select(x => new { x.DateCreated, x.Hash }).ToListAsync();

            // Select policy exceptions in the user tenant only, avoid information disclosure on this
            var policyExceptions = await _context.Links.AsNoTracking()
                .Where(x => x.ParentId == intID && x.ParentModule == "components" && x.TenantsId == tenantId)
                .Select(x => new { description = x.Title, rlinks = x.URL })
                .ToListAsync();

            // Select ports and protocols of the component
            var portsProtocols = await _context.PortsProtocols.AsNoTracking()
                .Where(x => x.ParentId == intID && x.ParentModule == "components")
                .Select(x => new { protocol = x.Protocol, purpose = x.Purpose, name = x.Service, uuid = x.UUID, startPort = x.StartPort, endPort = x.EndPort, service = x.Service })
                .ToListAsync();

            // Select control implementations from control mapped to the asset in the user tenant only, avoid information disclosure on this
            var controlImplementation = await _context.ControlImplementation.Include(x => x.Parameters).ThenInclude(x => x.OscalNamespaceMapping).ThenInclude(x => x.ParentNamespace).AsNoTracking()
                .Where(x => x.ParentId == intID && x.ParentModule == "components" && x.TenantsId == tenantId)
                .Select(x => new
                {
                    x.Id,
                    ControlsId = x.ControlID,
                    x.Control.ControlId,
                    x.Status,
                    x.ParentId,
                    x.ParentModule,
                    x.Parameters,
                    x.Policy,
                    x.Implementation,
                    uuid = x.UUID,
                    family = x.Control.Family,
                    catalogueId = x.Control.CatalogueID
                })
            .ToListAsync();

            // Each related list is empty rather than null when no rows match, so these keys are
            // always present in the response.
            var javaScriptCommandResults = new
            {
                uuid = component.UUID,
                metadata = new { title = component.Title, created = component.DateCreated, lastModified = component.DateLastUpdated, stakeholders, timeTravel },
                component,
                portsProtocols,
                controlImplementations = new { title = "Control implementations", controls = controlImplementation },
                policyExceptions
            };

            // Declaring Task<object> lets the action return either the NotFound result or this
            // anonymous object, which MVC then serializes.
            return javaScriptCommandResults;
        }
    }
}
