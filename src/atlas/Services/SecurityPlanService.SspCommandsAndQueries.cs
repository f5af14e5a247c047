/*
 * Implements the security plan operations in two styles. A few methods query the EF context
 * directly: they narrow rows through _rbacService.FindByUser for the signed-in user name, often
 * add a tenant check from _userSvc.GetUserTenantByUserName, and then include, filter, page or
 * project the data themselves. The rest are thin MediatR wrappers. Each builds a fresh command or
 * query, copies over only the fields it names, and stamps in the current user name or tenant id
 * where it sets one, so values a caller put in those fields are replaced. The user name is read
 * from HttpContext on each call and is null when there is no request context.
 */
using atlas.Models;
using atlas.ViewModels;
using AutoMapper;
using MediatR;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using atlas.Helpers;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Transactions;
using Syncfusion.DocIO.DLS;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Configuration;

namespace atlas.Services;

public sealed partial class SecurityPlanService
{



    /// <summary>
    /// Returns one page of plans visible to the current user inside their tenant, with TotalItems
    /// counting all pages. The steps run in a fixed order: RBAC scope, eager loads of related
    /// people and org records, tenant filter, QueryHelper base query and filters, count, sort and
    /// page, and finally a projection to an anonymous row so only the listed columns are returned.
    /// </summary>
    public async Task<ListView<object>> GetSecurityPlanAsync(Search search, CancellationToken cancellationToken)
    {
        IQueryable<atlas.Models.security_plans> securityPlansQuery = _rbacService.FindByUser<atlas.Models.security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
        // The tenant id comes from the user record, not from the search input, so search values
        // cannot widen the results beyond the user's tenant.
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

        var query = securityPlansQuery.Include(x => x.Facility)
                                      .Include(x => x.Org)
                                      .Include(x => x.CreatedBy)
                                      .Include(x => x.LastUpdatedBy)
                                      .Include(x => x.SystemSecurityManager)
                                      .Include(x => x.SystemOwner)
                                      .Include(x => x.PlanAuthorizingOfficial)
                                      .Include(x => x.PlanInformationSystemSecurityOfficer)
                                      .AsNoTracking()
                                      .Where(x => x.TenantsId == tenantId)
                                      .AsQueryable();
        // The base query runs before FilterQuery, so filters act on what the base query yields.
        // Both run before the count, so TotalItems reflects filtered results.
        query = QueryHelper.SecurityPlanBaseQuery(query, search);
        query = QueryHelper.FilterQuery(query, search);
        var listView = new ListView<object>
        {
            TotalItems = await query.CountAsync(cancellationToken) //this needs to occur before any paging is done
        };

        query = QueryHelper.SortAndPageQuery(query, search);

        // Person names are built as LastName, a comma and space, then FirstName; last name A and
        // first name B give "A, B". Each name's id is returned next to it.
        var items = await query
            .Select(x => new
            {
                x.Id,
                x.SystemName,
                SystemOwner = x.SystemOwner.LastName + ", " + x.SystemOwner.FirstName,
                x.SystemOwnerId,
                SystemSecurityManager = x.SystemSecurityManager.LastName + ", " + x.SystemSecurityManager.FirstName,
                x.SystemSecurityManagerId,
                x.Status,
                x.SystemType,
                x.OverallCategorization,
                x.ExpirationDate,
                ISSO = x.PlanInformationSystemSecurityOfficer.LastName + ", " + x.PlanInformationSystemSecurityOfficer.FirstName,
                ISSOId = x.PlanInformationSystemSecurityOfficerId,
            })
            .ToListAsync(cancellationToken);

        listView.Items = items;

        return listView;
    }

