/*
 * Serves evidence records for the request's tenant: counts, dashboard groupings, due lists, search
 * pages, create, update, find, delete and a bundled detail fetch. Most reads start from the query
 * that _rbacService.FindByUser returns for the request's user name and then narrow it by the
 * request's tenant id. Create and Update share ValidateRecord and the tenant's approval flag. Each
 * saves through the data repository, writes an audit entry, reloads the record through Find and
 * stores a JSON snapshot as a time-travel link. Delete instead removes the mappings and the record
 * directly through the context.
 */
#nullable enable
using System.ComponentModel.DataAnnotations;
using System.Linq.Dynamic.Core;
using System.Text;
using Atlas.Application.Interfaces; // For IEvidenceService
using Atlas.Models;
using atlas.Helpers; // For QueryHelper
using atlas.Models; // For Evidence and ATLASDbContext
using atlas.Services;
using Atlas.Application.Entities; // For RequestContext
using Atlas.Application.Models; // For EvidenceCreateModel
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using atlas.ViewModels;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging; // For ILogger
using Newtonsoft.Json;

namespace Atlas.Application.Services;

/// <summary>
///     Implementation of IEvidenceService.
/// </summary>
public sealed class EvidenceService : IEvidenceService
{
    #region constructor / injection

    /// <summary>
    /// Used directly for tenant flags, mappings, controls, links and files, and for Delete's
    /// removals and save. The same instance is handed to the TimeTravelService and Maintenance
    /// objects created inside methods.
    /// </summary>
    private readonly ATLASDbContext _context;
    private readonly IUserService _userSvc;
    private readonly IRbacService _rbacService;
    private readonly IMapper _mapper;
    private readonly IHistoryService _historyService;
    /// <summary>
    /// Taken once from the accessor in the constructor. Every method reads the tenant id, user id
    /// and user name from this same object.
    /// </summary>
    private readonly RequestContext _requestContext;
    /// <summary>
    /// Generic store used for Filter's searches and for the saves in Create and Update.
    /// </summary>
    private readonly IAtlasDataRepository _dataRepository;
    private readonly ILogger<EvidenceService> _logger;

    public EvidenceService(
        ATLASDbContext context,
        IUserService userSvc,
        IMapper mapper,
        RequestContextAccessor requestContextAccessor,
        ILogger<EvidenceService> logger,
        IRbacService rbacService,
        IHistoryService historyService,
        IAtlasDataRepository dataRepository)
    {
        _context = context;
        _userSvc = userSvc;
        _rbacService = rbacService;
        _mapper = mapper;
        _historyService = historyService;
        _requestContext = requestContextAccessor.RequestContext;
        _dataRepository = dataRepository;
        _logger = logger;
    }

    #endregion

    /// <summary>
    /// Counts only rows that the per-user query exposes and whose TenantsId matches the request.
    /// Nothing is loaded into the change tracker.
    /// </summary>
    public async Task<int> GetCount()
    {
        return await _rbacService.FindByUser<Evidence>(_requestContext.UserName)
            .AsNoTracking()
            .Where(x => x.TenantsId == _requestContext.TenantId)
            .CountAsync();
    }

    #region "Dashboard legacy methods"

