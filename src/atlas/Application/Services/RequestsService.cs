/*
 * Manages request records for the current user and tenant: creating, updating, deleting, counting,
 * listing, filtering and grouping them. Every read goes through GetForUser, which takes the
 * repository's request query and adds eager loading of the requestor, org and creator/updater
 * users. Create and Update share one write path: validate, save through the repository, write an
 * audit log entry, re-read the saved record through GetById, then store a JSON snapshot of it as a
 * time-travel link. The request context supplies the tenant and user ids stamped on new and
 * changed records, and the user compared against the creator on delete.
 */
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Helpers;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Services;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Linq.Dynamic.Core;
using System.Security.Principal;
using System.Text;


namespace Atlas.Application.Services;

public class RequestsService : IRequestsService {
  private readonly ATLASDbContext _atlasDbContext;
  private readonly IAtlasDataRepository _dataRepository;
  private readonly IRbacService _rbacService;
  private readonly ILogger<RequestsService> _logger;
  private readonly RequestContext _requestContext;
  private readonly IHistoryService _historyService;
  private readonly IUserService _userService;

  /// <summary>
  /// Only UserName is checked here, so a context without a user name fails at construction.
  /// TenantId and UserId are read later from the same context without any checks.
  /// </summary>
  public RequestsService(ATLASDbContext atlasDbContext, IAtlasDataRepository dataRepository, RequestContext requestContext, ILogger<RequestsService> logger, IHistoryService historyService, IRbacService rbacService, IUserService userService) {
    if (string.IsNullOrEmpty(requestContext.UserName)) throw new ArgumentException("UserName in the request context cannot be null or empty", nameof(requestContext));
    _atlasDbContext = atlasDbContext;
    _dataRepository = dataRepository;

    _requestContext = requestContext;
    _logger = logger;
    _historyService = historyService;
    _rbacService = rbacService;
    _userService = userService;
  }

  /// <summary>
  /// Validation runs before anything is saved, so an invalid model throws ValidationException with
  /// no database, audit or snapshot writes.
  /// </summary>
  public async Task<Atlas.Models.Requests> Create(RequestsCreateModel createRecord, CancellationToken cancellationToken) {
    var error = Validate(createRecord);
    if (!string.IsNullOrEmpty(error)) {
      throw new ValidationException(error);
    }

    var tenantId = _requestContext.TenantId;
    var userId = _requestContext.UserId;


    var newRecord = Create(createRecord);
    // This overrides the IsPublic value copied from the model, so every record created here is
    // stored as public.
    newRecord.IsPublic = true;
    await _dataRepository.AddOrUpdate(newRecord, cancellationToken);
    await _historyService.CreateAuditLog("requests", newRecord.Id, "Create", cancellationToken);
    // The saved entity is replaced by a fresh read so that the returned object and the JSON
    // snapshot below both carry the Requestor, Org, CreatedBy and LastUpdatedBy navigations loaded
    // by GetForUser.
    newRecord = await GetById(newRecord.Id, cancellationToken);
    var timeTravelService = new TimeTravelService(_atlasDbContext);
    await timeTravelService.CreateLinkAsync(userId, newRecord.Id, "requests", JsonConvert.SerializeObject(newRecord), tenantId, cancellationToken);
    return newRecord;
  }

  /// <summary>
  /// Updates run one at a time in input order, and each uses the Id carried inside its model. If
  /// one update throws, the records before it stay saved and nothing is returned. Output index i
  /// matches input index i.
  /// </summary>
  public async Task<Atlas.Models.Requests[]> BatchUpdate(RequestsCreateModel[] recordsToUpdate, CancellationToken cancellationToken) {
    ArgumentNullException.ThrowIfNull(recordsToUpdate);

    var numRecords = recordsToUpdate.Length;

    if (numRecords < 1) {
      throw new ArgumentException("recordsToUpdate must have at least one element");
    }

    var updatedRecords = new Atlas.Models.Requests[numRecords];

    for (var i = 0; i < numRecords; ++i) {
      updatedRecords[i] = await Update(recordsToUpdate[i].Id, recordsToUpdate[i], cancellationToken);
    }

    return updatedRecords;
  }