    /// <summary>
    /// Gathers the data for the export view model of plan intId and passes it to the view model's
    /// constructor. Access is checked first. The later reads go straight to the context and run
    /// synchronously without the cancellation token, except the two deferred queries noted below.
    /// </summary>
    public async Task<FedRampCisCrmExportViewModel> GetFedRampCisCrmExportDataAsync(int intId,
        CancellationToken cancellationToken)
    {
        var query = (await _rbacService.FindByUser(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken)).Where(x => x.Id == intId).AsQueryable();
        var securityPlan = (await query.FirstOrDefaultAsync(cancellationToken));
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
        // A plan hidden by the RBAC scope and a plan in another tenant both end in the same
        // SecurityException, so the caller cannot tell which case occurred.
        if (securityPlan == null || securityPlan.TenantsId != tenantId)
        {
            throw new SecurityException();
        }
        var controlImplementations = context.controlImplementation
            .Include(x => x.Status)
            .Include(x => x.Satisfies)
            .Include(x => x.Responsibility)
            .Where(x => x.SystemSecurityPlanId == intId)
            .ToList();
        // Loads the plan again through the context, outside the RBAC scope, to include the
        // authorizing official, the ISSO and the system owner.
        var ssp = context.security_plans
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.SystemOwner)
            .Where(x => x.Id.Equals(intId))
            .First();
        var allConnections = context.NetworkMap
            .Include(x => x.Source)
            .Include(x => x.Destination)
            .Where(x => x.SystemSecurityPlanId.Equals(intId))
            .ToList();
        // There is no ToList here. privilegedCheck and userTypes stay deferred queries, so they
        // run only when the view model enumerates them, and again on each enumeration.
        var privilegedCheck = context.systemUserTypes
            .Where(w => w.Type.Contains("Privileged") && w.SystemSecurityPlanId.Equals(intId))
            .Select(s => s.Id);
        var userTypes = context.systemUsers
            .Where(w => w.SystemSecurityPlanId.Equals(intId))
            .Select(s => new { s.UserCount, s.SystemUserTypesId });
        // Keeps issues that are not soft-deleted and are either open, or closed with ModifiedDate
        // on or after midnight UTC thirty days ago. If today is day 40 of the year, the cutoff is
        // day 10 at 00:00. Status is lowercased before comparing, so "Open" and "OPEN" both match.
        // ToList fetches whole issue rows, and the ten fields are picked afterwards in memory.
        var issuesWithWeaknesses =  context.issues
            .Where(w => !w.deletedAt.HasValue &&
                    w.SecurityPlanId == intId &&
                    (w.Status.ToLower() == "open" ||
                        (w.Status.ToLower() == "closed" &&
                        w.ModifiedDate >= DateTime.UtcNow.Date.AddDays(-30))))
            .ToList()
            .Select(s => new
            {
                s.Id,
                s.ExternalId,
                s.Controls,
                s.DateIdentified,
                s.Status,
                s.ModifiedDate,
                s.SubmittedBy,
                s.OriginatorRecord,
                s.Details,
                s.Type
            });

        FedRampCisCrmExportViewModel fedRampCisCrmExportViewModel = new(controlImplementations, ssp, allConnections, privilegedCheck, userTypes, issuesWithWeaknesses);

