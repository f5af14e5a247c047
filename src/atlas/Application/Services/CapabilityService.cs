/*
 * Manages capability records: creating, updating, deleting, reading and searching them, plus
 * grouped counts for charts. Every read starts from GetForUser, which gives a no-tracking query
 * with the owner, organisation owner, creator and last updater loaded. A write first validates the
 * input and maps it onto an entity, then saves it through the repository. It then writes an audit
 * entry, re-reads the record through GetById, and stores a JSON snapshot with TimeTravelService.
 * Tenant and user ids come from the request context captured when the service is built.
 */
using Microsoft.EntityFrameworkCore;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Helpers;
using Atlas.Models;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using atlas.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using atlas.Helpers;

namespace Atlas.Application.Services
{
    public class CapabilityService : ICapabilityService
    {
        private readonly ATLASDbContext _atlasDbContext;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly IRbacService _rbacService;
        private readonly ILogger<CapabilityService> _logger;
        /// <summary>
        /// Captured once in the constructor, so tenant and user ids are those of the request the
        /// service was built for.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly IHistoryService _historyService;

        public CapabilityService(ATLASDbContext atlasDbContext, IAtlasDataRepository dataRepository, 
            RequestContextAccessor requestContextAccessor, ILogger<CapabilityService> logger, IHistoryService historyService, IRbacService rbacService)
        {
            _atlasDbContext = atlasDbContext;
            _dataRepository = dataRepository;
            _requestContext = requestContextAccessor.RequestContext;
            _logger = logger;
            _historyService = historyService;
            _rbacService = rbacService;
        }

        /// <summary>
        /// Throws ValidationException listing every failed rule before anything is saved. The
        /// record is re-read after saving, so the returned object and the JSON snapshot include the
        /// loaded owner and user navigations.
        /// </summary>
        public async Task<Capabilities> Create(CapabilityCreateModel createRecord, CancellationToken cancellationToken)
        {
            string validationResponse = Validate(createRecord);
            if (!string.IsNullOrEmpty(validationResponse))
            {
                throw new ValidationException(validationResponse);
            }
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;
            var newRecord = Create(createRecord);
            // Overrides the IsPublic value copied from the input, so every record created here is
            // stored as public.
            newRecord.IsPublic = true;
            await _dataRepository.AddOrUpdate(newRecord, cancellationToken);
            await _historyService.CreateAuditLog("capabilities", newRecord.Id, "Create", cancellationToken);
            // Saving assigns the new Id used here; the reloaded copy is what gets serialized and
            // returned.
            newRecord = await GetById(newRecord.Id, cancellationToken);

            var timeTravelService = new TimeTravelService(_atlasDbContext, null); // Pass the db context to your service

            await timeTravelService.CreateLinkAsync(userId, newRecord.Id, "capabilities",JsonConvert.SerializeObject(newRecord), tenantId, cancellationToken);
            return newRecord;
        }

        /// <summary>
        /// Updates run one at a time in array order and results keep that order. If one Update
        /// throws, the loop stops, and the elements before it have already gone through Update.
        /// </summary>
        public async Task<Capabilities[]> BatchUpdate(CapabilityCreateModel[] recordsToUpdate, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(recordsToUpdate);
            int numRecords;
            // An empty array is rejected here, unlike BatchCreate, which returns an empty array
            // for empty input.
            if ((numRecords = recordsToUpdate.Length) < 1)
                throw new ArgumentException("recordsToUpdate must have at least one element");

            Capabilities[] updatedRecords = new Capabilities[numRecords];
            for (int i = 0; i < numRecords; i++)
            {
                var createModel = (recordsToUpdate[i]);
                // Each element supplies its own Id, which Update then uses to locate the stored
                // record.
                updatedRecords[i] = await Update(createModel.Id, createModel, cancellationToken);
            }
            return updatedRecords;
        }

