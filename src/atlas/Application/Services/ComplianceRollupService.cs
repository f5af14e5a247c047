/*
 * Creates, reads, updates and deletes compliance rollups and links compliance settings list items
 * to them. Create and update validate color and value, write the rollup through the data
 * repository, and set or clear each list item's ComplianceRollupId. Both then return the rollup
 * reread through GetComplianceRollup, with its list items, field groups and settings loaded.
 * Delete runs only for the rollup's creator or an admin. Every method takes the caller's user and
 * tenant from the request context stored at construction.
 */
using System.ComponentModel.DataAnnotations;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Atlas.ResponseModels;

namespace Atlas.Application.Services;

using atlas = atlas.Models;

public class ComplianceRollupService : IComplianceRollupService
{
  private readonly IAtlasDataRepository _dataRepository;
  private readonly ILogger<ComplianceRollupService> _logger;
  private readonly RequestContext _requestContext;
  private readonly IHistoryService _historyService;

  /// <summary>
  /// Fails at construction with an ArgumentException when the request has no user name. It keeps
  /// the accessor's RequestContext, and the user id, tenant id and admin flag used below all come
  /// from it.
  /// </summary>
  public ComplianceRollupService(IAtlasDataRepository dataRepository,
      RequestContextAccessor requestContextAccessor,
      ILogger<ComplianceRollupService> logger,
      IHistoryService historyService)
  {
    if (string.IsNullOrEmpty(requestContextAccessor.RequestContext.UserName))
    {
      throw new ArgumentException("UserName in the request context cannot be null or empty", nameof(requestContextAccessor));
    }

    _dataRepository = dataRepository;
    _requestContext = requestContextAccessor.RequestContext;
    _logger = logger;
    _historyService = historyService;
  }

  public async Task<ComplianceRollupModel> CreateComplianceRollup(ComplianceRollupCreateModel createComplianceRollup, CancellationToken cancellationToken = default)
  {
    ArgumentNullException.ThrowIfNull(createComplianceRollup);

    // Read here and queried per item below to find the list items to attach.
    var existingMappings = _dataRepository.Read<atlas.ComplianceSettingsList>(null, cancellationToken);

    // An empty string means both checks passed; otherwise the joined messages become the
    // ValidationException text.
    string validatedMsg = ValidateComplianceRollup(createComplianceRollup);
    if (validatedMsg != string.Empty)
    {
      throw new ValidationException(validatedMsg);
    }

    // New rollups are stamped with the caller's tenant and user, and IsPublic is always true on
    // creation.
    var newComplianceRollup = new atlas.ComplianceRollup()
    {
      TenantsId = _requestContext.TenantId,
      DateCreated = DateTime.UtcNow,
      DateLastUpdated = DateTime.UtcNow,
      CreatedById = _requestContext.UserId,
      LastUpdatedById = _requestContext.UserId,
      Value = createComplianceRollup.Value,
      Color = createComplianceRollup.Color,
      IsPublic = true,
    };
    // The rollup is written before the list items so that its Id can be stored on each of them.
    await _dataRepository.AddOrUpdate(newComplianceRollup, cancellationToken);

    if (createComplianceRollup.ComplianceSettingsList.Count > 0)
    {
      // An incoming Id with no matching list item is skipped without error. A matching item
      // already linked to another rollup is moved to this one. SingleOrDefaultAsync throws if an
      // Id matches more than one row.
      foreach (var settingsListItem in createComplianceRollup.ComplianceSettingsList.Where(x => existingMappings != null))
      {
        var existingMapping = await existingMappings!.SingleOrDefaultAsync(x => x.Id == settingsListItem.Id, cancellationToken);
        if (existingMapping != null)
        {
          existingMapping.ComplianceRollupId = newComplianceRollup.Id;
          await _dataRepository.AddOrUpdate(existingMapping, cancellationToken);
        }
      }
    }

    // The audit entry is recorded only after the rollup and its links have been written.
    await _historyService.CreateAuditLog(newComplianceRollup, IHistoryService.HistoryEventType.Create, cancellationToken);
    return await GetComplianceRollup(newComplianceRollup.Id, cancellationToken);
  }

  /// <summary>
  /// Returns null when no rollup has this id; the includes load the list items, field groups and
  /// settings that the projection reads.
  /// </summary>
  public async Task<ComplianceRollupModel?> GetComplianceRollup(int id, CancellationToken cancellationToken = default)
  {
    var result = await _dataRepository.Read<atlas.ComplianceRollup>(null, cancellationToken)
        .Where(x => x.Id == id)
        .Include(x => x.ComplianceSettingsList)
        .ThenInclude(x => x.ComplianceSettingsFieldGroups)
        .ThenInclude(x => x.ComplianceSettings)
        .Select(ComplianceRollupModel.ComplianceRollupProjection)
        .FirstOrDefaultAsync(cancellationToken: cancellationToken);

    return result;
  }