        return fedRampCisCrmExportViewModel;
    }
    /// <summary>
    /// The new command takes its tenant and user from the current request. Only SecurityPlan and
    /// ExpirationDate are copied from the argument.
    /// </summary>
    public async Task<AddSecurityPlanCommandResponse> AddSecurityPlanAsync(AddSecurityPlanCommand addSecurityPlanCommand, CancellationToken cancellationToken)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
        return await _mediator.Send(new AddSecurityPlanCommand()
        {
            tenantId = tenantId,
            user = _httpContextAccessor.HttpContext?.User.Identity.Name,
            SecurityPlan = addSecurityPlanCommand.SecurityPlan,
            ExpirationDate = addSecurityPlanCommand.ExpirationDate
        }, cancellationToken);
    }
    /// <summary>
    /// Only the id is passed, wrapped in GetSSPQuerySystemOverview rather than the GetSSPQuery used
    /// by GetSSPAsync.
    /// </summary>
    public async Task<dynamic> GetSystemOverviewAsync(int id, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new GetSSPQuerySystemOverview() { Id = id }, cancellationToken);

    }
    /// <summary>
    /// Only Id is copied into a new GetSSPQuery, so any other field set on the argument is dropped
    /// before the handler sees it.
    /// </summary>
    public async Task<GetSSPQueryResponse> GetSSPAsync(GetSSPQuery getSSPQuery, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new GetSSPQuery() { Id = getSSPQuery.Id }, cancellationToken);
    }

    /// <summary>
    /// Overload of the Search-based GetSecurityPlanAsync. It sends a new GetSystemInfoQuery
    /// carrying only the argument's Id.
    /// </summary>
    public async Task<GetSystemInfoQueryResponse> GetSecurityPlanAsync(GetSystemInfoQuery getSystemInfoQuery, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new GetSystemInfoQuery() { Id = getSystemInfoQuery.Id }, cancellationToken);

    }
    public async Task<dynamic> GetSecurityPlanByIdAsync(int id, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new GetSecurityPlanByIdQuery() { Id = id }, cancellationToken);
    }
    /// <summary>
    /// Loads every control category whose subject group id equals pId, with each family and that
    /// family's statements, and returns the first, or null when none match. AsSplitQuery loads the
    /// included collections in separate SQL statements instead of one joined result. AsNoTracking
    /// leaves the returned graph detached from the context.
    /// </summary>
    public async Task<controlCategory> GetSecurityControlHierarchy(int pId, int sId, string prefix, CancellationToken cancellationToken)
    {
        var securityControlCategories = await context.controlCategory
            .Include(x => x.Family)
            .ThenInclude(x => x.controlFamilyStatements)
            .Where(cat => cat.controlsubjectgroups.Id.Equals(pId))
            .AsSplitQuery()
            .AsNoTracking()
            .ToListAsync(cancellationToken);

        return securityControlCategories.Count > 0 ? securityControlCategories.First() : null;
    }

    /// <summary>
    /// The user name comes from the request; UserId and SecurityPlan are taken from the argument.
    /// </summary>
    public async Task<UpdateSSPCommandResponse> UpdateSecurityPlanAsync(UpdateSecurityPlanCommand updateSecurityPlanCommand, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new UpdateSecurityPlanCommand()
        {
            user = _httpContextAccessor.HttpContext?.User.Identity.Name,
            UserId = updateSecurityPlanCommand.UserId,
            SecurityPlan = updateSecurityPlanCommand.SecurityPlan
        }, cancellationToken);
    }
    /// <summary>
    /// Only SecurityPlan is forwarded; no user or tenant is added.
    /// </summary>
    public async Task<UpdateContactsCommandResponse> UpdateContactsAsync(UpdateContactsCommand updateContactsCommand, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new UpdateContactsCommand() { SecurityPlan = updateContactsCommand.SecurityPlan }, cancellationToken);
    }
    /// <summary>
    /// Returns the control family with id fmId, shaped by
    /// QueryHelper.CreateProjectionAttributeForType&lt;controlFamily&gt;.New inside the database
    /// query. FirstOrDefaultAsync gives null when no family has that id.
    /// </summary>
    public async Task<controlCategory> GetControlFamilyEnhancementsStatementAsync(int fmId, int ssp, CancellationToken cancellationToken)
    {
        var query = (_rbacService.FindByUser<atlas.Models.controlFamilyStatement>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken))
            .Include(include => include.cImplementations.Where(x => x.SystemSecurityPlanId == ssp))
            .ThenInclude(include => include.ImplementationStatus)
            .Include(include => include.cImplementations.Where(x => x.SystemSecurityPlanId == ssp))
            .ThenInclude(include => include.ResponsibleRole)
            .Include(include => include.cImplementations.Where(x => x.SystemSecurityPlanId == ssp))
            .ThenInclude(include => include.ControlOriginations)
            .AsSplitQuery()
            .AsNoTracking();


        var securityControlFamilyEnhancement = await context.controlFamily
            .Where(x => x.Id.Equals(fmId))
            .Select(x => QueryHelper.CreateProjectionAttributeForType<controlFamily>.New(x))
            .FirstOrDefaultAsync(cancellationToken);
        return securityControlFamilyEnhancement;
    }
    /// <summary>
    /// AutoMapper builds a new entity from the DTO and SaveChangesAsync inserts it. EF writes any
    /// database-generated key back onto the entity that is returned.
    /// </summary>
    public async Task<object> AddControlImpementationStatementAssetAsync(controlImplementationStatementAssetDto implementationDto, CancellationToken cancellationToken)
    {
        var controlImplStmtAssetMapping = _mapper.Map<controlImplementationStatementAsset>(implementationDto);
        await context.AddAsync(controlImplStmtAssetMapping);
        await context.SaveChangesAsync(cancellationToken);
        return controlImplStmtAssetMapping;
    }
    /// <summary>
    /// The user name comes from the request; the package id, name and users come from the argument.
    /// </summary>
    public async Task<dynamic> UpdateInheritsSSPAsync(UpdateInheritsSSPCommand updateInheritsSSPCommand, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new UpdateInheritsSSPCommand()
        {
            user = _httpContextAccessor.HttpContext?.User.Identity.Name,
            PackageId = updateInheritsSSPCommand.PackageId,
            PackageName = updateInheritsSSPCommand.PackageName,
            PackageUsers = updateInheritsSSPCommand.PackageUsers
        }, cancellationToken);

    }

    /// <summary>
    /// The entity is built from the DTO rather than loaded, so Remove attaches it in the Deleted
    /// state and the delete matches on its key values. If no row has that key, SaveChangesAsync
    /// throws DbUpdateConcurrencyException.
    /// </summary>
    public async Task<object> DeleteControlImpementationStatementAssetAsync(controlImplementationStatementAssetDto implementationDto, CancellationToken cancellationToken)
    {
        var controlImplStmtAssetMapping = _mapper.Map<controlImplementationStatementAsset>(implementationDto);
        context.Remove(controlImplStmtAssetMapping);
        await context.SaveChangesAsync(cancellationToken);
        return controlImplStmtAssetMapping;
    }

    /// <summary>
    /// Narrows the user's RBAC-visible plans to those not disabled, read without tracking. It
    /// passes that query and the requested id to QueryHelper.GetSSPLevelOfEffort, which produces
    /// the result.
    /// </summary>
    public async Task<dynamic> GetSspLevelOfEffort(GetSspLevelOfEffortQuery getSspLevelOfEffortQuery, CancellationToken cancellationToken)
    {
        var query = (await _rbacService.FindByUser(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken)).Where(x => x.IsDisabled == false).AsNoTracking().AsQueryable();

        return await QueryHelper.GetSSPLevelOfEffort(query, getSspLevelOfEffortQuery.Id, cancellationToken);
    }

    /// <summary>
    /// The tenant comes from the request; the plan id, SortField, Predecessor and Successor are
    /// copied from the argument.
    /// </summary>
    public async Task UpdateControlImplementationAttributesAsync(UpdateControlImplementationAttributesCommand updateControlImplementationAttributesCommand, CancellationToken cancellationToken)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
        await _mediator.Send(new UpdateControlImplementationAttributesCommand()
        {
            tenantId = tenantId,
            SystemSecurityPlanId = updateControlImplementationAttributesCommand.SystemSecurityPlanId,
            SortField = updateControlImplementationAttributesCommand.SortField,
            Predecessor = updateControlImplementationAttributesCommand.Predecessor,
            Successor = updateControlImplementationAttributesCommand.Successor
        }, cancellationToken);
    }

    /// <summary>
    /// Both ids and both sort orders are forwarded unchanged; no user or tenant is attached.
    /// </summary>
    public async Task UpdateSortOrderAsync(UpdateSSPSortOrderCommand updateSSPSortOrderCommand, CancellationToken cancellationToken)
    {
        await _mediator.Send(new UpdateSSPSortOrderCommand() { PredecessorId = updateSSPSortOrderCommand.PredecessorId, PredecessorSortOrder = updateSSPSortOrderCommand.PredecessorSortOrder, SuccessorId = updateSSPSortOrderCommand.SuccessorId, SuccessorSortOrder = updateSSPSortOrderCommand.SuccessorSortOrder }, cancellationToken);
    }

    /// <summary>
    /// Forwards only Id.
    /// </summary>
    public async Task<dynamic> GetSSPHistoryAsync(GetSSPHistoryQuery getSSPHistoryQuery, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new GetSSPHistoryQuery() { Id = getSSPHistoryQuery.Id }, cancellationToken);
    }

    /// <summary>
    /// Only thisSsp is copied into the new command.
    /// </summary>
    public async Task UpdateSSPHistoryAsync(UpdateSSPHistoryCommand updateSSPHistoryCommand, CancellationToken cancellationToken)
    {
        await _mediator.Send(new UpdateSSPHistoryCommand() { thisSsp = updateSSPHistoryCommand.thisSsp }, cancellationToken);
    }

    public async Task AddSSPHistoryAsync(AddSSPHistoryCommand addSSPHistoryCommand, CancellationToken cancellationToken)
    {
        await _mediator.Send(new AddSSPHistoryCommand() { SSPHistory = addSSPHistoryCommand.SSPHistory }, cancellationToken);
    }

    public async Task CleanSSPHistoryAsync(CleanSSPHistoryCommand cleanSSPHistoryCommand, CancellationToken cancellationToken)
    {
        // Both the tenant id and the plan id come from the caller's command, not from the current
        // user.
        await _mediator.Send(new CleanSSPHistoryCommand() { Tenantid = cleanSSPHistoryCommand.Tenantid, SspId = cleanSSPHistoryCommand.SspId }, cancellationToken);
    }

    /// <summary>
    /// TenantId is set from the current user, replacing any caller value; only Id is copied from
    /// the argument.
    /// </summary>
    public async Task<dynamic> GetAISInitiationAsync(GetAISInitiationQuery getAISInitiationQuery, CancellationToken cancellationToken)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

        return await _mediator.Send(new GetAISInitiationQuery()
        {
            Id = getAISInitiationQuery.Id,
            TenantId = tenantId
        }, cancellationToken);
    }

    /// <summary>
    /// Only Id is forwarded; no tenant is attached.
    /// </summary>
    public async Task<dynamic> GetAISInitiationHistoryAsync(GetAISInitiationHistoryQuery getAISInitiationHistoryQuery, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new GetAISInitiationHistoryQuery() { Id = getAISInitiationHistoryQuery.Id }, cancellationToken);
    }

    /// <summary>
    /// As in GetAISInitiationAsync, the tenant comes from the current user and only Id from the
    /// argument.
    /// </summary>
    public async Task<dynamic> GetAISDataManagementAsync(GetAISDataManagementQuery getAISDataManagementQuery, CancellationToken cancellationToken)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

        return await _mediator.Send(new GetAISDataManagementQuery()
        {
            Id = getAISDataManagementQuery.Id,
            TenantId = tenantId
        }, cancellationToken);
    }

    /// <summary>
    /// Six fields are copied and nothing is added from the request, so the handler receives no user
    /// or tenant.
    /// </summary>
    public async Task<controlCategory> AddControlFamilyStatementAsync(AddControlFamilyStatementCommand addControlFamilyStatementCommand, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new AddControlFamilyStatementCommand()
        {
            CFOverview = addControlFamilyStatementCommand.CFOverview,
            ControlFamilyStatement = addControlFamilyStatementCommand.ControlFamilyStatement,
            ControlOriginations = addControlFamilyStatementCommand.ControlOriginations,
            CPrivacyOverview = addControlFamilyStatementCommand.CPrivacyOverview,
            controlAssets = addControlFamilyStatementCommand.controlAssets,
            nistControlFamilyStatements = addControlFamilyStatementCommand.nistControlFamilyStatements
        }, cancellationToken);

    }

    /// <summary>
    /// The tenant comes from the current user; the aggregate id and target plan id come from the
    /// argument. The update, unarchive and delete methods below follow the same pattern.
    /// </summary>
    public async Task<dynamic> ArchiveSecurityPlanImportAsync(ArchiveSecurityPlanImportCommand archiveSecurityPlanImportCommand, CancellationToken cancellationToken)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

        return await _mediator.Send(new ArchiveSecurityPlanImportCommand()
        {
            ArchiveSspImportAggregateId = archiveSecurityPlanImportCommand.ArchiveSspImportAggregateId,
            TargetSspId = archiveSecurityPlanImportCommand.TargetSspId,
            TenantId = tenantId,
        }, cancellationToken);
    }

    /// <summary>
    /// The new query carries the separate Search argument and the current user's tenant.
    /// </summary>
    public async Task<dynamic> ArchiveSecurityPlanImportListViewAsync(ArchiveSecurityPlanImportListViewQuery archiveSecurityPlanImportListViewQuery, Search search, CancellationToken cancellationToken)
    {
        var userName = _httpContextAccessor.HttpContext?.User.Identity.Name;
        var tenantId = await _userSvc.GetUserTenantByUserName(userName, cancellationToken);

        return await _mediator.Send(new ArchiveSecurityPlanImportListViewQuery()
        {
            Search = search,
            TenantId = tenantId,
        }, cancellationToken);
    }

    /// <summary>
    /// Only Id is forwarded, with no tenant attached.
    /// </summary>
    public async Task<dynamic> GetArchiveSecurityPlanImportByIdAsync(GetArchiveSecurityPlanImportByIdQuery getArchiveSecurityPlanImportByIdQuery, CancellationToken cancellationToken)
    {
        return await _mediator.Send(new GetArchiveSecurityPlanImportByIdQuery()
        {
            Id = getArchiveSecurityPlanImportByIdQuery.Id,
        }, cancellationToken);
    }

    public async Task<dynamic> UpdateArchiveSecurityPlanImportAsync(UpdateArchiveSecurityPlanImportCommand updateArchiveSecurityPlanImportCommand, CancellationToken cancellationToken)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
        return await _mediator.Send(new UpdateArchiveSecurityPlanImportCommand()
        {
            ArchiveSspImportAggregateId = updateArchiveSecurityPlanImportCommand.ArchiveSspImportAggregateId,
            TargetSspId = updateArchiveSecurityPlanImportCommand.TargetSspId,
            TenantId = tenantId
        }, cancellationToken);
    }

    public async Task<dynamic> UnarchiveSecurityPlanImportAsync(UnarchiveSecurityPlanImportCommand unarchiveSecurityPlanImportCommand, CancellationToken cancellationToken)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

        return await _mediator.Send(new UnarchiveSecurityPlanImportCommand()
        {
            ArchiveSspImportAggregateId = unarchiveSecurityPlanImportCommand.ArchiveSspImportAggregateId,
            TargetSspId = unarchiveSecurityPlanImportCommand.TargetSspId,
            TenantId = tenantId
        }, cancellationToken);
    }

    public async Task<dynamic> DeleteArchiveSecurityPlanImportAsync(DeleteArchiveSecurityPlanImportCommand deleteArchiveSecurityPlanImportCommand, CancellationToken cancellationToken)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);
        return await _mediator.Send(new DeleteArchiveSecurityPlanImportCommand()
        {
            ArchiveSspImportAggregateId = deleteArchiveSecurityPlanImportCommand.ArchiveSspImportAggregateId,
            TenantId = tenantId,
            TargetSspId = deleteArchiveSecurityPlanImportCommand.TargetSspId
        }, cancellationToken);

    }
}
