using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using AutoMapper;
using Microsoft.EntityFrameworkCore;

namespace Atlas.Application.Services;

/// <summary>
/// The dashboards of the current user's tenant. A user sees a dashboard that is public, that is theirs, or whose
/// access control list names a group the user is a member of; only its owner (or an administrator) changes,
/// deletes or shares it.
/// </summary>
public class DashboardsService : IDashboardsService
{
    private readonly RequestContext _requestContext;
    private readonly IAtlasDataRepository _dataRepository;
    private readonly IMapper _mapper;

    public DashboardsService(
        RequestContextAccessor requestContextAccessor,
        IAtlasDataRepository dataRepository,
        IMapper mapper)
    {
        _requestContext = requestContextAccessor.RequestContext;
        _dataRepository = dataRepository;
        _mapper = mapper;
    }

    private ATLASDbContext Context => _dataRepository.GetDbContext();

    public async Task<List<Dashboards>> GetList(CancellationToken cancellationToken)
    {
        return await Visible()
            .OrderBy(x => x.Name)
            .AsNoTracking()
            .ToListAsync(cancellationToken);
    }

    public async Task<Dashboards> Create(DashboardCreateModel record, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(record);
        var dashboard = _mapper.Map<Dashboards>(record);
        dashboard.OwnerId = _requestContext.UserId;
        dashboard.TenantsId = _requestContext.TenantId;
        Context.Dashboards.Add(dashboard);
        await Context.SaveChangesAsync(cancellationToken);
        return dashboard;
    }

    public async Task<Dashboards> Update(DashboardUpdateModel record, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(record);
        var dashboard = await Owned(record.Id, cancellationToken);
        var ownerId = dashboard.OwnerId;
        _mapper.Map(record, dashboard);
        dashboard.OwnerId = ownerId;
        dashboard.TenantsId = _requestContext.TenantId;
        await Context.SaveChangesAsync(cancellationToken);
        return dashboard;
    }

    /// <summary>
    /// Deletes the dashboard and its access control list; returns the id deleted.
    /// </summary>
    public async Task<int> Delete(int id, CancellationToken cancellationToken)
    {
        var dashboard = await Owned(id, cancellationToken);
        Context.DashboardAccessControl.RemoveRange(Context.DashboardAccessControl.Where(x => x.DashboardId == id));
        Context.Dashboards.Remove(dashboard);
        await Context.SaveChangesAsync(cancellationToken);
        return id;
    }

    public async Task<Dashboards> Get(int id, CancellationToken cancellationToken)
    {
        return await Visible().AsNoTracking().FirstOrDefaultAsync(x => x.Id == id, cancellationToken)
               ?? throw new KeyNotFoundException($"Dashboard {id} not found.");
    }

    public async Task<DashboardAccessControl> AddAccessControlGroup(DashboardAccessControlCreateModel record, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(record);
        await Owned(record.DashboardId, cancellationToken);
        var groupExists = await Context.Groups
            .AnyAsync(x => x.Id == record.GroupId && x.TenantsId == _requestContext.TenantId, cancellationToken);
        if (!groupExists)
            throw new KeyNotFoundException($"Group {record.GroupId} not found.");

        var existing = await Context.DashboardAccessControl
            .FirstOrDefaultAsync(x => x.DashboardId == record.DashboardId && x.GroupId == record.GroupId, cancellationToken);
        if (existing != null)
            return existing;

        var entry = new DashboardAccessControl
        {
            DashboardId = record.DashboardId,
            GroupId = record.GroupId,
            TenantsId = _requestContext.TenantId,
            CreatedById = _requestContext.UserId,
            DateCreated = DateTime.UtcNow
        };
        Context.DashboardAccessControl.Add(entry);
        await Context.SaveChangesAsync(cancellationToken);
        return entry;
    }

    /// <summary>
    /// Removes the access control entry of this id from its dashboard's list.
    /// </summary>
    public async Task<DashboardAccessControl> RemoveAccessControlGroup(int intID, CancellationToken cancellationToken)
    {
        var entry = await Context.DashboardAccessControl
                        .FirstOrDefaultAsync(x => x.Id == intID && x.TenantsId == _requestContext.TenantId, cancellationToken)
                    ?? throw new KeyNotFoundException($"Access control entry {intID} not found.");
        await Owned(entry.DashboardId, cancellationToken);
        Context.DashboardAccessControl.Remove(entry);
        await Context.SaveChangesAsync(cancellationToken);
        return entry;
    }

    public async Task<IEnumerable<dynamic>> GetAccessControlListByDashboard(int intID, CancellationToken cancellationToken)
    {
        await Get(intID, cancellationToken);
        return await Context.DashboardAccessControl
            .Where(x => x.DashboardId == intID && x.TenantsId == _requestContext.TenantId)
            .OrderBy(x => x.Group.Name)
            .Select(x => new
            {
                x.Id,
                x.DashboardId,
                x.GroupId,
                GroupName = x.Group.Name,
                x.CreatedById,
                x.DateCreated
            })
            .ToListAsync<dynamic>(cancellationToken);
    }

    /// <summary>
    /// The tenant's dashboards the current user may open.
    /// </summary>
    private IQueryable<Dashboards> Visible()
    {
        var userId = _requestContext.UserId;
        var dashboards = Context.Dashboards.Where(x => x.TenantsId == _requestContext.TenantId);
        if (_requestContext.IsAdmin)
            return dashboards;
        var groupIds = Context.UserGroups.Where(x => x.UserId == userId).Select(x => x.GroupsId);
        var sharedIds = Context.DashboardAccessControl.Where(x => groupIds.Contains(x.GroupId)).Select(x => x.DashboardId);
        return dashboards.Where(x => x.Public || x.OwnerId == userId || sharedIds.Contains(x.Id));
    }

    /// <summary>
    /// The dashboard, for a change by its owner or an administrator.
    /// </summary>
    private async Task<Dashboards> Owned(int id, CancellationToken cancellationToken)
    {
        var dashboard = await Context.Dashboards
                            .FirstOrDefaultAsync(x => x.Id == id && x.TenantsId == _requestContext.TenantId, cancellationToken)
                        ?? throw new KeyNotFoundException($"Dashboard {id} not found.");
        if (dashboard.OwnerId != _requestContext.UserId && !_requestContext.IsAdmin)
            throw new UnauthorizedAccessException($"Dashboard {id} belongs to another user.");
        return dashboard;
    }
}
