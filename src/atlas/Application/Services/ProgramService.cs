/*
 * ProgramService creates, updates, deletes and queries Programs records, using the tenant and user
 * id from the request context captured at construction. Create validates the model, builds a new
 * entity, saves it, optionally links it to a parent capability, writes an audit entry, re-reads
 * the record and stores a time-travel snapshot of it; Update follows the same order after loading
 * the existing row. Reads go through GetForUser, which starts from the repository's Read, disables
 * tracking and eagerly loads the manager, owner and audit users. Delete checks RBAC for non-public
 * records, then requires ownership or the Administrator role, and removes subsystems and
 * capability mappings before the record itself.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Dynamic.Core;
using System.Security.Principal;
using atlas.Helpers;
using atlas.Models;
using atlas.Services;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Atlas.Application.Services
{
    public class ProgramService : IProgramService
    {
        private readonly ATLASDbContext _atlasDbContext;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly IRbacService _rbacService;
        private readonly ILogger<ProgramService> _logger;
        /// <summary>
        /// Captured once in the constructor; its TenantId and UserId stamp new records and mappings
        /// and drive the ownership check in Delete.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly IHistoryService _historyService;
        private readonly IUserService _userService;

        public ProgramService(ATLASDbContext atlasDbContext, IAtlasDataRepository dataRepository,
            RequestContextAccessor requestContextAccessor, ILogger<ProgramService> logger, IHistoryService historyService,
            IRbacService rbacService, IUserService userService)
        {
            // Construction fails when no user name is present. Only the user name is checked here,
            // not UserId or TenantId.
            if (string.IsNullOrEmpty(requestContextAccessor.RequestContext.UserName))
            {
                throw new ArgumentException("UserName in the request context cannot be null or empty", nameof(requestContextAccessor));
            }
            _atlasDbContext = atlasDbContext;
            _dataRepository = dataRepository;
            _requestContext = requestContextAccessor.RequestContext;
            _logger = logger;
            _historyService = historyService;
            _rbacService = rbacService;
            _userService = userService;
        }

        /// <summary>
        /// The order of steps matters. The parent mapping and audit entry use newRecord.Id, so they
        /// run after the save. The snapshot is taken from the re-fetched record, so it includes the
        /// related entities loaded by GetForUser.
        /// </summary>
        public async Task<Programs> Create(ProgramCreateModel createRecord, CancellationToken cancellationToken)
        {
            // Validate the Program.
            var validatorErrors = Validate(createRecord);
            if (!string.IsNullOrEmpty(validatorErrors))
                throw new ValidationException(validatorErrors);

            // Create the new Program.
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;
            // The private overload copies the model fields and stamps tenant, user, timestamps and
            // a fresh UUID.
            var newRecord = Create(createRecord);

            // Set the display level. Generally public is preferred, this may be overridden later if needed.
            newRecord.IsPublic = true;

            // Save the Program.
            await _dataRepository.AddOrUpdate(newRecord, cancellationToken);

            // Create parent mapping after successful save.
            if (createRecord.ParentId.HasValue && !string.IsNullOrEmpty(createRecord.ParentModule))
            {
                // A mapping is attempted only when both ParentId and ParentModule are supplied.
                // CreateParentMapping logs and swallows its own errors, so a failed link does not
                // fail the create.
                await CreateParentMapping(newRecord.Id, createRecord.ParentId.Value, createRecord.ParentModule, cancellationToken);
            }

            // Create audit log entry.
            await _historyService.CreateAuditLog("programs", newRecord.Id, "Create", cancellationToken);

            // Re-fetch the model and send it back.
            newRecord = await GetById(newRecord.Id, cancellationToken);

            // Create TimeTravel Link.
            var timeTravelService = new TimeTravelService(_atlasDbContext);
            // The tenant id comes from the request context here. Update instead takes it from the
            // stored record.
            await timeTravelService.CreateLinkAsync(userId, newRecord.Id, "programs", JsonConvert.SerializeObject(newRecord), tenantId, cancellationToken);

            return newRecord;
        }

        /// <summary>
        /// Records are updated one at a time in array order, each through Update with its own Id.
        /// An exception stops the loop, so later elements are not processed.
        /// </summary>
        public async Task<Programs[]> BatchUpdate(ProgramCreateModel[] recordsToUpdate, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(recordsToUpdate, nameof(recordsToUpdate));
            // An empty array is rejected rather than returning an empty result.
            if (recordsToUpdate.Length < 1) throw new ArgumentException("recordsToUpdate must have at least one element");
            var numRecords = recordsToUpdate.Length;
            var updatedRecords = new Programs[numRecords];
            for (var i = 0; i < numRecords; i++)
                updatedRecords[i] = await Update(recordsToUpdate[i].Id, recordsToUpdate[i], cancellationToken);
            return updatedRecords;
        }

        /// <summary>
        /// Returns true after deleting and false when the caller is neither the creator nor an
        /// Administrator. It throws when the record is missing or when a non-public record fails
        /// the RBAC check. The username argument feeds the RBAC check and logs, while ownership
        /// compares against the request context's UserId.
        /// </summary>
        public async Task<bool> Delete(string username, int id, IIdentity? identity, CancellationToken cancellationToken)
        {
            var userId = _requestContext.UserId;
            var isAdmin = _userService.IsUserInRole(identity, "Administrator");
            // GetById reads through GetForUser, so a record that Read does not return is reported
            // as not found.
            var record = await GetById(id, cancellationToken);

            // Was a database record found?
            if(record == null)
            {
                _logger.LogWarning("ProgramService.Delete: Program #{Id} not found", id);
                throw new DbUpdateException("Record not found in database");
            }

            // Check Write Access.
            if (!record.IsPublic)
            {
                // Public records skip this check entirely and go straight to the ownership test.
                var writeAccessAllowed = await _rbacService.CanUpdate<Programs>(id, username, cancellationToken);
                if (!writeAccessAllowed)
                {
                    _logger.LogWarning("Unauthorized Access Attempt (Delete) on Program #{Id} by {User}", id, username);
                    throw new UnauthorizedAccessException("Unauthorized Access Attempt on Record: " + id + " by " + username);
                }
            }

            // Check Ownership.
            if (record.CreatedById == userId || isAdmin)
            {
                // Delete any subsystems connected to the parent and their mappings.
                var maintenance = new Maintenance(_atlasDbContext);
                // Subsystems tied to this program are cleaned up first. This call is synchronous.
                maintenance.CleanupSubsystems(id, "programs");

                // CLEAN UP ALL MAPPINGS
                var mappings = await _dataRepository.Read<CapabilityMappings>()
                    .Where(x => x.ProgramId == id)
                    .ToListAsync(cancellationToken);

                // A program with no capability mappings skips the repository delete.
                if (mappings != null && mappings.Count > 0)
                {
                    await _dataRepository.Delete<CapabilityMappings>(mappings, cancellationToken);
                }

                // The record came from a no-tracking query, so Remove attaches it in the Deleted
                // state and SaveChangesAsync issues the delete.
                _atlasDbContext.Remove(record);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Exposes the same eager-loaded, untracked query that the other read methods build on.
        /// </summary>
        public IQueryable<Programs>? GetByUser(CancellationToken cancellationToken)
        {
            return GetForUser(cancellationToken);
        }

        /// <summary>
        /// Returns null both when Read yields nothing and when no row has this id.
        /// </summary>
        public async Task<Programs?> GetById(int id, CancellationToken cancellationToken)
        {
            var response = GetForUser(cancellationToken);
            if (response == null) return default;
            return await response.Where(x => x.Id == id).FirstOrDefaultAsync(cancellationToken);
        }

        /// <summary>
        /// A null base query counts as 0 rather than throwing.
        /// </summary>
        public async Task<int> GetCount(CancellationToken cancellationToken)
        {
            var query = GetForUser(cancellationToken);
            return query != null ? await query.CountAsync(cancellationToken) : 0;
        }

        /// <summary>
        /// Each row is paired with its projection so the sort can use the program's Title before
        /// only the id/title model is kept. For example, titles "Beta" and "Alpha" come back as
        /// Alpha, then Beta.
        /// </summary>
        public async Task<IEnumerable<ProgramIdAndTitleResponseModel>?> GetList(CancellationToken cancellationToken)
        {
            // We are joining the query first, then selecting specifically for the ProgramIdAndTitle model
            var response = await GetForUser(cancellationToken)
                .Select(program =>
                new
                {
                    program,
                    programIdAndTitle = new ProgramIdAndTitleResponseModel()
                    {
                        Id = program.Id,
                        Title = program.Title
                    }
                }
                )
                .OrderBy(x => x.program.Title)
                .Select(x => x.programIdAndTitle)
                .ToListAsync(cancellationToken);
            return response;
        }

        /// <summary>
        /// The join pairs each program with custom field rows whose parentId equals the program's
        /// Id. The moduleId filter restricts the match to rows belonging to the Programs module.
        /// Name and value must match exactly, and the result holds one entry per matching custom
        /// field row, ordered by Title.
        /// </summary>
        public async Task<List<Programs>?> GetByCustomField(string fieldName, string fieldValue, CancellationToken cancellationToken)
        {
            var response = GetForUser(cancellationToken);
            if (response == null) return default;
            var moduleId = ModuleDefinition.GetModuleIdByType(new Programs().GetType());

            var programs = await response.Join(_atlasDbContext.CustomFieldsData, program => program.Id, cfd => cfd.parentId, (program, cfd) => new { program, cfd })
            .Where(x => x.cfd.fieldName == fieldName && x.cfd.fieldValue == fieldValue && x.cfd.moduleId == moduleId)
            .OrderBy(x => x.program.Title)
            .Select(x => x.program)
            .ToListAsync(cancellationToken);
            return programs;
        }

        /// <summary>
        /// Runs in two passes. The parameterized search over the base query yields the matching ids
        /// and the total count. A second query over those ids then applies sorting and paging and
        /// projects the list model. TotalItems is the full match count, not the page size.
        /// </summary>
        public async Task<ProgramListResponseModel?> Filter(SearchModel searchCriteria, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(searchCriteria, nameof(searchCriteria));
            var dbQuery = GetForUser(cancellationToken);
            if (dbQuery == null) return default;
            dbQuery = dbQuery.BaseQuery(searchCriteria, true);

            // Execute a parameterized search.
            var (ids, count) = await dbQuery.ExecuteParamSearch(searchCriteria, _dataRepository, "programs");

            // TotalItems reports the full match count so paging can show the overall total.
            var response = new ProgramListResponseModel { TotalItems = count };

            // Now that we know which records to pick, we run the query again with cleaner joins for linked data

            // Get the Programs data.
            var query = GetForUser(cancellationToken).Where(program => ids.Contains(program.Id));
            // Paging applies only to the second query, after the id set is fixed.
            query = query.SortAndPageQuery(searchCriteria);
            // ProgramManager is rendered as "LastName, FirstName", for example "Smith, Ann".
            response.Items = await query
                .Select(x => new ProgramFilterResponseModel
                {
                    Id = x.Id,
                    Title = x.Title,
                    ProgramManager = x.ProgramManager.LastName + ", " + x.ProgramManager.FirstName,
                    Status = x.Status


                })
                .ToListAsync(cancellationToken);

            return response;
        }

        /// <summary>
        /// Groups the filtered programs by a property path named in the search criteria and counts
        /// each group. It returns at most 10 Name/Count rows, ordered by Name.
        /// </summary>
        public async Task<List<dynamic>?> Graph(SearchModel searchCriteria, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(searchCriteria, nameof(searchCriteria));
            var dbQuery = GetForUser(cancellationToken);
            if (dbQuery == null) return default;
            dbQuery = dbQuery.BaseQuery(searchCriteria, true).FilterQuery(searchCriteria);

            // GroupBy is passed as a string into Dynamic LINQ, so it is first checked to be a
            // property path of the element type.
            if (!QueryHelper.IsPropertyPath(dbQuery.ElementType, searchCriteria.GroupBy))
                throw new ArgumentException("Invalid group by field.", nameof(searchCriteria));

            // Execute the search
            return await dbQuery.GroupBy(searchCriteria.GroupBy)
                .Select("new(Key AS Name, COUNT() AS Count)")
                .OrderBy("Name")
                .Take(10)
                .ToDynamicListAsync(cancellationToken);
        }

        /// <summary>
        /// Collects every failure, newline-separated, and returns an empty string when the model is
        /// valid. Title must be non-blank and at most 450 characters. For example, a blank title
        /// and blank status give "Title is required.\nStatus is required.\n".
        /// </summary>
        protected string Validate(ProgramCreateModel record)
        {
            var stringBuilder = new System.Text.StringBuilder();

            if (string.IsNullOrWhiteSpace(record.Title))
            {
                stringBuilder.Append("Title is required.\n");
            }
            else if (record.Title.Length > 450)
            {
                stringBuilder.Append("Title must be less than 450 characters.\n");
            }
            
            if (string.IsNullOrWhiteSpace(record.ProgramManagerId))
            {
                stringBuilder.Append("Program Manager is required.\n");
            }
            
            if (string.IsNullOrWhiteSpace(record.Status))
            {
                stringBuilder.Append("Status is required.\n");
            }

            return stringBuilder.ToString();
        }

        // This method is called during bulk imports. 
        public async Task<Programs[]> BatchCreate(ProgramCreateModel[] records, CancellationToken cancellationToken)
        {
            // Each item goes through the full Create path, so every record gets its own audit
            // entry and snapshot. An exception stops the loop partway.
            ArgumentNullException.ThrowIfNull(records, nameof(Programs));
            var returnedRecords = new List<Programs>();
            foreach (var item in records) { returnedRecords.Add(await Create(item, cancellationToken)); }
            return returnedRecords.ToArray();
        }

        /// <summary>
        /// The row is loaded and re-fetched by updateRecord.Id; the id argument appears only in the
        /// not-found log and message. Validation runs after the existence check, so a missing
        /// record reports not found even when the model is also invalid.
        /// </summary>
        public async Task<Programs> Update(int id, ProgramCreateModel updateRecord, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(updateRecord, nameof(Programs));
            var recordFromDb = await _dataRepository.ReadRecordForUpdate<Programs>(updateRecord.Id, cancellationToken: cancellationToken);
            
            if (recordFromDb == null)
            {
                _logger.LogWarning("ProgramService.Update: Program #{Id} not found", id);
                throw new InvalidOperationException($"Program #{id} not found");
            }
            
            var validatorErrors = Validate(updateRecord);
            // Validate never returns null, so comparing with string.Empty is the same as the
            // emptiness check used in Create.
            if (validatorErrors != string.Empty) throw new ValidationException(validatorErrors);
            var userId = _requestContext.UserId;
            // Overwrites the editable fields and the last-updated stamp on the loaded entity
            // before it is saved.
            recordFromDb = Update(updateRecord, recordFromDb);
            await _dataRepository.AddOrUpdate(recordFromDb, cancellationToken);

            // Create audit log entry.
            await _historyService.CreateAuditLog("programs", recordFromDb.Id, "Update", cancellationToken);

            // Re-fetch the model and send it back.
            recordFromDb = await GetById(updateRecord.Id, cancellationToken);

            // Create TimeTravel Link.
            var timeTravelService = new TimeTravelService(_atlasDbContext);
            // The snapshot uses the tenant stored on the record, not the request context's tenant.
            await timeTravelService.CreateLinkAsync(userId, recordFromDb.Id, "programs", JsonConvert.SerializeObject(recordFromDb), recordFromDb.TenantsId, cancellationToken);

            return recordFromDb;
        }

        // Method to create parent-child mapping
        private async Task CreateParentMapping(int programId, int parentId, string parentModule, CancellationToken cancellationToken)
        {
            // Any exception from building or saving the mapping is logged and swallowed, so
            // callers never see it.
            try
            {
                // Only handle capability parent for now - extensible for other parent types
                if (parentModule.Equals("capabilities", StringComparison.OrdinalIgnoreCase))
                {
                    // Only a parent module of "capabilities" (any letter case) produces a mapping.
                    // Other modules do nothing and log nothing. The mapping is stamped from the
                    // request context and marked public.
                    var mappingRecord = new atlas.Models.CapabilityMappings
                    {
                        CapabilityId = parentId,
                        ProgramId = programId,
                        TenantsId = _requestContext.TenantId,
                        CreatedById = _requestContext.UserId,
                        LastUpdatedById = _requestContext.UserId,
                        DateCreated = DateTime.UtcNow,
                        DateLastUpdated = DateTime.UtcNow,
                        UUID = Guid.NewGuid().ToString(),
                        IsPublic = true
                    };
                    
                    await _dataRepository.AddOrUpdate(mappingRecord, cancellationToken);
                    _logger.LogInformation("Created capability mapping: CapabilityId={CapabilityId}, ProgramId={ProgramId}", parentId, programId);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to create parent mapping: ProgramId={ProgramId}, ParentId={ParentId}, ParentModule={ParentModule}", 
                    programId, parentId, parentModule);
                // Don't throw - program creation should succeed even if parent mapping fails
            }
        }

        /// <summary>
        /// Returns null only when the repository's Read does. Otherwise the query is untracked and
        /// eagerly loads ProgramManager, OrgOwner, LastUpdatedBy and CreatedBy, which are then part
        /// of the serialized snapshots.
        /// </summary>
        protected IQueryable<Programs>? GetForUser(CancellationToken cancellationToken)
        {
            var response = _dataRepository.Read<Programs>(cancellationToken: cancellationToken);    
            if (response == null) return default;
            var results = response.AsNoTracking()
                .Include(x => x.ProgramManager)
                .Include(x => x.OrgOwner)
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy);
            return results.AsQueryable();
        }

        /// <summary>
        /// Copies every editable field from the model, including UUID and IsPublic, so null values
        /// in the model overwrite stored ones. TenantsId, CreatedById and DateCreated are left as
        /// stored.
        /// </summary>
        private Programs Update(ProgramCreateModel updatedRecord, Programs recordFromDb)
        {
            var userId = _requestContext.UserId;
            recordFromDb.DateLastUpdated = DateTime.UtcNow;
            recordFromDb.LastUpdatedById = userId;
            recordFromDb.UUID = updatedRecord.UUID;
            recordFromDb.IsPublic = updatedRecord.IsPublic;
            recordFromDb.Identifier = updatedRecord.Identifier;
 
            recordFromDb.Title = updatedRecord.Title;
            recordFromDb.Description = updatedRecord.Description;
            recordFromDb.ProgramManagerId = updatedRecord.ProgramManagerId;
            recordFromDb.Status = updatedRecord.Status;
            recordFromDb.Mission = updatedRecord.Mission;
            recordFromDb.Vision = updatedRecord.Vision;
            recordFromDb.Values = updatedRecord.Values;
            recordFromDb.OrgOwnerId = updatedRecord.OrgOwnerId;
            recordFromDb.RiskTolerance = updatedRecord.RiskTolerance;
            recordFromDb.LawsAndRegs = updatedRecord.LawsAndRegs;



            return recordFromDb;
        }

        /// <summary>
        /// IsPublic is copied from the model here, but the public Create then sets it to true. The
        /// UUID is always newly generated, not taken from the model.
        /// </summary>
        private Programs Create(ProgramCreateModel recordToCreate)
        {
            var tenantId = _requestContext.TenantId;
            var userId = _requestContext.UserId;
            var newRecord = new Programs();
            newRecord.TenantsId = tenantId;
            newRecord.DateCreated = DateTime.UtcNow;
            newRecord.DateLastUpdated = DateTime.UtcNow;
            newRecord.CreatedById = userId;
            newRecord.LastUpdatedById = userId;
            newRecord.UUID = Guid.NewGuid().ToString();
            newRecord.IsPublic = recordToCreate.IsPublic;
            
            newRecord.Identifier = recordToCreate.Identifier;
 
            newRecord.Title = recordToCreate.Title;
            newRecord.Description = recordToCreate.Description;
            newRecord.ProgramManagerId = recordToCreate.ProgramManagerId;
            newRecord.Status = recordToCreate.Status;
            newRecord.Mission = recordToCreate.Mission;
            newRecord.Vision = recordToCreate.Vision;
            newRecord.Values = recordToCreate.Values;
            newRecord.OrgOwnerId = recordToCreate.OrgOwnerId;
            newRecord.RiskTolerance = recordToCreate.RiskTolerance;
            newRecord.LawsAndRegs = recordToCreate.LawsAndRegs;



            return newRecord;
        }
    }
}