    /// <summary>
    /// Runs QueryHelper's base and filter steps over the tenant's visible evidence, then groups by
    /// the property path named in s.GroupBy through Dynamic LINQ.
    /// </summary>
    public async Task<object> Graph(SearchModel s)
    {
        var evidence = _rbacService.FindByUser<Evidence>(_requestContext.UserName)
            .AsNoTracking()
            .Where(x => x.TenantsId == _requestContext.TenantId);

        evidence = QueryHelper.BaseQuery(evidence, s, true);
        evidence = QueryHelper.FilterQuery(evidence, s);

        // The group-by text becomes part of a dynamic expression, so it is first checked as a
        // property path of the element type. An unknown name throws ArgumentException before any
        // query runs.
        if (!QueryHelper.IsPropertyPath(evidence.ElementType, s.GroupBy))
            throw new ArgumentException("Invalid group by field.", nameof(s));

        // Each row is {Name, Count}. Sorting by Name before Take(10) keeps the first ten groups in
        // name order, not the ten largest. With twelve statuses, the two that sort last are
        // dropped whatever their counts.
        var data = await evidence
            .GroupBy(s.GroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync();

        return data;
    }

    /// <summary>
    /// Like Graph, but the only narrowing is the creation year; no SearchModel filters apply.
    /// </summary>
    public async Task<object> GraphByDate(string strGroupBy, int year)
    {
        var evidence = _rbacService.FindByUser<Evidence>(_requestContext.UserName)
            .AsNoTracking()
            .Where(x => x.TenantsId == _requestContext.TenantId && x.DateCreated.Value.Year == year)
            .AsQueryable();

        // Same property-path check as Graph, because strGroupBy is placed into the dynamic
        // GroupBy.
        if (!QueryHelper.IsPropertyPath(evidence.ElementType, strGroupBy))
            throw new ArgumentException("Invalid group by field.", nameof(strGroupBy));

        var data = await evidence
            .GroupBy(strGroupBy)
            .Select("new(Key AS Name, COUNT() AS Count)")
            .OrderBy("Name")
            .Take(10)
            .ToDynamicListAsync();

        return data;
    }

    public async Task<IEnumerable<object>> GetControlsByEvidence(int intEvidenceId)
    {
        var tenantId = _requestContext.TenantId;

        // Returns the tenant's undeleted control implementations linked to the evidence through an
        // EvidenceMapping row. The row must have MappingType "controls" and MappedID equal to the
        // implementation id, and the implementation's parent plan must carry an import id. When
        // the plan's security plan is missing, the projection substitutes an empty SecurityPlans
        // object.
        var data = await _context.controlImplementation
            .AsNoTracking()
            .OrderBy(x => x.UniqueControlIdentifier)
            .Where(x => x.TenantsId == tenantId && x.DateDeleted == null && x.ParentSystemSecurityPlan != null
            && x.ParentSystemSecurityPlan.SecurityPlanImportsId != null
            && _context.EvidenceMapping.Any(m => m.EvidenceID == intEvidenceId && m.MappingType == "controls" && m.MappedID == x.Id))
            .Select(x => new
            {
                controlId = x.Id,
                controlTitle = x.Control.controlDetails,
                x.fImplemented,
                x.ImplementationNarrative,
                x.UniqueControlIdentifier,
                securityPlan = x.ParentSystemSecurityPlan.SecurityPlanImport.SecurityPlan ?? new SecurityPlans(),
            })
            .ToListAsync();

        return data;
    }

    public async Task<object> GetEvidenceByDate(int intDays)
    {
        // One base query feeds both lists below, so both carry the same user visibility and tenant
        // narrowing.
        var baseItems = _rbacService.FindByUser<Evidence>(_requestContext.UserName);
        var tenantId = _requestContext.TenantId;
        // Cutoff is UTC now plus intDays. A negative intDays moves it into the past.
        var futureDate = DateTime.UtcNow.AddDays(intDays);

        // The "new" list holds records whose LastEvidenceUpdate still equals DateTime.MinValue.
        // This list does not depend on intDays.
        var data = await baseItems
            .AsNoTracking()
            .Where(x =>
                x.TenantsId == tenantId &&
                x.LastEvidenceUpdate == DateTime.MinValue)
            .Select(x => new
            {
                x.Id,
                x.Title,
                x.DueDate,
                x.LastEvidenceUpdate,
                x.UpdateFrequency,
                x.EvidenceOwnerId,
                evidenceOwner =
                    x.EvidenceOwner.LastName + ", " + x.EvidenceOwner.FirstName
            })
            .OrderBy(x => x.DueDate)
            .ToListAsync();

        // The due list takes everything due at or before the cutoff, including overdue items. With
        // intDays 7 it covers anything due up to exactly seven days from now.
        var dueData = await baseItems
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId &&
                        x.DueDate <= futureDate)
            .Select(x => new
            {
                x.Id,
                x.Title,
                x.DueDate,
                x.LastEvidenceUpdate,
                x.UpdateFrequency,
                x.EvidenceOwnerId,
                evidenceOwner =
                    x.EvidenceOwner.LastName + ", " + x.EvidenceOwner.FirstName
            })
            .OrderBy(x => x.DueDate)
            .ToListAsync();


        // The two lists are independent queries, so one record can appear in both.
        return new
        {
            newResults = data,
            dueResults = dueData
        };
    }

