using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Enums;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using OneOf;

namespace Atlas.Application.Services;

public class ClassificationTypeService : IClassificationTypeService
{
    private readonly IAtlasDataRepository _dataRepository;
    private readonly ILogger<ClassificationTypeService> _logger;
    private readonly RequestContext _requestContext;

    public ClassificationTypeService(
        IAtlasDataRepository dataRepository, 
        ILogger<ClassificationTypeService> logger,
        RequestContextAccessor requestContextAccessor)
    {
        _dataRepository = dataRepository;
        _logger = logger;
        _requestContext = requestContextAccessor.RequestContext;
    }

    protected ClassificationTypes CreateFromModel(ClassificationTypeBaseModel newRecord)
    {
        if (newRecord is null)
            throw new Exception("Must have valid ClassificationTypesCreateModel");

        // Empty ratings are stored as the NA level's description, so stored rating fields are
        // never empty.
        var unselectedOpt = EnumDescriptionHelper<ClassificationTypesEnums.Levels>
            .GetEnumDescription(ClassificationTypesEnums.Levels.NA);

        var item = new ClassificationTypes
        {
            UUID = string.IsNullOrEmpty(newRecord.UUID) ? Guid.NewGuid().ToString() : newRecord.UUID,
            TenantsId = _requestContext.TenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            Title = newRecord.Title,
            Description = newRecord.Description,
            Confidentiality = string.IsNullOrEmpty(newRecord.Confidentiality) ? unselectedOpt : newRecord.Confidentiality,
            Integrity = string.IsNullOrEmpty(newRecord.Integrity) ? unselectedOpt : newRecord.Integrity,
            Family = newRecord.Family,
            Identifier = newRecord.Identifier,
            Availability = string.IsNullOrEmpty(newRecord.Availability) ? unselectedOpt : newRecord.Availability
        };
        return item;
    }

    public async Task<List<ClassificationTypes>> BatchCreate(IEnumerable<ClassificationTypeCreateModel> newRecords)
    {
        // Creation is a full sync: existing records that are absent from newRecords are deleted.
        // The result is every record from Read after the sync, not just the created ones.
        await BatchUpdate(newRecords);
        return await _dataRepository.Read<ClassificationTypes>().ToListAsync();
    }