  /// <summary>
  /// Returns false instead of throwing when the caller is neither the creator nor an administrator.
  /// A missing record throws DbUpdateException, and a non-public record also needs RBAC update
  /// rights before that ownership test is reached.
  /// </summary>
  public async Task<bool> Delete(string username, int id, IIdentity identity, CancellationToken cancellationToken) {
    var userId = _requestContext.UserId;
    var isAdmin = _userService.IsUserInRole(identity, "Administrator");

    var recordToDelete = await GetById(id, cancellationToken);
    if (recordToDelete is null) {
      _logger.LogWarning("RequestsService.Delete: Request #{Id} not found", id);
      throw new DbUpdateException("Record not found in database");
    }
    //Only the submitter or an administrator can delete.
    if (recordToDelete.IsPublic == false) {
      // Records created through Create start as public, so this RBAC check only applies once an
      // update has set IsPublic to false.
      if (!await _rbacService.CanUpdate<Atlas.Models.Requests>(id, username, cancellationToken)) {
        _logger.LogWarning("Unauthorized Access Attempt (Delete) on Reqeust #{Id} by {User}", id, username);
        throw new UnauthorizedAccessException($"Unauthorized Access Attempt on Record: {id} by {username}");
      }
    }

    if (recordToDelete.CreatedById == userId || isAdmin) {
      var maintenanceService = new Maintenance(_atlasDbContext);
      // Subsystem cleanup for this id runs before the request row is removed and saved.
      maintenanceService.CleanupSubsystems(id, "requests");
      // GetById returns an untracked entity (AsNoTracking), so Remove attaches it and marks it
      // Deleted for the following SaveChangesAsync.
      _ = _atlasDbContext.Remove(recordToDelete);
      _ = await _atlasDbContext.SaveChangesAsync(cancellationToken);
      return true;
    }
    return false;
  }

  public IQueryable<Atlas.Models.Requests>? GetByUser(CancellationToken cancellationToken) {
    return GetForUser(cancellationToken);
  }

  /// <summary>
  /// Because the lookup goes through GetForUser, a record that query does not return yields null,
  /// the same as a missing id.
  /// </summary>
  public async Task<Atlas.Models.Requests?> GetById(int id, CancellationToken cancellationToken) {
    var requestsQueryable = GetForUser(cancellationToken);

    if (requestsQueryable == null) {
      // Handle the case where the repository returned null
      return null;
    }

    var requestsToReturn = await requestsQueryable
        .Where(x => x.Id == id)
        .FirstOrDefaultAsync(cancellationToken);

    return requestsToReturn;
  }

  public async Task<int> GetCount(CancellationToken cancellationToken) {
    var requestsQueryable = GetForUser(cancellationToken);

    // A null query from the repository counts as zero records instead of throwing.
    if (requestsQueryable != null) return await requestsQueryable.CountAsync(cancellationToken);
    return 0;
  }

  public async Task<IEnumerable<dynamic>> GetList(CancellationToken cancellationToken) {
    var queryable = GetForUser(cancellationToken);

    // Only Id and Title reach the result, ordered by Title. For example, titles "Zeta" and "Alpha"
    // come back as Alpha first.
    var projectedResults = await queryable
        .Select(r => new {
          r,
          requestIdAndTitle = new {
            r.Id,
            r.Title
          }
        })
        .OrderBy(h => h.r.Title)
        .Select(r => r.requestIdAndTitle)
        .ToListAsync(cancellationToken);

    return projectedResults;
  }

  public async Task<RequestListResponseModel?> Filter(SearchModel searchCriteria, CancellationToken cancellationToken) {
    ArgumentNullException.ThrowIfNull(searchCriteria);

    var baseQuery = GetForUser(cancellationToken);

    if (baseQuery is null) {
      return null;
    }
    // The base query is narrowed and ordered by the search criteria and then executed for matching
    // ids and a total count. That count goes into TotalItems, while Items holds only the page
    // taken below.
    baseQuery = QueryHelper.BaseQuery(baseQuery, searchCriteria, true); //true: also sort and page the data

    var (ids, totalItems) = await QueryHelper.ExecuteParamSearch(baseQuery, searchCriteria, _dataRepository, "requests");

    var response = new RequestListResponseModel {
      TotalItems = totalItems
    };

    // The matching ids are loaded again from a fresh query, and sorting and paging are applied to
    // this id-restricted set. The Requestor name is projected as "Last, First", for example
    // "Smith, Ann".
    var records = GetForUser(cancellationToken).Where(req => ids.Contains(req.Id));
    records = QueryHelper.SortAndPageQuery(records, searchCriteria);
    response.Items = await records
         .Select(x => new RequestFilterResponseModel {
           Id = x.Id,
           Title = x.Title,
           Requestor = x.Requestor.LastName + ", " + x.Requestor.FirstName,
           Status = x.Status,
           DateRequested = x.DateRequested
         }).ToListAsync(cancellationToken);
    return response;
  }