    public async Task<IEnumerable<object>> GetEvidenceByControl(int intControl)
    {
        // Unlike most reads here, this does not start from the per-user query. The tenant
        // restriction comes only from the mapped evidence's TenantsId. fileId is always an empty
        // string in each row.
        var tenantId = _requestContext.TenantId;

        // get all evidence linked to that control
        var data = await _context.EvidenceMapping
            .AsNoTracking()
            .Where(x =>
                x.MappedID != null &&
                x.MappingType == "controls" && x.MappedID == intControl &&
                x.Evidence.TenantsId == tenantId)
            .Select(x => new
            {
                x.EvidenceID,
                x.MappedID,
                x.Evidence.Title,
                evidenceOwner = x.Evidence.EvidenceOwner.LastName + ", " +
                               x.Evidence.EvidenceOwner.FirstName,
                x.Evidence.EvidenceOwnerId,
                x.Evidence.DueDate,
                x.Evidence.LastEvidenceUpdate,
                x.Evidence.UpdateFrequency,
                mappedModule = x.MappingType,
                x.Evidence.Status,
                fileId = ""
            })
            .OrderBy(x => x.Title)
            .ToListAsync();

        return data;
    }

    public async Task<IEnumerable<object>> GetEvidenceByRequirement(int intRequirement)
    {
        var tenantId = _requestContext.TenantId;

        // Step one collects ids of control tests under the requirement whose SecurityPlanId is 1.
        // Tenant narrowing happens in step two through the evidence's TenantsId.
        var ids = await _context.controlTests
            .AsNoTracking()
            .Where(x => x.ParentControlId == intRequirement && x.SecurityPlanId == 1)
            .Select(x => x.Id)
            .Distinct()
            .ToListAsync();

        // Mappings of type "tests" pointing at those ids. An empty id list yields an empty result.
        var data = await _context.EvidenceMapping
            .Where(x =>
                x.MappedID != null
                && x.MappingType == "tests"
                && ids.Contains(x.MappedID)
                && x.Evidence.TenantsId == tenantId)
            .Select(x => new
            {
                x.EvidenceID,
                x.MappedID,
                x.Evidence.Title,
                evidenceOwner = x.Evidence.EvidenceOwner.LastName + ", " +
                               x.Evidence.EvidenceOwner.FirstName,
                x.Evidence.DueDate,
                x.Evidence.LastEvidenceUpdate,
                x.Evidence.UpdateFrequency,
                mappedModule = x.MappingType,
                x.Evidence.EvidenceOwnerId,
                x.Evidence.Status,
                fileId = ""
            })
            .OrderBy(x => x.Title)
            .ToListAsync();

        return data;
    }

    public async Task<IEnumerable<object>> GetEvidenceLinksByControl(int intControl)
    {
        var tenantId = _requestContext.TenantId;

        // Collects the tenant's control implementation ids under the control, limited to plans
        // with an import id, for the link lookup below.
        var ids = await _context.controlImplementation
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId && x.ParentControlId == intControl && x.ParentSystemSecurityPlan != null && x.ParentSystemSecurityPlan.SecurityPlanImportsId != null)
            .Select(x => x.Id)
            .Distinct()
            .ToListAsync();

        // Links are matched by ParentModule "controls" and a parent id in that set, then sorted by
        // URL.
        var data = await _context.links
            .AsNoTracking()
            .Where(x => x.ParentModule.Equals("controls") && ids.Contains(x.ParentId))
            .OrderBy(x => x.URL)
            .ToListAsync();

