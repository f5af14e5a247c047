/*
 * Exposes HTTP endpoints that create, list and delete links between a parameter and its parent
 * namespaces, scoped to the caller's tenant. Each action first resolves the tenant (and, for
 * writes, the user id) from the signed-in user name through the user service. It then reads or
 * writes the OscalNamespaceMapping set through the EF Core context. Created rows are mapped with
 * AutoMapper to OscalNamespaceMappingViewModel before being returned. Listing joins mappings to
 * their namespaces, and deletion only finds rows belonging to the caller's tenant.
 */
using Atlas.Application.Models;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.WebSockets;
using System.Text.Json;
using System.Threading.Tasks;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Only authenticated users holding at least one of these three roles reach any action in this
    /// controller.
    /// </summary>
    [Authorize(Roles = "Administrator, GeneralUser, Manager")]
    [Route("api/namespaceMapping")]
    public class NamespaceMappingController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IUserService userSvc;
        private readonly AutoMapper.IMapper mapper;
        public NamespaceMappingController(ATLASDbContext context, AutoMapper.IMapper mapper, IUserService userSvc)
        {
            this.context = context;
            this.userSvc = userSvc;
            this.mapper = mapper;
        }
        [HttpPost]
        public async Task<ActionResult<OscalNamespaceMappingViewModel>> Create([FromBody] NamespaceCreateModel d)

        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Tenant and user id come from the authenticated name rather than the request body, so
            // the stored owner and audit fields follow the caller.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string userId = await userSvc.GetUserIdByUserName(User.Identity.Name);


            oscalNamespaceMapping n = new oscalNamespaceMapping();
            n.TenantsId = tenantId;
            n.DateCreated = DateTime.UtcNow;
            n.ParameterId = d.ParameterId;
            n.ParentNamespaceId = d.ParentNamespaceId;
            n.CreatedById = userId;
            n.DateLastUpdated = DateTime.UtcNow;
            n.LastUpdatedById = userId;
            // A UUID supplied by the client is kept as is. A null or empty one is replaced with a
            // freshly generated GUID string.
            if (string.IsNullOrEmpty(d.UUID))
            {
                n.UUID = Guid.NewGuid().ToString();
            }
            else
            {
                n.UUID = d.UUID;
            }

            context.OscalNamespaceMapping.Add(n);
            await context.SaveChangesAsync();

            // Map the created entity to the viewmodel format 
            var mapped = mapper.Map<OscalNamespaceMappingViewModel>(n);
            return Ok(mapped);
        }

        /// <summary>
        /// Each id in the body array becomes one mapping row for paramID. For example, paramID 12
        /// with body [4, 7] adds rows (12, 4) and (12, 7). An empty array adds nothing, and the
        /// response is an empty list.
        /// </summary>
        [HttpPost("/api/namespaceMapping/batchCreate/{paramID}/{createdById}")]
        public async Task<ActionResult<OscalNamespaceMappingViewModel>> BatchCreate(int paramID, string createdById, [FromBody] int[] namespaceId)
        {

            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var userId = await userSvc.GetUserIdByUserName(User.Identity.Name);

            List<oscalNamespaceMapping> namespaceMappingList = new List<oscalNamespaceMapping>();

            var paramid = paramID;

            // Duplicate ids in the array are not collapsed; each occurrence produces its own row.
            foreach (int id in namespaceId)
            {

                var n = new oscalNamespaceMapping();

                n.TenantsId = tenantId;
                n.DateCreated = DateTime.UtcNow;
                n.ParameterId = paramid;
                n.ParentNamespaceId = id;
                n.CreatedById = userId;
                n.DateLastUpdated = DateTime.UtcNow;
                n.LastUpdatedById = userId;


                if (string.IsNullOrEmpty(n.UUID))
                {
                    n.UUID = Guid.NewGuid().ToString();
                }

                namespaceMappingList.Add(n);

                context.OscalNamespaceMapping.Add(n);
            }
            // All rows queued in the loop are written by this single SaveChangesAsync call, after
            // which the list is mapped to view models.
            await context.SaveChangesAsync();

            Console.ForegroundColor = ConsoleColor.Yellow;
            
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.WriteLine(" ************************************\n\n\n");
            Console.WriteLine(namespaceMappingList); 
            Console.ForegroundColor = ConsoleColor.White;

            // Map the created entity to the viewmodel format 
            var mapped = mapper.Map<List<OscalNamespaceMappingViewModel>>(namespaceMappingList);
            return Ok(mapped);
        }


        /// <summary>
        /// Fetches all namespaces mapped to the given parameter id.
        /// </summary>
        /// <returns>The namespace mappings of the parameter, ordered by namespace name.</returns>
        [HttpGet("/api/namespaceMapping/getAllByParent/{intID}")]
        public async Task<ActionResult<List<object>>> GetAllByParent(int intID)
        {
            try
            {
                List<object> data;
                var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

                // The inner join drops any mapping whose ParentNamespaceId has no matching
                // namespace. Rows are limited to the requested parameter and the caller's tenant
                // and sorted by namespace name. Each result is projected to an anonymous object
                // carrying the mapping Id, the namespace id and the whole namespace entity.
                // AsNoTracking fits because nothing here is modified.
                data = await context.OscalNamespaceMapping.AsNoTracking()
                    .Join(context.OscalNamespaces.AsNoTracking(), data => data.ParentNamespaceId, ns => ns.Id, (data, ns) => new { data, ns })
                    .Where(x => x.data.ParameterId == intID)
                    .Where(x => x.data.TenantsId == tenantId)
                    .OrderBy(x => x.ns.Name)
                    .Select(x => new { x.data.Id, ParentNamespaceId = x.ns.Id, ParentNamespace = x.ns })
                    .ToListAsync<object>();
                // Both branches answer 200 OK, so a parameter without mappings yields an empty
                // JSON array rather than 404.
                if (data.Count > 0)
                {
                    return Ok(data);
                }
                else
                {
                    return Ok(data = new List<object>());
                }
            }
            catch (Exception e)
            {
                throw (e);
            }

        }

        /// <summary>
        /// Deletes the namespace mapping with the provided id.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Because of the tenant filter, an id that exists only under another tenant is treated
            // as missing and returns 404 instead of being deleted.
            var data = await context.OscalNamespaceMapping
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (data == null)
            {
                return NotFound();
            }
            context.Remove(data);
            await context.SaveChangesAsync();
            // The response body is the removed entity as it was loaded before deletion.
            return Ok(data);
        }
    }
}