  public async Task<List<dynamic>> Graph(SearchModel searchCriteria, CancellationToken cancellationToken) {
    ArgumentNullException.ThrowIfNull(searchCriteria);

    var baseQuery = GetForUser(cancellationToken);

    if (baseQuery is null) {
      return null;
    }
    baseQuery = QueryHelper.BaseQuery(baseQuery, searchCriteria, true); //true: also sort and page the data
    baseQuery = QueryHelper.FilterQuery(baseQuery, searchCriteria);

    // GroupBy is a caller-supplied string that the dynamic LINQ call below parses. It is checked
    // first against the element type's property paths, so an unknown field throws
    // ArgumentException before any query runs.
    if (!QueryHelper.IsPropertyPath(baseQuery.ElementType, searchCriteria.GroupBy))
      throw new ArgumentException("Invalid group by field.", nameof(searchCriteria));

    // Each group becomes an object with Name (the group key) and Count. At most 10 groups come
    // back, sorted by Name. For example, grouping by Status could give {Name: "Closed", Count: 4},
    // {Name: "Open", Count: 7}.
    var dynoData = await baseQuery.GroupBy(searchCriteria.GroupBy).Select("new(Key AS Name, COUNT() AS Count)"
         ).OrderBy("Name").Take(10).ToDynamicListAsync(cancellationToken);

    return dynoData;

  }

  /// <summary>
  /// Collects every failed rule into one message and returns an empty string when the record is
  /// valid. Callers treat any non-empty result as a validation failure.
  /// </summary>
  protected string Validate(RequestsCreateModel record) {
    var stringBuilder = new StringBuilder();
    if (string.IsNullOrWhiteSpace(record.Title)) {
      stringBuilder.Append("Title is required.\n");
    }
    if (string.IsNullOrWhiteSpace(record.Status)) {
      stringBuilder.Append("Status is required.\n");


    }
    else {
      // A DateCompleted of DateTime.MinValue is treated as absent. So Status "Completed" with
      // DateCompleted null or MinValue fails here.
      if (record.Status == "Completed" && (!record.DateCompleted.HasValue || record.DateCompleted == DateTime.MinValue)) {
        stringBuilder.Append("Date completed is required if status is marked as Completed.");

      }

      // This is the converse rule: Status "Open" with any DateCompleted value, even MinValue,
      // fails.
      if (record.DateCompleted.HasValue && record.Status != "Completed") {
        stringBuilder.Append("Date completed cannot be entered unless the status is marked as Completed.");
      }
    }

    if (string.IsNullOrWhiteSpace(record.RequestType)) {
      stringBuilder.Append("Request Type is required.\n");
    }
    //Priority  
    if (string.IsNullOrWhiteSpace(record.Priority)) {
      stringBuilder.Append("Priority is required.\n");
    }

    // DateRequested is a plain DateTime here, so its default value DateTime.MinValue is what
    // counts as not supplied.
    if (record.DateRequested == DateTime.MinValue) {
      stringBuilder.Append("Date Requested is required.\n");
    }

    if (string.IsNullOrWhiteSpace(record.RequestorId)) {
      stringBuilder.Append("Requestor is required.\n");
    }

    return stringBuilder.ToString();
  }

  /// <summary>
  /// A null array throws, but an empty array returns an empty result, unlike BatchUpdate. Creates
  /// run in order, and a failure stops the loop with the earlier records already saved.
  /// </summary>
  public async Task<Atlas.Models.Requests[]> BatchCreate(RequestsCreateModel[] records, CancellationToken cancellationToken) {
    ArgumentNullException.ThrowIfNull(records, "Requests");

    var returnedRecords = new List<Atlas.Models.Requests>();

    foreach (var recordToCreate in records) {
      //no need to validate.  The Create method will perform validate.
      var newRecord = await Create(recordToCreate, cancellationToken);
      returnedRecords.Add(newRecord);
    }

    return returnedRecords.ToArray();
  }
  public async Task<Atlas.Models.Requests> Update(int id, RequestsCreateModel updateRecord, CancellationToken cancellationToken) {
    ArgumentNullException.ThrowIfNull(updateRecord, "Requests");


    // The record is loaded by the Id inside the model, and the id parameter only appears in the
    // log and exception text. Existence is checked before validation, so a missing record throws
    // InvalidOperationException even when the model is also invalid.
    var recordFromDb = await _dataRepository.ReadRecordForUpdate<Atlas.Models.Requests>(recordId: updateRecord.Id, cancellationToken: cancellationToken);

    if (recordFromDb is null) {
      _logger.LogWarning("RequestService.Update: Request #{Id} not found", id);
      throw new InvalidOperationException($"Request #{id} not found");
    }
    var error = Validate(updateRecord);
    if (error != string.Empty) {
      throw new ValidationException(error);
    }

    var userId = _requestContext.UserId;

    recordFromDb = Update(updateRecord, recordFromDb);
    _ = await _dataRepository.AddOrUpdate(recordFromDb, cancellationToken);
    await _historyService.CreateAuditLog("requests", recordFromDb.Id, "Update", cancellationToken);
    recordFromDb = await GetById(updateRecord.Id, cancellationToken);
    var timeTravelService = new TimeTravelService(_atlasDbContext);
    // Unlike Create, the snapshot's tenant id comes from the stored record's TenantsId rather than
    // from the request context.
    await timeTravelService.CreateLinkAsync(userId, recordFromDb.Id, "requests", JsonConvert.SerializeObject(recordFromDb), recordFromDb.TenantsId, cancellationToken);

    return recordFromDb;
  }