  public async Task<ComplianceRollupModel?> UpdateComplianceRollup(ComplianceRollupUpdateModel updatedComplianceRollup, CancellationToken cancellationToken = default)
  {
    ArgumentNullException.ThrowIfNull(updatedComplianceRollup);

    // Throws InvalidOperationException, after logging a warning, when the id is unknown.
    var complianceRollupRecord = await _dataRepository.ReadRecordForUpdate<atlas.ComplianceRollup>(updatedComplianceRollup.Id, null, null, cancellationToken);
    if (complianceRollupRecord is null)
    {
      _logger.LogWarning("ComplianceRollupService.UpdateComplianceRollup: Compliance Rollup #{ID} not found", updatedComplianceRollup.Id);
      throw new InvalidOperationException($"Compliance Setting #{updatedComplianceRollup.Id} not found");
    }

    // Validation runs after the lookup, so an unknown id is reported as not found even when the
    // fields are also invalid.
    string validatedMsg = ValidateComplianceRollup(updatedComplianceRollup);
    if (!string.IsNullOrEmpty(validatedMsg))
    {
      throw new ValidationException(validatedMsg);
    }

    // Only Color and Value are copied from the request; tenant, creator and IsPublic are left as
    // stored.
    complianceRollupRecord.DateLastUpdated = DateTime.UtcNow;
    complianceRollupRecord.LastUpdatedById = _requestContext.UserId;
    complianceRollupRecord.Color = updatedComplianceRollup.Color;
    complianceRollupRecord.Value = updatedComplianceRollup.Value;

    var complianceSettingsListQueryable = _dataRepository.Read<atlas.ComplianceSettingsList>(null, cancellationToken);
    // These are the list items currently linked to this rollup; whatever in this set is missing
    // from the incoming list is unlinked below.
    var existingMappings = await complianceSettingsListQueryable.Where(x => x.ComplianceRollupId == updatedComplianceRollup.Id).ToListAsync(cancellationToken);

    var incomingMappings = updatedComplianceRollup.ComplianceSettingsList;

    // Convert existing mappings to a dictionary for faster lookup
    var existingMappingDict = existingMappings.ToDictionary(x => x.Id);

    List<atlas.ComplianceSettingsList> mappingsToUpdate = [];

    // Track existing IDs in a HashSet for faster lookup
    var existingIds = new HashSet<int>(existingMappings.Select(x => x.Id));

    // Process incoming mappings
    foreach (var incomingItem in incomingMappings)
    {
      // Check if the incoming mapping exists in the dictionary
      if (existingMappingDict.TryGetValue(incomingItem.Id, out var existingMapping))
      {
        // If the existing mapping is different, update it

        if (existingMapping.Id != incomingItem.Id)
        {
          existingMapping.DateLastUpdated = DateTime.UtcNow;
          existingMapping.LastUpdatedById = _requestContext.UserId;
          mappingsToUpdate.Add(existingMapping);
        }

        // Remove the processed ID from the HashSet
        existingIds.Remove(existingMapping.Id);
      }
      else
      {
        // If the item is not mapped yet, attach it to this rollup
        var newMapping = await complianceSettingsListQueryable.FirstOrDefaultAsync(x => x.Id == incomingItem.Id, cancellationToken);

        // An incoming Id that matches no list item is ignored. A found item linked elsewhere is
        // taken over by this rollup.
        if (newMapping is not null)
        {
          newMapping.DateLastUpdated = DateTime.UtcNow;
          newMapping.LastUpdatedById = _requestContext.UserId;
          newMapping.ComplianceRollupId = updatedComplianceRollup.Id;
          mappingsToUpdate.Add(newMapping);
        }
      }
    }
    // Process remaining existing mappings (those not found in the incoming list)
    var mappingsToRemove = existingMappings.Where(x => existingIds.Contains(x.Id)).ToList();

    // Ids still left in existingIds were linked but not sent. With existing {1,2} and incoming
    // {2,3}, 2 is matched and removed from the set, 3 is attached above, and only 1 reaches here.
    // Its ComplianceRollupId becomes null, so the item is detached rather than deleted.
    foreach (var mapping in mappingsToRemove)
    {
      mapping.DateLastUpdated = DateTime.UtcNow;
      mapping.LastUpdatedById = _requestContext.UserId;
      mapping.ComplianceRollupId = null;
      await _dataRepository.AddOrUpdate(mapping, cancellationToken);
    }

    // Unlinks are written before new links, and the rollup record last.
    foreach (var mapping in mappingsToUpdate)
    {
      await _dataRepository.AddOrUpdate(mapping, cancellationToken);
    }

    await _dataRepository.AddOrUpdate(complianceRollupRecord, cancellationToken);

    // Rereads through GetComplianceRollup so the result reflects the saved links.
    var updatedComplianceRollupResult = await GetComplianceRollup(complianceRollupRecord.Id, cancellationToken);
    return updatedComplianceRollupResult;
  }

