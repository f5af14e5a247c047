/*
 * Stores, edits, removes and lists port and protocol records for the tenant of the current
 * request, each attached to a parent named by a numeric id and a module string. Create and Update
 * run the same field checks before touching the database, stamp the tenant and user from the
 * request context, and copy an extra set of network fields only when the tenant's feMASS flag is
 * set. Both save first and then write an audit entry keyed by the parent. Reads go through the
 * data repository, while writes, single-record lookups and the tenant flag query use the database
 * context directly. GetAllBySsp gathers a security plan's records by calling GetAllByParent for
 * the plan, its components, their assets and its interconnections.
 */
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using OneOf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Models;

namespace atlas.Services
{
    public sealed class PortsProtocolsService : IPortsProtocolsService
    {
        private readonly ATLASDbContext _context;
        private readonly IHistoryService _historyService;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly RequestContext _requestContext;
        private readonly ILogger<PortsProtocolsService> _logger;

        public PortsProtocolsService(ATLASDbContext context, IHistoryService historyService, IAtlasDataRepository dataRepository, Atlas.Application.Services.RequestContextAccessor requestContextAccessor, ILogger<PortsProtocolsService> logger)
        {
            _context = context;
            _historyService = historyService;
            _dataRepository = dataRepository;
            // The request context is captured once here, so every later tenant and user value
            // comes from the request that built this service.
            _requestContext = requestContextAccessor.RequestContext!;
            _logger = logger;
        }


        /// <summary>
        /// Retrieves all <see cref="portsProtocols"/> objects associated with the given <paramref name="parentIds"/>.
        /// </summary>
        /// <param name="parentIds">A single <see langword="int"/> or a list of ids identifying the parents owning the <see cref="portsProtocols"/>.</param>
        /// <param name="moduleName">A <see langword="string"/> representing the parent's module name.</param>
        /// <param name="cancellationToken">Optional <see cref="CancellationToken"/> to cancel operation.</param>
        /// <returns>A <see cref="List{T}"/> of type <see cref="portsProtocols"/> on successful query.</returns>
        /// <exception cref="OperationCanceledException">The <paramref name="cancellationToken"/> was triggered and the task cancelled.</exception>
        public async Task<List<portsProtocols>> GetAllByParent(OneOf<int, List<int>> parentIds, string moduleName, CancellationToken cancellationToken = default)
        {
            if (!parentIds.IsT0 && !parentIds.IsT1)
            {
                _logger.LogWarning("PortsProtocolsService.GetAllByParent : No ids found to retrieve");
                return new List<portsProtocols>();
            }

            // A single id is matched by equality; only records whose ParentModule equals
            // moduleName are returned, so the same numeric id under another module is excluded.
            if (parentIds.IsT0)
            {
                return await _dataRepository.Read<portsProtocols>(null, cancellationToken).Where(x => x.ParentId == parentIds.AsT0 && x.ParentModule == moduleName).OrderBy(x => x.Service).ToListAsync(cancellationToken);
            }
            else if (parentIds.IsT1)
            {
                // A list of ids becomes a membership test on ParentId; an empty list matches
                // nothing and returns an empty list. In both branches results are sorted by
                // Service.
                return await _dataRepository.Read<portsProtocols>(null, cancellationToken).Where(x => x.ParentModule == moduleName && parentIds.AsT1.Contains(x.ParentId)).OrderBy(x => x.Service).ToListAsync(cancellationToken);
            }

            return new List<portsProtocols>();

        }