  /// <summary>
  /// The repository is asked for all request records (null predicate). The result is read-only
  /// because of AsNoAsTracking, so changes made to these entities are not saved by SaveChangesAsync
  /// unless they are attached again.
  /// </summary>
  protected IQueryable<Atlas.Models.Requests>? GetForUser(CancellationToken cancellationToken) {
    var recordsQueryable = _dataRepository.Read<Atlas.Models.Requests>(predicate: null, cancellationToken: cancellationToken);

    if (recordsQueryable == null) {
      // Handle the case where the repository returned null
      return null;
    }

    var recordsToReturn = recordsQueryable
        .AsNoTracking()
        .Include(x => x.Requestor)
        .Include(x => x.Org)
        .Include(x => x.LastUpdatedBy)
        .Include(x => x.CreatedBy)
        .AsQueryable();

    return recordsToReturn;
  }

  /// <summary>
  /// Stamps the update time in UTC and the current user as last updater, then copies the editable
  /// fields from the model. TenantsId, CreatedById and DateCreated are left as stored, while UUID
  /// is taken from the model.
  /// </summary>
  private Atlas.Models.Requests Update(RequestsCreateModel updatedRecord, Atlas.Models.Requests recordFromDb) {
    var userId = _requestContext.UserId;
    recordFromDb.DateLastUpdated = DateTime.UtcNow;
    recordFromDb.LastUpdatedById = userId;

    recordFromDb.UUID = updatedRecord.UUID;
    recordFromDb.IsPublic = updatedRecord.IsPublic;
    recordFromDb.Title = updatedRecord.Title;
    recordFromDb.Description = updatedRecord.Description;
    recordFromDb.ExternalId = updatedRecord.ExternalId;
    recordFromDb.Description = updatedRecord.Description;
    recordFromDb.Justification = updatedRecord.Justification;
    recordFromDb.Notes = updatedRecord.Notes;
    recordFromDb.Status = updatedRecord.Status;
    recordFromDb.RequestType = updatedRecord.RequestType;
    recordFromDb.Priority = updatedRecord.Priority;
    recordFromDb.DateRequested = updatedRecord.DateRequested;
    recordFromDb.NeedDate = updatedRecord.NeedDate;
    recordFromDb.DateCompleted = updatedRecord.DateCompleted;
    recordFromDb.RequestorId = updatedRecord.RequestorId;
    recordFromDb.FulfillerId = updatedRecord.FulfillerId;
    recordFromDb.OrgId = updatedRecord.OrgId;
    recordFromDb.ParentId = updatedRecord.ParentId;
    recordFromDb.ParentModule = updatedRecord.ParentModule;

    return recordFromDb;
  }
  /// <summary>
  /// Stamps tenant, creator, last updater and both timestamps from the request context and the
  /// current UTC time. Unlike Update, it always generates a new UUID and ignores any value sent in
  /// the model.
  /// </summary>
  private Atlas.Models.Requests Create(RequestsCreateModel recordToCreate) {
    var tenantId = _requestContext.TenantId;
    var userId = _requestContext.UserId;

    var newRecord = new Atlas.Models.Requests
    {
      TenantsId = tenantId,
      DateCreated = DateTime.UtcNow,
      DateLastUpdated = DateTime.UtcNow,
      CreatedById = userId,
      LastUpdatedById = userId
    };

    newRecord.UUID = Guid.NewGuid().ToString();
    newRecord.IsPublic = recordToCreate.IsPublic;
    newRecord.Title = recordToCreate.Title;
    newRecord.Description = recordToCreate.Description;
    newRecord.Status = recordToCreate.Status;
    newRecord.ExternalId = recordToCreate.ExternalId;
    newRecord.RequestType = recordToCreate.RequestType;
    newRecord.Priority = recordToCreate.Priority;
    newRecord.Justification = recordToCreate.Justification;
    newRecord.Notes = recordToCreate.Notes;
    newRecord.DateRequested = recordToCreate.DateRequested;
    newRecord.NeedDate = recordToCreate.NeedDate;
    newRecord.DateCompleted = recordToCreate.DateCompleted;
    newRecord.RequestorId = recordToCreate.RequestorId;
    newRecord.FulfillerId = recordToCreate.FulfillerId;
    newRecord.OrgId = recordToCreate.OrgId;
    newRecord.ParentId = recordToCreate.ParentId;
    newRecord.ParentModule = recordToCreate.ParentModule;

    return newRecord;
  }
}