        /// <summary>
        /// Throws DbUpdateException when the record is not found. Throws
        /// UnauthorizedAccessException when a non-public record fails the RBAC update check.
        /// Returns false without deleting when the caller is neither the creator nor an admin.
        /// Otherwise it removes related data and then the row, and returns true.
        /// </summary>
        public async Task<bool> Delete(string username, int id, bool isAdmin, CancellationToken cancellationToken)
        {
            Capabilities record = await GetById(id, cancellationToken);
            if (record == null)
            {
                _logger.LogWarning("CapabilityService.Delete: Capability #{Id} not found", id);
                throw new DbUpdateException("Record not found in database");
            }
            // Public records skip the RBAC check; only non-public ones need CanUpdate permission
            // for this user.
            if (!record.IsPublic && !(await _rbacService.CanUpdate<Capabilities>(id, username, cancellationToken)))
            {
                _logger.LogWarning("Unauthorized Access Attempt (Delete) on Capability #{Id} by {User}", id, username);
                throw new UnauthorizedAccessException("Unauthorized Access Attempt on Record: " + id + " by " + username);
            }

            var userId = _requestContext.UserId;
            // Passing the RBAC check is not enough: only the creator, or a caller flagged as
            // admin, may delete.
            if (record.CreatedById == userId || isAdmin)
            {
                var maintenance = new Maintenance(_atlasDbContext);
                maintenance.CleanupSubsystems(id, "capabilities");

                // remove any mappings linked by capabilityId
                List<CapabilityMappings> mappings = await _dataRepository
                    .Read<CapabilityMappings>(null, default(CancellationToken))
                    .Where(x => x.CapabilityId == id).ToListAsync(cancellationToken);
                // Mappings go before the capability row, so none are left pointing at the deleted
                // id.
                if (mappings is { Count: > 0 })
                {
                    // delete all mappings
                    await _dataRepository.Delete<CapabilityMappings>(mappings, cancellationToken);
                }
                // Below code performs physical delete of record
                _atlasDbContext.Remove(record);
                // GetById returns an untracked entity; Remove attaches it in the Deleted state,
                // and this save issues the physical delete.
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the query without running it, so callers can add filters, paging or projections.
        /// </summary>
        public IQueryable<Capabilities> GetByUser(CancellationToken cancellationToken)
        {
            return GetForUser(cancellationToken);
        }

        public async Task<Capabilities> GetById(int id, CancellationToken cancellationToken)
        {
            var record = GetForUser(cancellationToken);
            // Returns null when the repository gives no query or when no row has this id.
            return record == null ? null : await record.Where(x => x.Id == id).FirstOrDefaultAsync(cancellationToken);
        }

        public async Task<int> GetCount(CancellationToken cancellationToken)
        {
            var records = GetForUser(cancellationToken);
            // A missing query counts as zero records rather than an error.
            return records == null ? 0 : await records.CountAsync(cancellationToken);
        }

        /// <summary>
        /// Projects only Id and Title and sorts by title, for lightweight pick lists.
        /// </summary>
        public async Task<IEnumerable<CapabilityIdAndTitleResponse>> GetList(CancellationToken cancellationToken)
        {
            var records = GetForUser(cancellationToken);
            return await records.Select(capability => new CapabilityIdAndTitleResponse
            {
                Id = capability.Id,
                Title = capability.Title
            }).OrderBy(capability => capability.Title).ToListAsync(cancellationToken);
        }

        /// <summary>
        /// Returns capabilities that have a custom field with exactly this name and value. Returns
        /// null when the base query is missing.
        /// </summary>
        public async Task<List<Capabilities>> GetByCustomField(string fieldName, string fieldValue, CancellationToken cancellationToken)
        {
            var records = GetForUser(cancellationToken);
            if (records == null)
                return null;

            // Custom field rows are shared across modules, so the join is limited to the module id
            // for the capability type.
            var moduleId = atlas.Helpers.ModuleDefinition.GetModuleIdByType(new Capabilities().GetType());

            // One result row is produced per matching custom field row, so a capability appears as
            // often as it has matching entries.
            var results = await records.Join(_atlasDbContext.CustomFieldsData,
                    capabilities => capabilities.Id,
                    cfd => cfd.parentId,
                    (capabilities, cfd) => new { capabilities, cfd })
                .Where(x =>
                    x.cfd.fieldName == fieldName &&
                    x.cfd.fieldValue == fieldValue &&
                    x.cfd.moduleId == moduleId)
                .OrderBy(x => x.capabilities.Title)
                .Select(x => x.capabilities)
                .ToListAsync(cancellationToken);

            return results;
        }

        /// <summary>
        /// Searches in two passes. ExecuteParamSearch returns the matching ids and the total count.
        /// The page is then read again by those ids, sorted and paged by the search criteria, with
        /// the owner shown as "LastName, FirstName".
        /// </summary>
        public async Task<CapabilityListResponseModel> Filter(SearchModel searchCriteria, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(searchCriteria);
            var capabilities = GetForUser(cancellationToken);
            if (capabilities == null)
                return null;
            capabilities = QueryHelper.BaseQuery(capabilities, searchCriteria, true);
            (List<int> ids, int count) = await QueryHelper.ExecuteParamSearch<Capabilities>(capabilities, searchCriteria, _dataRepository,"capabilities");
            // This second read comes straight from the repository; only ids found in the first
            // pass are kept, and Owner is included for the name projection.
            var filteredCapabilities = _dataRepository.Read<Capabilities>(null, cancellationToken).Include(x => x.Owner).Where(capability => ids.Contains(capability.Id));

            CapabilityListResponseModel response = new CapabilityListResponseModel
            {
                Items = await filteredCapabilities.SortAndPageQuery(searchCriteria).Select(x => new CapabilityFilterResponseModel()
                    {
                        Id = x.Id,
                        Title = x.Title,
                        Owner = x.Owner.LastName + ", " + x.Owner.FirstName,
                        Status = x.Status,
                        CapabilityType = x.CapabilityType,
                        Trend = x.Trend
                    })
                    .ToListAsync(cancellationToken),
                TotalItems = count
            };
            return response;
        }

        /// <summary>
        /// Counts records per value of the GroupBy property after the base and filter steps. It
        /// returns at most ten groups, ordered by group name, as dynamic objects with Name and
        /// Count.
        /// </summary>
        public async Task<List<dynamic>> Graph(SearchModel searchCriteria, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(searchCriteria);
            var capabilities = GetForUser(cancellationToken);
            if (capabilities == null)
                return null;
            capabilities = QueryHelper.BaseQuery(capabilities, searchCriteria, true);
            capabilities = QueryHelper.FilterQuery(capabilities, searchCriteria);

            // GroupBy is a text path given to Dynamic LINQ, so it must name a real property path
            // on Capabilities before it is used.
            if (!QueryHelper.IsPropertyPath(capabilities.ElementType, searchCriteria.GroupBy))
                throw new ArgumentException("Invalid group by field.", nameof(searchCriteria));

            // Take applies after sorting by Name: with twelve distinct statuses, only the first
            // ten in name order come back.
            List<dynamic> results = await capabilities.GroupBy(searchCriteria.GroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync(cancellationToken);

            return results;
        }

        /// <summary>
        /// Collects every failure as a newline-ended message; an empty string means the record
        /// passed.
        /// </summary>
        protected string Validate(CapabilityCreateModel record)
        {
            var validationResponses = new StringBuilder();

                    // A blank title skips the length check; titles of 1 to 450 characters pass.
                    if (string.IsNullOrWhiteSpace(record.Title))
                    {
                         validationResponses.Append("Title is required.\n");
                    }

                    else if (record.Title.Length > 450)
                    {
                         validationResponses.Append("Title must be less than 450 characters.\n");
                    }

                            // Owner, Status and CapabilityType are each checked on their own, so
                            // several messages can come back together.
                            if (string.IsNullOrWhiteSpace(record.OwnerId))
                    {
                         validationResponses.Append("Capability Owner is required.\n");
                    }

                            if (string.IsNullOrWhiteSpace(record.Status))
                    {
                         validationResponses.Append("Status is required.\n");
                    }

                            if (string.IsNullOrWhiteSpace(record.CapabilityType))
                    {
                         validationResponses.Append("Capability Type is required.\n");
                    }

                    
            return validationResponses.ToString();
        }

        /// <summary>
        /// Each record goes through the full single Create, with its own validation, audit entry
        /// and snapshot. A validation failure stops the batch after the earlier records are
        /// created.
        /// </summary>
        public async Task<Capabilities[]> BatchCreate(CapabilityCreateModel[] records, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(records);
            var returnedRecords = new List<Capabilities>();
            foreach (var createRecord in records)
            {
                var newCreatedRecord = await Create(createRecord, cancellationToken);
                returnedRecords.Add(newCreatedRecord);
            }
            return returnedRecords.ToArray();
        }

        /// <summary>
        /// Loads the stored record for update using updateRecord.Id and throws
        /// InvalidOperationException if it is missing. It then validates, copies the editable
        /// fields, saves, audits and snapshots, and returns the reloaded record.
        /// </summary>
        public async Task<Capabilities> Update(int id, CapabilityCreateModel updateRecord, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(updateRecord);
            Capabilities recordFromDb = await _dataRepository.ReadRecordForUpdate<Capabilities>(updateRecord.Id, null, null, cancellationToken);

            if (recordFromDb == null)
            {
                _logger.LogWarning("CapabilityService.Update: Capability #{Id} not found", updateRecord.Id);
                throw new InvalidOperationException($"Capability #{updateRecord.Id} not found");
            }

            string validationResponse = Validate(updateRecord);
            // Validation runs after the existence check, so a missing record is reported before
            // any field errors.
            if (validationResponse != string.Empty)
            {
                throw new ValidationException(validationResponse);
            }
            var userId = _requestContext.UserId;
            // The creation fields and tenant are not in the mapping, so the original creator,
            // creation date and tenant are kept.
            recordFromDb = Update(updateRecord, recordFromDb);
            await _dataRepository.AddOrUpdate(recordFromDb, cancellationToken);
            await _historyService.CreateAuditLog("capabilities", recordFromDb.Id, "Update", cancellationToken);
            recordFromDb = await GetById(updateRecord.Id, cancellationToken);
            var timeTravelService = new TimeTravelService(_atlasDbContext, null); // Pass the db context to your service
            // This snapshot uses the tenant stored on the record, whereas Create uses the tenant
            // of the current request.
            await timeTravelService.CreateLinkAsync(userId, recordFromDb.Id, "capabilities",
                JsonConvert.SerializeObject(recordFromDb),recordFromDb.TenantsId, cancellationToken);
            return recordFromDb;
        }

        /// <summary>
        /// Adds no filter of its own beyond what the repository Read applies. It turns off tracking
        /// and eager-loads the four user and organisation navigations that every read here depends
        /// on. Returns null when Read does.
        /// </summary>
        protected IQueryable<Capabilities> GetForUser(CancellationToken cancellationToken)
        {
            var capabilities = _dataRepository.Read<Capabilities>(null, cancellationToken);
            // AsNoTracking means entities returned from this query are not tracked; Delete has to
            // attach its record before removing it.
            return capabilities == null ? null : capabilities.AsNoTracking().Include(x => x.Owner).Include(x => x.OrgOwner).Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).AsQueryable();
        }

        /// <summary>
        /// Stamps the last-updated time in UTC and the current user, then overwrites each editable
        /// field from the input, including UUID and IsPublic.
        /// </summary>
        private Capabilities Update(CapabilityCreateModel updatedRecord, Capabilities recordFromDb)
        {
            var userId = _requestContext.UserId;

            recordFromDb.DateLastUpdated = DateTime.UtcNow;
            recordFromDb.LastUpdatedById = userId;
            recordFromDb.UUID = updatedRecord.UUID;
            recordFromDb.IsPublic = updatedRecord.IsPublic;
            recordFromDb.Identifier = updatedRecord.Identifier;
            recordFromDb.Title = updatedRecord.Title;
            recordFromDb.Description = updatedRecord.Description;
            recordFromDb.OwnerId = updatedRecord.OwnerId;
            recordFromDb.Status = updatedRecord.Status;
            recordFromDb.CapabilityType = updatedRecord.CapabilityType;
            recordFromDb.Trend = updatedRecord.Trend;
            recordFromDb.OrgOwnerId = updatedRecord.OrgOwnerId;
            return recordFromDb;
        }



        /// <summary>
        /// Builds an unsaved entity owned by the current tenant and user, with creation and update
        /// times both set to the current UTC time.
        /// </summary>
        private Capabilities Create(CapabilityCreateModel recordToCreate)
        {
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;

            var newRecord = new Capabilities();
            newRecord.TenantsId = tenantId;
            newRecord.DateCreated = DateTime.UtcNow;
            newRecord.DateLastUpdated = DateTime.UtcNow;
            newRecord.CreatedById = userId;
            newRecord.LastUpdatedById = userId;
            // A fresh GUID is generated on create; UUID only changes later through Update, which
            // copies it from the input.
            newRecord.UUID = Guid.NewGuid().ToString();
            newRecord.IsPublic = recordToCreate.IsPublic;
            newRecord.Identifier = recordToCreate.Identifier;
            newRecord.Title = recordToCreate.Title;
            newRecord.Description = recordToCreate.Description;
            newRecord.OwnerId = recordToCreate.OwnerId;
            newRecord.Status = recordToCreate.Status;
            newRecord.CapabilityType = recordToCreate.CapabilityType;
            newRecord.Trend = recordToCreate.Trend;
            newRecord.OrgOwnerId = recordToCreate.OrgOwnerId;
            return newRecord;
        }
    }
}