        /// <summary>
        /// Creates a <see cref="portsProtocols"/> and saves it in the database.
        /// </summary>
        /// <param name="createModel">The <see cref="PortsProtocolsCreateModel"/> containing the information to be saved.</param>
        /// <param name="cancellationToken">Optional <see cref="CancellationToken"/> to cancel operation.</param>
        /// <returns>The new <see cref="portsProtocols"/> and it's new Id.</returns>
        /// <exception cref="OperationCanceledException">The <paramref name="cancellationToken"/> was triggered and the task cancelled.</exception>
        public async Task<portsProtocols> Create([FromBody] PortsProtocolsCreateModel createModel, CancellationToken cancellationToken = default)
        {
            // Each check throws on the first failure, so nothing is read or written unless every
            // field passes.
            ArgumentNullException.ThrowIfNull(createModel, nameof(createModel));
            // The text check rejects a value whose string form is empty, and the range check
            // rejects negatives; zero is allowed.
            if (string.IsNullOrEmpty(createModel.StartPort.ToString()) || createModel.StartPort < 0)
            {
                throw new ArgumentException("StartPort is required and must be greater than or equal to 0.");
            }

            if (string.IsNullOrEmpty(createModel.EndPort.ToString()) || createModel.EndPort < 0)
            {
                throw new ArgumentException("EndPort is required and must be greater than or equal to 0.");
            }

            // Ports form an inclusive range, so StartPort 443 with EndPort 80 throws here, while
            // 80 to 80 is accepted as a single port.
            if (createModel.StartPort > createModel.EndPort)
            {
                throw new ArgumentException("StartPort must be less than or equal to EndPort.");
            }
            if (string.IsNullOrEmpty(createModel.Protocol))
            {
                throw new ArgumentException("Protocol is required.");
            }

            if (string.IsNullOrEmpty(createModel.UsedBy))
            {
                throw new ArgumentException("UsedBy is required.");
            }

            if (string.IsNullOrEmpty(createModel.Service))
            {
                throw new ArgumentException("Service is required.");
            }

            if (string.IsNullOrEmpty(createModel.Purpose))
            {
                throw new ArgumentException("Purpose is required.");
            }

            // Tenant and user come from the request context rather than the incoming model, so a
            // caller cannot create a record for another tenant or author.
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;
            var newModel = new portsProtocols()
            {
                ParentId = createModel.ParentId,
                ParentModule = createModel.ParentModule,
                StartPort = createModel.StartPort,
                EndPort = createModel.EndPort,
                Protocol = createModel.Protocol,
                Service = createModel.Service,
                Boundaries = createModel.Boundaries,
                Purpose = createModel.Purpose,
                UsedBy = createModel.UsedBy,
                CryptoLinkId = createModel.CryptoLinkId,
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = userId,
                LastUpdatedById = userId,
            };

            // FirstAsync throws if no tenant row matches tenantId, which aborts the create before
            // anything is added.
            var checkMass = await _context.Tenants.AsNoTracking().Where(x => x.Id.Equals(tenantId)).Select(x => x.feMASS).FirstAsync(cancellationToken);
            // When the flag is false, the network fields below are not copied and keep the
            // entity's defaults, even if the caller supplied them.
            if (checkMass)
            {
                newModel.IpAddress = createModel.IpAddress;
                newModel.PerimeterIp = createModel.PerimeterIp;
                newModel.SourceIpAddress = createModel.SourceIpAddress;
                newModel.DestinationIpAddress = createModel.DestinationIpAddress;
                newModel.Application = createModel.Application;
                newModel.PortService = createModel.PortService;
                newModel.ipProtocol = createModel.ipProtocol;
                newModel.ConnectionType = createModel.connectionType;
                newModel.VPN = createModel.vpn;
                newModel.VPNType = createModel.VPNType;
                newModel.DestinationFQDN = createModel.DestinationFQDN;
                newModel.SourceFQDN = createModel.SourceFQDN;
                newModel.ConnectionLogicalSource = createModel.ConnectionLogicalSource;
                newModel.ConnectionLogicalDestination = createModel.ConnectionLogicalDestination;
                newModel.DestinationName = createModel.DestinationName;
                newModel.DestinationLocation = createModel.DestinationLocation;
                newModel.SourceLocation = createModel.SourceLocation;
                newModel.SourceName = createModel.SourceName;
            }

            // If UUID is provided, use it
            if (string.IsNullOrEmpty(createModel.UUID))
            {
                // With no UUID supplied, a new GUID string is generated; a supplied value is
                // stored exactly as given.
                newModel.UUID = Guid.NewGuid().ToString();
            }
            else
            {
                newModel.UUID = createModel.UUID;
            }

            _context.PortsProtocols.Add(newModel);
            // The record is saved before the audit entry, so a failed save leaves no audit entry,
            // and a failed audit call leaves the record already saved.
            await _context.SaveChangesAsync(cancellationToken);

            // Save to history
            await _historyService.CreateAuditLog(newModel.ParentModule, newModel.ParentId, "Save Port", cancellationToken);
            return newModel;
        }