    public IQueryable<ClassificationTypes>? GetForUser()
    {
        var query = _dataRepository.Read<ClassificationTypes>();
        if (query == null) return null;

        return query.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).AsQueryable();
    }

    public async Task<bool> Delete(int recordId)
    {
        try
        {
            // Delete returns false both when no record has the ID and when any exception is
            // logged. Callers cannot tell these cases apart.
            var query = GetForUser();
            var existingClassificationType = await query.Where(x => x.Id == recordId).FirstOrDefaultAsync();
            if (existingClassificationType == null)
            {
                return false;
            }
            return await _dataRepository.Delete<ClassificationTypes>(existingClassificationType);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in ClassificationTypeService.Delete");
            return false;
        }
    }

    public async Task<ClassificationTypes> Create(ClassificationTypeCreateModel newRecord)
    {
        ArgumentNullException.ThrowIfNull(newRecord);

        // Validate and throw if there are duplicates
        await ValidateClassificationTypeAndThrow(newRecord);
        
        var newClassificationType = CreateFromModel(newRecord);
        if (newClassificationType != null)
        {
            await _dataRepository.AddOrUpdate<ClassificationTypes>(newClassificationType);
        }
        return newClassificationType;
    }

    public async Task<ClassificationTypes> Update(ClassificationTypeUpdateModel updateModel)
    {
        ArgumentNullException.ThrowIfNull(updateModel);

        // First verify the record exists
        var existingRecord = await _dataRepository.Read<ClassificationTypes>()
            .FirstOrDefaultAsync(x => x.Id == updateModel.Id && !x.IsDeleted);
        
        if (existingRecord == null)
        {
            throw new InvalidOperationException($"Classification type with ID {updateModel.Id} not found or is deleted.");
        }

        // Validate and throw if there are issues, excluding current record from duplicate checks
        await ValidateClassificationTypeAndThrow(updateModel, updateModel.Id);

        var updated = await UpdateFromModel(updateModel);
        return updated;
    }

    /// <summary>
    /// Updates the record based on the updated record's values
    /// </summary>
    /// <param name="updateModel"></param>
    protected async Task<ClassificationTypes> UpdateFromModel(ClassificationTypeUpdateModel updateModel)
    {
        // The record is read a second time through ReadRecordForUpdate. The copy found above is
        // only used to check existence.
        var recordFromDb = await _dataRepository.ReadRecordForUpdate<ClassificationTypes>(updateModel.Id);
        if (recordFromDb == null)
        {
            _logger.LogWarning("ClassificationTypes.Update: Record {UpdateModelId} not found", updateModel.Id);
            throw new InvalidOperationException($"ClassificationTypes #{updateModel.Id} not found");
        }

        var unselectedOpt = EnumDescriptionHelper<ClassificationTypesEnums.Levels>
            .GetEnumDescription(ClassificationTypesEnums.Levels.NA);

        recordFromDb.LastUpdatedById = _requestContext.UserId;
        recordFromDb.DateLastUpdated = DateTime.UtcNow;
        
        // Update the record
        recordFromDb.Title = updateModel.Title;
        recordFromDb.Description = updateModel.Description;
        // As on create, an empty rating falls back to the NA description.
        recordFromDb.Confidentiality = string.IsNullOrEmpty(updateModel.Confidentiality) ? unselectedOpt : updateModel.Confidentiality;
        recordFromDb.Integrity = string.IsNullOrEmpty(updateModel.Integrity) ? unselectedOpt : updateModel.Integrity;
        recordFromDb.Family = updateModel.Family;
        recordFromDb.Identifier = updateModel.Identifier;
        recordFromDb.Availability = string.IsNullOrEmpty(updateModel.Availability) ? unselectedOpt : updateModel.Availability;
    
        await _dataRepository.AddOrUpdate<ClassificationTypes>(recordFromDb);

        return recordFromDb;
    }

    /// <summary>
    /// Processes a batch of ClassificationTypes: updates existing records found by UUID or Title,
    /// and deletes existing records not found in the input batch. Assumes UUID and Title might be updated.
    /// </summary>
    /// <param name="classificationTypesToUpdate">The collection of records to sync.</param>
    /// <returns>A count of inserted, updated, and deleted records.</returns>
    public async Task<BatchRecordCounts> BatchUpdate(IEnumerable<ClassificationTypeBaseModel> classificationTypesToUpdate)
    {
        var recordCounts = new BatchRecordCounts();

        // All steps run in one transaction, so any exception thrown by validation, deletion or the
        // count check escapes before the batch completes. Partial syncs are not intended.
        await _dataRepository.ExecuteInTransactionAsync(async () =>
        {
            // 1. Validate input for duplicates (Titles or UUIDs within the input list)
            var inputList = classificationTypesToUpdate.ToList();
            // In-batch duplicates are rejected before any matching starts. The matching and the
            // working sets assume each Title and each non-empty UUID appears at most once in the
            // input.
            var batchValidationErrors = ValidateBatchForDuplicates(inputList);
            if (batchValidationErrors.Any())
            {
                throw new InvalidOperationException(string.Join(" ", batchValidationErrors));
            }

            // Fetch all existing ClassificationTypes from the database
            var existingClassificationTypes = await _dataRepository.Read<ClassificationTypes>().ToListAsync();

            var recordsToInsertOrUpdate = new List<ClassificationTypes>(); // Combined list for db.ClassificationTypes.AddOrUpdate
            var processedExistingRecords = new HashSet<int>(); // Tracks IDs of existing records that were matched or updated 
            var processedInputIndices = new HashSet<int>(); // Tracks indices of input records that were updates (didn't need insertion)

            // Create dictionaries for existing records for faster lookup during matching.
            var existingTitleMap = existingClassificationTypes.ToDictionary(r => r.Id, r => r.Title);
            var existingUuidMap = existingClassificationTypes.Where(r => !string.IsNullOrEmpty(r.UUID)).ToDictionary(r => r.Id, r => r.UUID);

            // 2. Iterate through records and categorize for insert or update
            for (var i = 0; i < inputList.Count; i++)
            {
                var incoming = inputList[i];
                ClassificationTypes? matchingRecord = null;

                // Prioritize UUID matching: find an existing record where UUID matches, is not null, and hasn't been processed yet.
                if (!string.IsNullOrEmpty(incoming.UUID))
                {
                    // UUID is tried before Title so that a renamed entry keeps its row; skipping
                    // IDs already in processedExistingRecords stops two inputs from claiming the
                    // same existing record.
                    matchingRecord = existingClassificationTypes.FirstOrDefault(e =>
                        e.UUID == incoming.UUID && !processedExistingRecords.Contains(e.Id));
                }

                // Fallback: match by Title if no UUID match found, and title hasn't been processed.
                if (matchingRecord == null)
                {
                    // Title matching is the fallback for inputs with no UUID or an unknown one. An
                    // input that matches nothing is left for the create pass below.
                    matchingRecord = existingClassificationTypes.FirstOrDefault(e =>
                        e.Title == incoming.Title && !processedExistingRecords.Contains(e.Id));
                }

                if (matchingRecord != null)
                {
                    // Validate the update, excluding the current record and already processed records from duplicate checks
                    var otherExistingTitles = existingTitleMap.Where(kv => kv.Key != matchingRecord.Id && !processedExistingRecords.Contains(kv.Key)).Select(kv => kv.Value).ToHashSet();
                    var otherExistingUuids = existingUuidMap.Where(kv => kv.Key != matchingRecord.Id && !processedExistingRecords.Contains(kv.Key)).Select(kv => kv.Value).ToHashSet();

                    // Validation runs only when Title or a supplied UUID actually changes. An
                    // unchanged entry cannot collide with anything new, and this also skips the
                    // required-rating checks for unchanged entries.
                    if (matchingRecord.Title != incoming.Title || 
                        (!string.IsNullOrEmpty(incoming.UUID) && matchingRecord.UUID != incoming.UUID))
                    {
                        await ValidateClassificationTypeAndThrow(incoming, matchingRecord.Id, otherExistingTitles, otherExistingUuids);
                    }
                    
                    UpdateExistingClassificationTypeFromModel(matchingRecord, incoming);
                    
                    recordsToInsertOrUpdate.Add(matchingRecord);
                    processedExistingRecords.Add(matchingRecord.Id);
                    processedInputIndices.Add(i);
                    
                    // Update our working dictionaries to reflect the updated values for subsequent validation
                    existingTitleMap[matchingRecord.Id] = incoming.Title;
                    if (!string.IsNullOrEmpty(incoming.UUID))
                    {
                        existingUuidMap[matchingRecord.Id] = incoming.UUID;
                    }
                }
            }
            
            // 3. Identify records to DELETE (existing records not processed/matched from input)
            var recordsToDelete = existingClassificationTypes.Where(e => !processedExistingRecords.Contains(e.Id)).ToList();
            recordCounts.Deleted = recordsToDelete.Count;

            // Deletion happens before the create pass. This lets a new entry reuse a Title or UUID
            // that only a deleted record held.
            await _dataRepository.Delete<ClassificationTypes>(recordsToDelete);

            // 4. Identify records to CREATE (unprocessed input records)
            var recordsToAdd = new List<ClassificationTypes>();
            // The create pass checks against the post-update values of surviving records only, so
            // the deleted records' titles and UUIDs are free.
            var valuesForNewRecords = existingTitleMap.Where(kv => recordsToDelete.All(r => r.Id != kv.Key)).Select(kv => kv.Value).ToHashSet();
            var uuidsForNewRecords = existingUuidMap.Where(kv => recordsToDelete.All(r => r.Id != kv.Key)).Select(kv => kv.Value).ToHashSet();
            
            for (var i = 0; i < inputList.Count; i++)
            {
                if (processedInputIndices.Contains(i)) continue; // Skip records that were used for updates
                var incoming = inputList[i];

                // New entries always get the full check, including the required Confidentiality,
                // Integrity and Availability ratings. Any failure throws, and the transaction does
                // not complete.
                await ValidateClassificationTypeAndThrow(incoming, existingTitles: valuesForNewRecords, existingUuiDs: uuidsForNewRecords);

                recordsToAdd.Add(CreateFromModel(incoming));
                
                // Update our working sets to include this new record for subsequent validation
                valuesForNewRecords.Add(incoming.Title);
                if (!string.IsNullOrEmpty(incoming.UUID))
                {
                    uuidsForNewRecords.Add(incoming.UUID);
                }
            }

            recordCounts.Updated = recordsToInsertOrUpdate.Count; // All matched records are considered "updated"
            recordCounts.Created = recordsToAdd.Count;

            await _dataRepository.AddOrUpdate<ClassificationTypes>(recordsToInsertOrUpdate);
            await _dataRepository.AddOrUpdate<ClassificationTypes>(recordsToAdd);
            
            var totalProcessed = recordCounts.Updated + recordCounts.Created;
            // Each input becomes exactly one update or one create. For example, 5 inputs with 3
            // matched and 2 added gives 3 + 2 = 5, and any other total throws inside the
            // transaction.
            if (totalProcessed != inputList.Count)
            {
                throw new InvalidOperationException($"BatchUpdate failed to maintain record count. Expected {inputList.Count}, but processed {totalProcessed} records.");
            }
        });

        return recordCounts;
    }

    /// <summary>
    /// Validates a ClassificationType record for comprehensive business rules
    /// </summary>
    /// <param name="model">The record to validate</param>
    /// <param name="idToExclude">Optional ID to exclude from duplicate checks (for updates)</param>
    /// <param name="existingTitles">Pre-fetched list of existing titles to avoid N+1 queries</param>
    /// <param name="existingUuids">Pre-fetched list of existing UUIDs to avoid N+1 queries</param>
    /// <returns>List of validation error messages, empty if valid</returns>
    private async Task<List<string>> ValidateClassificationType(
        ClassificationTypeBaseModel model, 
        int? idToExclude = null,
        ICollection<string>? existingTitles = null,
        ICollection<string>? existingUuids = null)
    {
        var validationErrors = new List<string>();

        // Validate required fields
        if (string.IsNullOrEmpty(model.Title))
        {
            validationErrors.Add("Title is required.");
        }

        if (string.IsNullOrEmpty(model.Confidentiality))
        {
            validationErrors.Add("Confidentiality is required.");
        }
        
        if (string.IsNullOrEmpty(model.Integrity))
        {
            validationErrors.Add("Integrity is required.");
        }

        if (string.IsNullOrEmpty(model.Availability))
        {
            validationErrors.Add("Availability is required.");
        }

        // Check for duplicates using provided lists or query only once
        if (!string.IsNullOrEmpty(model.Title))
        {
            // Pre-fetched sets are used only when both are supplied. Otherwise a single query
            // loads all non-deleted records, minus idToExclude.
            if (existingTitles is null || existingUuids is null)
            {
                // Only query if we don't have pre-fetched lists (for single operations)
                var query = _dataRepository.Read<ClassificationTypes>()
                    .Where(x => !x.IsDeleted);
                
                if (idToExclude.HasValue)
                {
                    query = query.Where(x => x.Id != idToExclude.Value);
                }

                // All candidate records are loaded and compared in memory. Title and UUID
                // comparisons here are ordinal.
                var existingRecords = await query.ToListAsync();
                
                // Check for duplicate titles
                var duplicateTitleRecord = existingRecords.FirstOrDefault(x => x.Title == model.Title);
                if (duplicateTitleRecord != null)
                {
                    validationErrors.Add($"A classification type with title '{model.Title}' already exists.");
                }
                
                // An empty UUID is never treated as a duplicate, because one will be generated.
                if (!string.IsNullOrEmpty(model.UUID))
                {
                    var duplicateUuidRecord = existingRecords.FirstOrDefault(x => x.UUID == model.UUID);
                    if (duplicateUuidRecord != null)
                    {
                        validationErrors.Add($"A classification type with UUID '{model.UUID}' already exists.");
                    }
                }
            }
            else
            {
                // Use pre-fetched lists to avoid N+1 queries
                if (existingTitles.Contains(model.Title))
                {
                    validationErrors.Add($"A classification type with title '{model.Title}' already exists.");
                }
                
                if (!string.IsNullOrEmpty(model.UUID) && existingUuids.Contains(model.UUID))
                {
                    validationErrors.Add($"A classification type with UUID '{model.UUID}' already exists.");
                }
            }
        }

        return validationErrors;
    }

    /// <summary>
    /// Validates a ClassificationType record and throws an exception if any validation errors are found
    /// </summary>
    /// <param name="model">The record to validate</param>
    /// <param name="idToExclude">Optional ID to exclude from duplicate checks (for updates)</param>
    /// <param name="existingTitles">Pre-fetched list of existing titles to avoid N+1 queries</param>
    /// <param name="existingUuiDs">Pre-fetched list of existing UUIDs to avoid N+1 queries</param>
    /// <exception cref="InvalidOperationException">Thrown when validation fails</exception>
    private async Task ValidateClassificationTypeAndThrow(
        ClassificationTypeBaseModel model, 
        int? idToExclude = null,
        ICollection<string>? existingTitles = null,
        ICollection<string>? existingUuiDs = null)
    {
        var validationErrors = await ValidateClassificationType(model, idToExclude, existingTitles, existingUuiDs);
        if (validationErrors.Any())
        {
            throw new InvalidOperationException(string.Join(" ", validationErrors));
        }
    }

    /// <summary>
    /// Validates batch input for duplicate titles or UUIDs within the input list
    /// </summary>
    /// <param name="records">List of records to validate</param>
    /// <returns>List of validation error messages if duplicates found, empty if valid</returns>
    private List<string> ValidateBatchForDuplicates(IEnumerable<ClassificationTypeBaseModel> records)
    {
        var validationErrors = new List<string>();
        var recordsList = records.ToList();

        // Check for duplicate titles
        var duplicateTitles = recordsList
            .GroupBy(x => x.Title)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();

        // Check for duplicate UUIDs (excluding nulls/empty UUIDs)
        var duplicateUuids = recordsList
            .Where(x => !string.IsNullOrEmpty(x.UUID))
            .GroupBy(x => x.UUID)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();

        if (duplicateTitles.Any())
        {
            validationErrors.Add($"Input contains duplicate titles: {string.Join(", ", duplicateTitles)}");
        }

        if (duplicateUuids.Any())
        {
            validationErrors.Add($"Input contains duplicate UUIDs: {string.Join(", ", duplicateUuids)}");
        }

        return validationErrors;
    }

    /// <summary>
    /// Copies the incoming values onto an existing record; a missing UUID gets a new one
    /// </summary>
    /// <param name="existing">The record to update</param>
    /// <param name="incoming">The values to apply</param>
    internal static void UpdateExistingClassificationTypeFromModel(ClassificationTypes existing, ClassificationTypeBaseModel incoming)
    {
        existing.Title = incoming.Title;
        existing.Description = incoming.Description;
        // As on create and update, an empty rating falls back to the NA description.
        var unselectedOpt = EnumDescriptionHelper<ClassificationTypesEnums.Levels>
            .GetEnumDescription(ClassificationTypesEnums.Levels.NA);
        existing.Confidentiality = string.IsNullOrEmpty(incoming.Confidentiality) ? unselectedOpt : incoming.Confidentiality;
        existing.Integrity = string.IsNullOrEmpty(incoming.Integrity) ? unselectedOpt : incoming.Integrity;
        existing.Family = incoming.Family;
        existing.Identifier = incoming.Identifier;
        existing.Availability = string.IsNullOrEmpty(incoming.Availability) ? unselectedOpt : incoming.Availability;
        // A UUID supplied by the input replaces the stored one. If the input has none, the record
        // gets a new GUID rather than keeping its old UUID.
        existing.UUID = string.IsNullOrEmpty(incoming.UUID) ? Guid.NewGuid().ToString() : incoming.UUID;
    }
}