  /// <summary>
  /// Returns true on success. A missing rollup or an unauthorized caller causes an exception rather
  /// than a false result.
  /// </summary>
  public async Task<bool> DeleteComplianceRollup(int complianceRollupId, CancellationToken cancellationToken = default)
  {

    // Loaded without includes because only the creator id is checked before deleting.
    var complianceRollupRecord = await _dataRepository.Read<atlas.ComplianceRollup>(null, cancellationToken)
        .Where(x => x.Id == complianceRollupId)
        .OrderBy(x => x.Id)
        .FirstOrDefaultAsync(cancellationToken: cancellationToken);

    if (complianceRollupRecord is null)
    {
      _logger.LogWarning("ComplianceRollup.Delete: Compliance rollup #{Id} not found", complianceRollupId);
      // A missing rollup is reported as DbUpdateException after a warning is logged.
      throw new DbUpdateException("Record not found in the database");
    }

    // Only the user who created the rollup, or an admin, may delete it.
    if (complianceRollupRecord.CreatedById != _requestContext.UserId && !_requestContext.IsAdmin)
    {
      _logger.LogWarning("ComplianceRollup.Delete: Unauthorized user");
      throw new UnauthorizedAccessException("Unauthorized access attempt");
    }

    await _dataRepository.Delete(complianceRollupRecord, cancellationToken);
    return true;
  }

  /// <summary>
  /// Returns null rather than an empty list when no rollups exist.
  /// </summary>
  public async Task<IList<ComplianceRollupModel>?> GetAllComplianceRollups(CancellationToken cancellationToken = default)
  {
    var complianceRollupSettings = await _dataRepository.Read<atlas.ComplianceRollup>(null, cancellationToken)
      .Include(x => x.ComplianceSettingsList)
      .ThenInclude(x => x.ComplianceSettingsFieldGroups)
      .ThenInclude(x => x.ComplianceSettings)
      .Select(ComplianceRollupModel.ComplianceRollupProjection)
      .ToListAsync(cancellationToken);

    if (complianceRollupSettings.Count == 0)
    {
      return null;
    }

    return complianceRollupSettings;
  }

  /// <summary>
  /// Collects one line per failed check, each ending in a newline. A null, empty or whitespace-only
  /// Color or Value fails its check.
  /// </summary>
  private static string ValidateComplianceRollup(ComplianceRollupBaseModel complianceRollup)
  {
    var errorMessages = new System.Text.StringBuilder();

    if (string.IsNullOrWhiteSpace(complianceRollup.Color?.Trim()))
    {
      errorMessages.Append("Compliance rollup color is required.\n");
    }

    if (string.IsNullOrWhiteSpace(complianceRollup.Value?.Trim()))
    {
      errorMessages.Append("Compliance rollup value is required.\n");
    }

    return errorMessages.ToString();
  }

  /// <summary>
  /// Lists every settings list item whose field group has FormFieldId "status". For an item with
  /// StatusName "Open" whose settings title is "Audit", DisplayStatusName is "Open - Audit".
  /// ColorName is taken from the linked rollup. Returns null when no item matches.
  /// </summary>
  public async Task<IList<ComplianceSettingsListResponseModel>?> GetComplianceSettingsListItemsFlat(CancellationToken cancellationToken = default)
  {
    var complianceRollupSettings = await _dataRepository.Read<atlas.ComplianceSettingsList>(null, cancellationToken)
      .Where(x => x.ComplianceSettingsFieldGroups.FormFieldId == "status")
      .Include(x => x.ComplianceRollup)
      .Select(x => new ComplianceSettingsListResponseModel
      {
        DisplayStatusName = x.StatusName + " - " + x.ComplianceSettingsFieldGroups.ComplianceSettings.Title,
        StatusName = x.StatusName,
        ComplianceSettingId = x.ComplianceSettingsFieldGroups.ComplianceSettingsId,
        Id = x.Id,
        MachineValue = x.MachineValue,
        Order = x.Order,
        ColorName = x.ComplianceRollup.Color
      })
      .ToListAsync(cancellationToken);

    if (complianceRollupSettings.Count == 0)
    {
      return null;
    }

    return complianceRollupSettings;
  }
}