        /// <summary>
        /// Update a <see cref="portsProtocols" />.
        /// </summary>
        /// <param name="id">The Id of the <see cref="portsProtocols" /> to update.</param>
        /// <param name="updateModel">The <see cref="PortsProtocolsUpdateModel" /> containing the information to be saved.</param>
        /// <param name="cancellationToken">Optional <see cref="CancellationToken" /> to cancel operation.</param>
        /// <returns>The updated <see cref="portsProtocols" />, or <see langword="null"/> when it was not found.</returns>
        /// <exception cref="OperationCanceledException">The <paramref name="cancellationToken" /> was triggered and the task cancelled.</exception>
        public async Task<portsProtocols?> Update(int id, PortsProtocolsUpdateModel updateModel, CancellationToken cancellationToken = default)
        {
            // The same rules as Create apply here, in the same order and with the same messages.
            ArgumentNullException.ThrowIfNull(updateModel, nameof(updateModel));
            if (string.IsNullOrEmpty(updateModel.StartPort.ToString()) || updateModel.StartPort < 0)
            {
                throw new ArgumentException("StartPort is required and must be greater than or equal to 0.");
            }

            if (string.IsNullOrEmpty(updateModel.EndPort.ToString()) || updateModel.EndPort < 0)
            {
                throw new ArgumentException("EndPort is required and must be greater than or equal to 0.");
            }

            if (updateModel.StartPort > updateModel.EndPort)
            {
                throw new ArgumentException("StartPort must be less than or equal to EndPort.");
            }

            if (string.IsNullOrEmpty(updateModel.Protocol))
            {
                throw new ArgumentException("Protocol is required.");
            }

            if (string.IsNullOrEmpty(updateModel.UsedBy))
            {
                throw new ArgumentException("UsedBy is required.");
            }

            if (string.IsNullOrEmpty(updateModel.Service))
            {
                throw new ArgumentException("Service is required.");
            }

            if (string.IsNullOrEmpty(updateModel.Purpose))
            {
                throw new ArgumentException("Purpose is required.");
            }

            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;
            // The lookup is scoped to the caller's tenant and is tracked, so the assignments below
            // are picked up by SaveChangesAsync. A missing id and an id owned by another tenant
            // both return null.
            var model = await _context.PortsProtocols.Where(x => x.TenantsId == tenantId).Where(x => x.Id == id).OrderBy(x => x.Id).FirstOrDefaultAsync(cancellationToken);
            if (model == null)
            {
                return null;
            }

            // ParentId, ParentModule and UUID are never changed by an update; only the fields
            // assigned below change.
            model.DateLastUpdated = DateTime.UtcNow;
            model.LastUpdatedById = userId;
            model.StartPort = updateModel.StartPort;
            model.EndPort = updateModel.EndPort;
            model.Protocol = updateModel.Protocol;
            model.Service = updateModel.Service;
            model.Boundaries = updateModel.Boundaries;
            model.Purpose = updateModel.Purpose;
            model.UsedBy = updateModel.UsedBy;
            model.CryptoLinkId = updateModel.CryptoLinkId;
            // This writes back the same tenant the query filtered on, so ownership stays
            // unchanged.
            model.TenantsId = tenantId;

            var checkMass = await _context.Tenants.AsNoTracking().Where(x => x.Id.Equals(tenantId)).Select(x => x.feMASS).FirstAsync(cancellationToken);
            // When the flag is false, the network fields keep their stored values rather than
            // being cleared, unlike Create, where they stay at defaults.
            if (checkMass)
            {
                model.IpAddress = updateModel.IpAddress;
                model.PerimeterIp = updateModel.PerimeterIp;
                model.SourceIpAddress = updateModel.SourceIpAddress;
                model.DestinationIpAddress = updateModel.DestinationIpAddress;
                model.Application = updateModel.Application;
                model.PortService = updateModel.PortService;
                model.ipProtocol = updateModel.ipProtocol;
                model.ConnectionType = updateModel.connectionType;
                model.VPN = updateModel.vpn;
                model.VPNType = updateModel.VPNType;
                model.DestinationFQDN = updateModel.DestinationFQDN;
                model.SourceFQDN = updateModel.SourceFQDN;
                model.ConnectionLogicalSource = updateModel.ConnectionLogicalSource;
                model.ConnectionLogicalDestination = updateModel.ConnectionLogicalDestination;
                model.DestinationName = updateModel.DestinationName;
                model.DestinationLocation = updateModel.DestinationLocation;
                model.SourceLocation = updateModel.SourceLocation;
                model.SourceName = updateModel.SourceName;
            }

            // Marking the entity as updated makes the save write all of its columns, not only
            // those that changed.
            _context.PortsProtocols.Update(model);

            await _context.SaveChangesAsync(cancellationToken);

            // Save to history
            await _historyService.CreateAuditLog(model.ParentModule, model.ParentId, "Edit Port", cancellationToken);
            return model;
        }

        /// <summary>
        ///     Deletes a <see cref="portsProtocols" /> identified by <paramref name="id" /> from the database.
        /// </summary>
        /// <param name="id">The Id of the <see cref="portsProtocols" /> to delete.</param>
        /// <param name="cancellationToken">Optional <see cref="CancellationToken" /> to cancel operation.</param>
        /// <returns>The <paramref name="id" /> when deleted, otherwise 0.</returns>
        /// <exception cref="OperationCanceledException">The <paramref name="cancellationToken" /> was triggered and the task cancelled.</exception>
        public async Task<int> Delete(int id, CancellationToken cancellationToken = default)
        {
            // Find uses the same tenant scope, so ids from another tenant return 0 just like
            // missing ids.
            var port = await Find(id, cancellationToken);
            if (port == null)
            {
                return 0;
            }

            // Find returns an untracked entity, so Remove attaches it and marks it deleted before
            // the save.
            _context.Remove(port);
            await _context.SaveChangesAsync(cancellationToken);
            // Returning the id tells the caller the row was removed; 0 means nothing matched.
            return id;
        }