        return data;
    }

    public async Task<IEnumerable<object>> GetEvidenceLinksByRequirement(int intRequirement)
    {
        var tenantId = _requestContext.TenantId;

        // Same two-step lookup as GetEvidenceByRequirement, here filtered by tenant too, returning
        // links with ParentModule "tests".
        var ids = await _context.controlTests
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId && x.ParentControlId == intRequirement && x.SecurityPlanId == 1)
            .Select(x => x.Id)
            .Distinct()
            .ToListAsync();

        var data = await _context.links
            .AsNoTracking()
            .Where(x => x.ParentModule.Equals("tests") && ids.Contains(x.ParentId))
            .OrderBy(x => x.URL)
            .ToListAsync();

        return data;
    }

    public async Task<IEnumerable<object>> GetEvidenceBySecurityPlan(int intID)
    {
        var tenantId = _requestContext.TenantId;

        // Finds implementation ids whose parent plan belongs to import intID, then returns files
        // attached to them under ParentModule "controls", ordered by file id.
        var ids = await _context.controlImplementation
            .AsNoTracking()
            .Where(x => x.TenantsId == tenantId && x.ParentSystemSecurityPlan != null && x.ParentSystemSecurityPlan.SecurityPlanImportsId == intID)
            .Select(x => x.Id)
            .Distinct()
            .ToListAsync();

        var data = await _context.files
            .AsNoTracking()
            .Where(x => ids.Contains(x.ParentId) && x.ParentModule.Equals("controls"))
            .OrderBy(x => x.Id)
            .ToListAsync();

        return data;
    }

    #endregion

    #region dropdown search methods

    public async Task<ListView<object>> Filter(SearchModel s)
    {
        // Phase one applies the base query with owner included. Split query loads the owner in a
        // separate SQL statement instead of a join.
        var baseItems = QueryHelper.BaseQuery(_dataRepository
                .Read<Evidence>()
                .Include(evidence => evidence.EvidenceOwner)
                .AsSplitQuery(), s, true)
            ;

        // The search returns a tuple: Item1 is the matching ids and Item2 is the total match
        // count. TotalItems is therefore the full count, not the page size.
        var paramList = await baseItems.ExecuteParamSearch(s, _dataRepository, "evidence");
        var ids = paramList.Item1;
        var count = paramList.Item2;
        // Phase two reloads only the matched ids, and SortAndPageQuery then orders and cuts the
        // page shown to the caller.
        var items = _dataRepository
                .Read<Evidence>()
                .Include(evidence => evidence.EvidenceOwner)
                .Where(evidence => ids.Contains(evidence.Id))
            ;

        var listView = new ListView<object>
        {
            TotalItems = count
        };

        listView.Items = await
            items.SortAndPageQuery(s)
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    x.DueDate,
                    x.EvidenceOwnerId,
                    EvidenceOwner = x.EvidenceOwner.LastName + ", " + x.EvidenceOwner.FirstName
                })
                .ToListAsync();

        return listView;
    }

    /// <summary>
    ///     Returns a page of the current user's evidence that is due within the given number of days
    /// </summary>
    /// <param name="intDays"></param>
    /// <param name="intPage"></param>
    /// <param name="intPageSize"></param>
    /// <returns></returns>
    public async Task<ListView<object>> GetMyEvidenceDueSoon(int intDays, int intPage, int intPageSize)
    {
        // Tenant comes from the user service here rather than from the request context, unlike
        // most methods.
        var currentUser = await _userSvc.GetUserIdByUserName(_requestContext.UserName);
        var tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName);
        // DateTime.Today is local midnight, so the cutoff is the start of the day intDays ahead.
        // With intDays 3, anything due before midnight starting the third day is included.
        var dtDate = DateTime.Today.AddDays(intDays);

        var data = _rbacService.FindByUser<Evidence>(_requestContext.UserName)
            .AsNoTracking()
            .Include(evidence => evidence.EvidenceOwner)
            .Where(x =>
                x.TenantsId == tenantId &&
                x.EvidenceOwnerId == currentUser &&
                x.DueDate <= dtDate)
            .OrderBy(x => x.DueDate)
            .AsQueryable();

        var listView = new ListView<object>();
        // Counts the whole filtered set before paging, so TotalItems ignores intPage and
        // intPageSize.
        listView.TotalItems = await data.CountAsync();

        // intPage is 1-based. Page 2 with size 10 skips 10 rows and takes the next 10.
        listView.Items = await
            data
                .Skip((intPage - 1) * intPageSize)
                .Take(intPageSize)
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    EvidenceOwner = x.EvidenceOwner.LastName + ", " + x.EvidenceOwner.FirstName,
                    x.EvidenceOwnerId,
                    x.DueDate
                })
                .ToListAsync();

        return listView;
    }

    public async Task<IEnumerable<ResponseModels.EvidenceResponseModel>?> QueryByCustomField(string strFieldName,
        string strValue)
    {
        var baseItems = _rbacService.FindByUser<Evidence>(_requestContext.UserName)
            .AsNoTracking();
        var tenantId = _requestContext.TenantId;

        // Joins visible evidence to custom field rows on parentId and keeps exact name and value
        // matches for moduleId 32, sorted by title.
        var evidence = await baseItems.Join(_context.CustomFieldsData,
                exc => exc.Id,
                cfd => cfd.parentId,
                (exc, cfd) => new {exc, cfd})
            .Where(h => h.cfd.TenantsId == tenantId &&
                        h.cfd.fieldName == strFieldName &&
                        h.cfd.fieldValue == strValue &&
                        h.cfd.moduleId == 32)
            .OrderBy(h => h.exc.Title)
            .Select(h => h.exc)
            .ToListAsync();

        // An empty match returns null instead of an empty list, so callers must check for null.
        if (evidence.Count > 0)
        {
            var lstEvidenceResponseModel = _mapper.Map<List<Atlas.ResponseModels.EvidenceResponseModel>>(evidence);
            return lstEvidenceResponseModel;
        }

        return null;
    }

    #endregion

    #region Create / read Update / Delete (bread) methods for API

    /// <summary>
    ///     Create a new evidence record in the Database
    /// </summary>
    /// <param name="createRecord"></param>
    /// <param name="cancellationToken"></param>
    /// <exception cref="ValidationException"></exception>
    /// <returns></returns>
    public async Task<Evidence> Create(EvidenceCreateModel createRecord, CancellationToken cancellationToken)
    {
        // value type
        bool bWorkflow;

        // check whether the tenant requires evidence approval
        bWorkflow = await _context.Tenants
            .AsNoTracking()
            .Where(x => x.Id == _requestContext.TenantId)
            .Select(x => x.fEvidenceLockerApproval)
            .FirstOrDefaultAsync();

        // An empty string from ValidateRecord means the record passed. Any text holds the joined
        // messages and is thrown as ValidationException.
        var strResults = ValidateRecord(createRecord, bWorkflow);
        if (strResults == string.Empty)
        {
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;

            var newRecord = RecordCreate(createRecord);
            // Created records are public, so later updates and deletes skip the CanUpdate check
            // until IsPublic is changed.
            newRecord.IsPublic = true;

            // Saved with a default token, not the caller's. The audit call and reload below use
            // newRecord.Id, so they rely on the save having filled it in.
            await _dataRepository.AddOrUpdate<Evidence>(newRecord, default);

            // Create audit entry. The reload that follows through Find also logs a View entry.
            await _historyService.CreateAuditLog("evidence", newRecord.Id, "Create", cancellationToken);

            // Reload the record with navigation properties to prevent serialization errors
            newRecord = await Find(newRecord.Id);

            // The snapshot is built from the reloaded record, including its navigation properties,
            // and stored as a time-travel link for this tenant.
            var link = new atlas.Services.TimeTravelService(_context, null);
            await link.CreateLinkAsync(userId, newRecord.Id, "evidence", JsonConvert.SerializeObject(newRecord),
                tenantId, cancellationToken);

            return newRecord;
        }
        else
        {
            // Nothing has been written when validation fails.
            throw new ValidationException(strResults);
        }
    }

    /// <summary>
    ///     Common validation between Create and Update methods
    /// </summary>
    /// <param name="record"></param>
    /// <param name="bWorkflow"></param>
    /// <returns></returns>
    private string ValidateRecord(EvidenceCreateModel record, bool bWorkflow)
    {
        // Messages are joined with "\n". _errorCount counts only owner and approver failures and
        // is used solely to gate the same-person check.
        var strResults = new StringBuilder();
        var _errorCount = 0;

        // A missing title adds a message but does not increment _errorCount, so it never
        // suppresses the same-person check.
        if (string.IsNullOrEmpty(record.Title.Trim()))
        {
            strResults.Append("Evidence title is required.\n");
        }

        if (string.IsNullOrEmpty(record.EvidenceOwnerId.Trim()))
        {
            strResults.Append("Evidence Owner is required.\n");
            _errorCount++;
        }

        // A missing approver is an error only when the tenant requires approval.
        if (record.EvidenceApproverId == null || string.IsNullOrEmpty(record.EvidenceApproverId.Trim()))
        {
            if (bWorkflow)
            {
                strResults.Append("Evidence Approver is required.\n");
                _errorCount++;
            }
        }

        // Zero is allowed. It makes the default due date equal to the creation time.
        if (record.UpdateFrequency < 0)
        {
            strResults.Append("Update Frequency must be greater than or equal to zero.\n");
        }

        if (_errorCount == 0)
        {
            // Runs only when owner and required approver both passed, so no pair check follows an
            // already-reported missing value. With approval on, owner "u1" and approver "u1" fail
            // here.
            if (bWorkflow && record.EvidenceApproverId == record.EvidenceOwnerId)
            {
                strResults.Append("Evidence Owner and Evidence Approver cannot be the same.\n");
            }
        }

        return strResults.ToString();
    }

    /// <summary>
    ///     Method for newRecord entity.
    /// </summary>
    /// <param name="recordToCreate"></param>
    /// <returns></returns>
    private Evidence RecordCreate(EvidenceCreateModel recordToCreate)
    {
        // Builds a new entity from the model and the request context. It does not save.
        var tenantId = _requestContext.TenantId;
        var userId = _requestContext.UserId;

        // create new obj
        if (recordToCreate.DueDate == null)
        {
            // Fills the missing due date with now plus UpdateFrequency days and writes it back
            // into the caller's model. A frequency of 30 gives a due date 30 days from now.
            recordToCreate.DueDate = DateTime.UtcNow.AddDays(recordToCreate.UpdateFrequency);
        }

        // New records always start as "Draft" with no approval date, a fresh UUID, and the creator
        // as both creator and last updater.
        Evidence newRecord = new Evidence
        {
            TenantsId = tenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = userId,
            LastUpdatedById = userId,
            UUID = Guid.NewGuid().ToString(),
            Title = recordToCreate.Title,
            Description = recordToCreate.Description,
            EvidenceOwnerId = recordToCreate.EvidenceOwnerId,
            UpdateFrequency = recordToCreate.UpdateFrequency,
            IsPublic = true,
            DueDate = recordToCreate.DueDate,
            Status = "Draft",
            EvidenceApproverId = recordToCreate.EvidenceApproverId,
            DateLastApproved = null
        };

        return newRecord;
    }

    /// <summary>
    ///     Update an existing Evidence record in the Database
    /// </summary>
    /// <param name="record"></param>
    /// <param name="id"></param>
    public async Task<Evidence> Update(int id, EvidenceCreateModel record, CancellationToken cancellationToken)
    {
        // A null model throws before any database work.
        ArgumentNullException.ThrowIfNull(record);

        // Loads the record through the repository for editing.
        var recordFromDb = await _dataRepository.ReadRecordForUpdate<Evidence>(id, null, null, cancellationToken);
        // A record from another tenant is reported exactly like a missing one, so ids from other
        // tenants are not revealed.
        if (recordFromDb == null || recordFromDb.TenantsId != _requestContext.TenantId)
        {
            _logger.LogWarning("EvidenceService.Update: Evidence #{id} not found", id);
            throw new InvalidOperationException($"Evidence #{id} not found");
        }

        // Check authorization for non-public records
        if (!recordFromDb.IsPublic)
        {
            // Permission is checked against the stored IsPublic value, before RecordUpdate
            // replaces it with the model's value.
            var isAuthorized = await _rbacService.CanUpdate<Evidence>(recordFromDb.Id, _requestContext.UserName, cancellationToken);
            if (!isAuthorized)
            {
                _logger.LogWarning("Unauthorized Access Attempt (Update) on Evidence #{id} by {user}", recordFromDb.Id, _requestContext.UserName);
                throw new UnauthorizedAccessException("Unauthorized Access Attempt on Evidence: " + recordFromDb.Id + " by " + _requestContext.UserName);
            }
        }

        // Make sure user entity has no errors
        var bWorkflow = await _context.Tenants
            .AsNoTracking()
            .Where(x => x.Id == _requestContext.TenantId)
            .Select(x => x.fEvidenceLockerApproval)
            .FirstOrDefaultAsync();
        // Uses the same tenant approval flag and rules as Create. Any message aborts before the
        // record is changed.
        var strResults = ValidateRecord(record, bWorkflow);
        if (strResults != string.Empty)
        {
            throw new ValidationException(strResults);
        }

        // set var
        var userId = _requestContext.UserId;

        // transform
        recordFromDb = RecordUpdate(record, recordFromDb);

        // Save to database
        await _dataRepository.AddOrUpdate<Evidence>(recordFromDb, cancellationToken);

        // Update audit entry. The reload through Find adds a View entry as well.
        await _historyService.CreateAuditLog("evidence", recordFromDb.Id, "Update", cancellationToken);

        // Reload the record with navigation properties to prevent serialization errors
        recordFromDb = await Find(id);

        // last, let's create a link to this so it shows in time travel
        var link = new atlas.Services.TimeTravelService(_context, null);
        // The snapshot uses the reloaded record and its TenantsId.
        await link.CreateLinkAsync(userId, recordFromDb.Id, "evidence", JsonConvert.SerializeObject(recordFromDb),
            recordFromDb.TenantsId, cancellationToken);

        return recordFromDb;
    }

    /// <summary>
    ///     Method to update entity from context of EvidenceCreateModel item
    /// </summary>
    /// <param name="updatedRecord"></param>
    /// <param name="recordFromDb"></param>
    /// <returns></returns>
    private Evidence RecordUpdate(EvidenceCreateModel updatedRecord, Evidence recordFromDb)
    {
        // Copies the editable fields onto the loaded entity and stamps the update time and user.
        var userId = _requestContext.UserId;

        // set new audit values
        recordFromDb.DateLastUpdated = DateTime.UtcNow;
        recordFromDb.LastUpdatedById = userId;

        // update fields
        recordFromDb.Title = updatedRecord.Title;
        recordFromDb.Description = updatedRecord.Description;
        recordFromDb.EvidenceOwnerId = updatedRecord.EvidenceOwnerId;
        recordFromDb.EvidenceApproverId = updatedRecord.EvidenceApproverId;
        // Compares against the stored frequency before it is overwritten on the line below, so the
        // order matters. Changing 30 to 90 resets the due date to 90 days from now. Keeping 30
        // leaves the due date as stored, and the model's DueDate is never copied.
        if (recordFromDb.UpdateFrequency != updatedRecord.UpdateFrequency)
        {
            recordFromDb.DueDate = DateTime.UtcNow.AddDays(updatedRecord.UpdateFrequency);
        }

        recordFromDb.UpdateFrequency = updatedRecord.UpdateFrequency;
        // Unlike Create, which forces true, the visibility flag comes from the model.
        recordFromDb.IsPublic = updatedRecord.IsPublic;

        return recordFromDb;
    }

    /// <summary>
    ///     Find an existing Evidence record in the Database
    /// </summary>
    /// <param name="intId"></param>
    /// <returns></returns>
    public async Task<Evidence?> Find(int intId)
    {
        // get evidence
        var dataRecord = await _rbacService.FindByUser<Evidence>(_requestContext.UserName)
            .AsNoTracking()
            .Include(x => x.LastUpdatedBy)
            .Include(x => x.CreatedBy)
            .Include(x => x.EvidenceOwner)
            .Include(x => x.EvidenceApprover)
            .Where(x => x.TenantsId == _requestContext.TenantId
                        && x.Id == intId)
            .OrderBy(x => x.Id)
            .FirstOrDefaultAsync();

        // A record outside the user's visible set or tenant returns null, and no audit entry is
        // written.
        if (dataRecord == null)
        {
            return null;
        }

        // Every successful Find writes a View audit entry, including the calls made by Create,
        // Update and Delete.
        await _historyService.CreateAuditLog("evidence", dataRecord.Id, "View");

        return dataRecord;
    }

    /// <summary>
    ///     Delete evidence and related items from database
    /// </summary>
    /// <param name="Id"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<bool> Delete(string username, int Id, bool bAdmin, CancellationToken cancellationToken)
    {
        bool bReturn = false;
        // The request's user id is compared with CreatedById for the ownership rule below.
        string strUser = _requestContext.UserId;

        // Uses Find, so deleting logs a View entry, and a record the user cannot see counts as not
        // found.
        var delRecord = await Find(Id);
        if (delRecord == null)
        {
            _logger.LogWarning("EvidenceService.Delete: Evidence #{id} not found", Id);
            // Missing records throw DbUpdateException here, while Update uses
            // InvalidOperationException.
            throw new DbUpdateException("Evidence not found in database");
        }

        // Check authorization for non-public systems
        if (!delRecord.IsPublic)
        {
            // This check uses the username parameter, not the request's user name.
            var isAuthorized = await _rbacService.CanUpdate<Evidence>(Id, username, cancellationToken);
            if (!isAuthorized)
            {
                _logger.LogWarning("Unauthorized Access Attempt (Delete) on Evidence #{id} by {user}", Id, username);
                throw new UnauthorizedAccessException("Unauthorized Access Attempt on Evidence: " + Id + " by " + username);
            }
        }
        // only the creator or an admin may delete the record
        if (delRecord.CreatedById == strUser || bAdmin)
        {
            // Maintenance works on the same context, so its work shares the save below.
            Maintenance sys = new Maintenance(_context);
            // delete subsystem records if they exist
            sys.CleanupSubsystems(Id, "evidence");

            // remove the evidence mappings of this record
            List<EvidenceMapping> lstEvidenceRecords = await _context.EvidenceMapping
                .AsNoTracking()
                .Where(x => x.EvidenceID == Id).ToListAsync(cancellationToken);

            // The mappings were read untracked. Remove attaches each one as deleted, and the
            // single SaveChangesAsync removes them together with the evidence.
            lstEvidenceRecords.ForEach(m =>
            {
                _context.Remove(m);
            });

            //after removing subsystems, delete the record
            _context.Entry(delRecord).State = EntityState.Deleted;
            // One save commits the mapping removals and the record deletion, which is marked
            // through its entry because Find returned an untracked instance.
            await _context.SaveChangesAsync(cancellationToken);

            bReturn = true;
        }
        else
        {
            // A user who is neither the creator nor an admin gets false instead of an exception.
            return false;
        }

        return bReturn;
    }

    #endregion

    public async Task<EvidenceAggregateResult> MegaApi(int intId, CancellationToken cancellationToken = default)
    {
        // Sets a 600-second command timeout on this context for the slow queries below. It stays
        // set on the context after the method returns.
        _context.Database.SetCommandTimeout(600);
        Console.WriteLine("Beginning Mega API call for Evidence.  This is a large job that may take awhile to complete.  Detailed logging provided to show progress.");
        // The stopwatch only feeds the elapsed-time console output.
        var timer = new System.Diagnostics.Stopwatch();
        timer.Start();
        var baseItems = _rbacService.FindByUser<Evidence>(_requestContext.UserName, cancellationToken);
        // WaitAsync throws TimeoutException if the tenant lookup takes over 600 seconds, and it
        // honours cancellation.
        var tenantId = await _userSvc.GetUserTenantByUserName(_requestContext.UserName, cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);

        // Loads the single evidence record with owner, creator and last updater, under the same
        // visibility and tenant rules as other reads.
        var evidence = await baseItems
            .AsNoTracking()
            .Include(x => x.EvidenceOwner)
            .Include(x => x.CreatedBy)
            .Include(x => x.LastUpdatedBy)
            .Where(x => x.TenantsId == tenantId && x.Id == intId)
            .FirstOrDefaultAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(600), cancellationToken);
        Console.WriteLine("Evidence retrieved, Time Elapsed: {0:hh\\:mm\\:ss}",
            timer.Elapsed);

        // A missing or hidden record throws instead of returning an empty aggregate.
        if (evidence == null)
        {
            _logger.LogWarning("EvidenceService.MegaApi: Evidence #{id} not found", intId);
            throw new InvalidOperationException($"Evidence #{intId} not found");
        }

        // All mappings of the record are returned, but only those of type "controls" are resolved
        // into control implementations below. These queries run synchronously.
        var evidenceMappings = _context.EvidenceMapping
            .AsNoTracking()
            .Where(x => x.EvidenceID == evidence.Id)
            .ToList();
        var controlIds = evidenceMappings
            .Where(x => x.MappingType == "controls")
            .Select(x => x.MappedID)
            .ToList();
        var controlImplementations = _context.ControlImplementation
            .AsNoTracking()
            .Where(x => controlIds.Contains(x.Id))
            .ToList();
        // Files attached directly to the evidence under ParentModule "evidence".
        var files = _context.Files
            .AsNoTracking()
            .Where(x => x.ParentId == evidence.Id && x.ParentModule == "evidence")
            .ToList();

        // Bundles the record and its related rows into one result.
        var evidenceAggregateResult = new EvidenceAggregateResult
        {
            Evidence = evidence,
            EvidenceMappings = evidenceMappings,
            ControlImplementations = controlImplementations,
            Files = files,
        };
        return evidenceAggregateResult;
    }
}