        /// <summary>
        /// Retrieve the <see cref="portsProtocols"/> specified by the <paramref name="id"/>.
        /// </summary>
        /// <param name="id">An <see langword="int"/> representing the Id of the <see cref="portsProtocols"/> to retrieve.</param>
        /// <param name="cancellationToken">Optional <see cref="CancellationToken"/> to cancel operation.</param>
        /// <returns>A <see cref="portsProtocols"/> object on successful query.</returns>
        /// <exception cref="OperationCanceledException">The <paramref name="cancellationToken"/> was triggered and the task cancelled.</exception>
        public async Task<portsProtocols> Find(int id, CancellationToken cancellationToken = default)
        {
            // Records are matched by id and tenant together, so a valid id from another tenant
            // yields null.
            var tenantId = _requestContext.TenantId;
            // AsNoTracking means changes made to the returned object are not saved by a later
            // SaveChangesAsync on this context.
            var portsProtocol = await _context.PortsProtocols.AsNoTracking()
                .Where(x => x.Id == id)
                .Where(x => x.TenantsId == tenantId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync(cancellationToken);
            return portsProtocol;
        }

        /// <summary>
        /// Returns the plan's own records followed by those of its components, then its assets,
        /// then its interconnections. Each group is sorted by Service within itself, and records
        /// are not deduplicated across groups.
        /// </summary>
        public async Task<IEnumerable<portsProtocols>> GetAllBySsp(int securityPlanId, CancellationToken cancellationToken = default)
        {
            // The int converts implicitly to the single-id case of the OneOf parameter.
            var sspPorts = await GetAllByParent(securityPlanId, "securityplans", cancellationToken);

            // Components linked directly to the plan are loaded first; mapped components are
            // merged into this list below.
            var components = await _dataRepository.Read<Components>(null, cancellationToken).Where(x => x.SecurityPlansId == securityPlanId).ToListAsync(cancellationToken);

            var assets = await _dataRepository.Read<assets>(null, cancellationToken)
                .Where(x => x.ParentId == securityPlanId && x.ParentModule == "securityplans")
                .ToListAsync(cancellationToken);

            // Include loads each mapping's Component in the same query, so m.Component is
            // populated in the loop below.
            var mappings = await _dataRepository.Read<ComponentMappings>(null, cancellationToken)
                .Include(x => x.Component)
                .Where(x => x.SecurityPlanId == securityPlanId)
                .ToListAsync(cancellationToken);

            // Add any mapped components to the current components as long as they don't already exist there.
            HashSet<int> seen = new HashSet<int>(components.Select(c => c.Id));
            if (mappings.Count != 0)
            {
                foreach (var m in mappings)
                {
                    if (!seen.Contains(m.Component.Id))
                    {
                        components.Add(m.Component);
                        // Adding the id as well keeps two mappings to the same component from
                        // adding it twice.
                        seen.Add(m.Component.Id);
                    }
                }
            }

            // Interconnections are loaded now but their ports are fetched only at the end, after
            // the component and asset groups.
            var interconnects = await _dataRepository.Read<Interconnections>(null, cancellationToken)
                .Where(x => x.ParentId == securityPlanId && x.ParentModule == "securityplans")
                .ToListAsync(cancellationToken);

            // Each component costs two queries, one for its ports and one for its assets, so the
            // number of queries grows with the component count.
            foreach (var component in components)
            {
                var componentPorts = await GetAllByParent(component.Id, "components", cancellationToken);
                if (componentPorts.Count > 0)
                {
                    sspPorts.AddRange(componentPorts);
                }

                // Assets owned by components are appended to the plan's own assets, so one query
                // below covers both.
                var componentAssets = await _dataRepository.Read<assets>(null, cancellationToken)
                    .Where(x => x.ParentId == component.Id && x.ParentModule == "components")
                    .ToListAsync(cancellationToken);
                assets.AddRange(componentAssets);
            }

            // The list converts to the list case of GetAllByParent; an empty asset list simply
            // yields no ports.
            var assetPorts = await GetAllByParent(assets.Select(a => a.Id).ToList(), "assets", cancellationToken);
            sspPorts.AddRange(assetPorts);

            // The count guard skips the interconnect query when the plan has none; the result
            // would be empty either way.
            if (interconnects.Count > 0)
            {
                var interconnectPorts = await GetAllByParent(interconnects.Select(i => i.Id).ToList(), "interconnects", cancellationToken);
                sspPorts.AddRange(interconnectPorts);
            }

            // The list built from the plan's own records is returned with every other group
            // appended in place.
            return sspPorts;
        }
    }
}
