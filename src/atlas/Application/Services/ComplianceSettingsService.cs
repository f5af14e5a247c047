/*
 * Manages compliance settings, each a tree of one setting, its field groups keyed by form field
 * id, and each group's ordered list items, all stamped with the tenant and user from the request
 * context. Create and update validate the incoming model, build or reconcile that entity tree,
 * persist it through the data repository, write an audit entry through the history service, and
 * then reread the row through GetComplianceSetting so callers get the projected model. Read
 * methods share one query shape (template, groups and lists included, then projected) and return
 * null when nothing matches. Delete methods check creator-or-admin rights before removing rows.
 * Migration moves security plans onto another setting and rewrites control implementation and
 * objective values through per-field mappings and properties resolved by reflection.
 */
using System.ComponentModel.DataAnnotations;
using System.Text;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using AtlasModels = atlas.Models;

namespace Atlas.Application.Services;

/// <summary>
/// Compliance settings service, handles CRUD operations for compliance settings.
/// </summary>
public class ComplianceSettingsService : IComplianceSettingsService
{
    private readonly IAtlasDataRepository _dataRepository;
    private readonly ILogger<ComplianceSettingsService> _logger;
    /// <summary>
    /// Captured once in the constructor; supplies TenantId and UserId for every stamped write and
    /// IsAdmin for the delete permission checks.
    /// </summary>
    private readonly RequestContext _requestContext;
    private readonly IHistoryService _historyService;

    /// <summary>
    /// Throws when the request context has no user name, so no instance can exist that would stamp
    /// rows or run ownership checks without a known user.
    /// </summary>
    public ComplianceSettingsService(IAtlasDataRepository dataRepository, RequestContextAccessor requestContextAccessor,
        ILogger<ComplianceSettingsService> logger, IHistoryService historyService)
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

    /// <summary>
    /// Create a new compliance setting
    /// </summary>
    /// <param name="complianceSettings"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    /// <exception cref="ValidationException"></exception>
    public async Task<ComplianceSettingsModel> CreateComplianceSetting(ComplianceSettingsCreateModel complianceSettings, CancellationToken cancellationToken = default)
    {
        // The validator returns an empty string for a valid model; any other text holds every
        // problem found, one per line, and is thrown as a single ValidationException.
        ArgumentNullException.ThrowIfNull(complianceSettings);
        var errorString = ValidateComplianceSettingCreate(complianceSettings);
        if (errorString != string.Empty)
        {
            throw new ValidationException(errorString);
        }
        
        // New settings, groups and items are always created with IsPublic set to true and with
        // creator and last updater both set to the current user.
        var newComplianceSettings = new AtlasModels.ComplianceSettings
        {
            TenantsId = _requestContext.TenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            Title = complianceSettings.Title,
            HasParts = complianceSettings.HasParts,
            WayfinderTemplateId = complianceSettings.WayfinderTemplateId,
            ProfileIds = complianceSettings.ProfileIds,
            IsPublic = true
        };
        
        // Capacity is preset to the incoming group count; the groups are added in the same order
        // as in the request.
        newComplianceSettings.ComplianceSettingsFieldGroups = new List<AtlasModels.ComplianceSettingsFieldGroups>(complianceSettings.ComplianceSettingsFieldGroups.Count);
        foreach (var complianceSettingsFieldGroup in complianceSettings.ComplianceSettingsFieldGroups)
        {
            var fieldGroup = new AtlasModels.ComplianceSettingsFieldGroups
            {
                FormFieldId = complianceSettingsFieldGroup.FormFieldId,
                TenantsId = _requestContext.TenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = _requestContext.UserId,
                LastUpdatedById = _requestContext.UserId,
                IsPublic = true
            };
            
            fieldGroup.ComplianceSettingsLists = new List<AtlasModels.ComplianceSettingsList>();
            foreach (var complianceSettingsList in complianceSettingsFieldGroup.ComplianceSettingsList)
            { 
                // Every item created here is marked IsEditable, which DeleteComplianceSettingsList
                // checks before it allows an item to be removed.
                var list = new AtlasModels.ComplianceSettingsList
                {
                    StatusName = complianceSettingsList.StatusName,
                    MachineValue = complianceSettingsList.MachineValue,
                    Order = complianceSettingsList.Order,
                    IsDefault = complianceSettingsList.IsDefault,
                    TenantsId = _requestContext.TenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = _requestContext.UserId,
                    LastUpdatedById = _requestContext.UserId,
                    IsPublic = true,
                    IsEditable = true
                };
                fieldGroup.ComplianceSettingsLists.Add(list);
            }
            
            newComplianceSettings.ComplianceSettingsFieldGroups.Add(fieldGroup);
        }

        // The save must come before the audit log and the reread, because the Id passed to
        // GetComplianceSetting below is read from this saved entity.
        await _dataRepository.AddOrUpdate(newComplianceSettings, cancellationToken);
        await _historyService.CreateAuditLog(newComplianceSettings, IHistoryService.HistoryEventType.Create, cancellationToken);

        return await GetComplianceSetting(newComplianceSettings.Id, cancellationToken);
    }

    /// <summary>
    /// Get a compliance setting by id
    /// </summary>
    /// <param name="id"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<ComplianceSettingsModel> GetComplianceSetting(int id, CancellationToken cancellationToken = default)
    {
        // The pattern match returns the first projected row with this id, or null when none
        // exists, so callers must handle null.
        return await _dataRepository.Read<AtlasModels.ComplianceSettings>(null, cancellationToken)
            .Include(x => x.WayfinderTemplate)
            .Include(x => x.ComplianceSettingsFieldGroups)
            .ThenInclude(x => x.ComplianceSettingsLists)
            .Where(x => x.Id == id)
            .Select(ComplianceSettingsModel.ComplianceSettingsProjection)
            .FirstOrDefaultAsync(cancellationToken) is { } complianceSettings ? complianceSettings : null;
    }

    /// <summary>
    /// Get all compliance settings
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<IList<ComplianceSettingsModel>>
        GetComplianceSettings(CancellationToken cancellationToken = default)
    {
        var complianceSettings = await _dataRepository.Read<AtlasModels.ComplianceSettings>(null, cancellationToken)
            .Include(x => x.WayfinderTemplate)
            .Include(x => x.ComplianceSettingsFieldGroups)
            .ThenInclude(x => x.ComplianceSettingsLists)
            .Select(ComplianceSettingsModel.ComplianceSettingsProjection)
            .ToListAsync(cancellationToken);

        // An empty result becomes null rather than an empty list, so callers must check for null
        // before iterating.
        return complianceSettings.Count == 0 ? null : complianceSettings.ToList();
    }

    /// <summary>
    /// Get compliance setting (list) by security plan id and field id
    /// </summary>
    /// <param name="securityPlanId"></param>
    /// <param name="fieldId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<IList<ComplianceSettingsListModel>> GetComplianceSettingListBySecurityPlan(int securityPlanId, string fieldId, CancellationToken cancellationToken = default)
    {
        // Returns null both when the plan does not exist and when it has no compliance setting
        // assigned.
        var securityPlan = await _dataRepository.Read<AtlasModels.security_plans>(null, cancellationToken)
            .Where(x => x.Id == securityPlanId)
            .FirstOrDefaultAsync(cancellationToken);
        if (securityPlan?.ComplianceSettingsId == null)
        {
            return null;
        }

        // Goes through GetComplianceSetting so the items come back as projected models; a setting
        // id that no longer resolves gives null, which the null-conditional below absorbs.
        var complianceSetting = await GetComplianceSetting((int)securityPlan.ComplianceSettingsId!, cancellationToken);
        // Field ids are compared by exact string equality; for example "Status" does not match a
        // group stored as "status".
        var field = complianceSetting?.ComplianceSettingsFieldGroups
            .FirstOrDefault(x => x.FormFieldId == fieldId);
        if (field == null)
        {
            return null;
        }

        return field.ComplianceSettingsLists.ToList();
    }
    
    /// <summary>
    /// Get the compliance setting of a security plan
    /// </summary>
    /// <param name="parentId"></param>
    /// <returns></returns>
    public async Task<AtlasModels.ComplianceSettings> GetSecurityPlansComplianceSettingAsync(int parentId)
    {
        // Unlike the projected reads, this returns the tracked entity with groups and lists loaded
        // (but not the template), and it throws instead of returning null.
        var securityPlan = await _dataRepository.Read<AtlasModels.security_plans>()
            .Where(x => x.Id == parentId)
            .FirstOrDefaultAsync();
        if (securityPlan == null)
        {
            throw new ArgumentException($"No security plan found with ID {parentId}");
        }

        // When the plan has no setting assigned, ComplianceSettingsId is null and this filter
        // matches no row, so that case ends in the second exception below.
        var complianceSetting = await _dataRepository.Read<AtlasModels.ComplianceSettings>()
            .Where(x => x.Id == securityPlan.ComplianceSettingsId)
            .Include(x => x.ComplianceSettingsFieldGroups)
            .ThenInclude(x => x.ComplianceSettingsLists)
            .FirstOrDefaultAsync();
        if (complianceSetting == null)
        {
            throw new ArgumentException($"No compliance settings found for security plan {parentId}");
        }

        return complianceSetting;
    }

    /// <summary>
    /// Get default compliance setting item values for control implementation
    /// </summary>
    /// <param name="complianceSettings"></param>
    /// <returns></returns>
    public (string, string) GetDefaultComplianceSettingListItemValues(AtlasModels.ComplianceSettings complianceSettings)
    {
        // Takes the first IsDefault item of the "status" group and of the "responsibility" group;
        // a missing group or a missing default falls back to "Not Started" for status and to an
        // empty value for responsibility. Example: a status group whose default item is "Open" and
        // no responsibility group yields ("Open", empty).
        var statusDefault = complianceSettings.ComplianceSettingsFieldGroups
            .FirstOrDefault(x => x.FormFieldId == "status")?.ComplianceSettingsLists
            .FirstOrDefault(x => x.IsDefault)?.StatusName ?? "Not Started";
        var responsibilityDefault = complianceSettings.ComplianceSettingsFieldGroups
            .FirstOrDefault(x => x.FormFieldId == "responsibility")?.ComplianceSettingsLists
            .FirstOrDefault(x => x.IsDefault)?.StatusName ?? "";

        return (statusDefault, responsibilityDefault);
    }
    
    /// <summary>
    /// Get the list items of the default compliance setting by field id
    /// </summary>
    /// <param name="fieldId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<IList<ComplianceSettingsListModel>> GetDefaultSettingListByFieldId(string fieldId, CancellationToken cancellationToken = default)
    {
        // Finds the default setting by its fixed title, then reloads it by id so the lookup by
        // field id runs on the same projection the other reads use.
        var setting = await GetDefaultSetting(cancellationToken);
        if (setting == null)
        {
            return null;
        }

        var complianceSetting = await GetComplianceSetting(setting.Id, cancellationToken);
        var field = complianceSetting.ComplianceSettingsFieldGroups
            .FirstOrDefault(x => x.FormFieldId == fieldId);
        if (field == null)
        {
            return null;
        }

        return field.ComplianceSettingsLists.ToList();
    }

    /// <summary>
    /// Update a compliance setting
    /// </summary>
    /// <param name="updatedComplianceSetting"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<ComplianceSettingsModel> UpdateComplianceSetting(ComplianceSettingsUpdateModel updatedComplianceSetting, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(updatedComplianceSetting);
        // Loads the full tree so that groups and items can be matched, changed and removed in
        // memory before anything is saved.
        var existingComplianceSettings = await _dataRepository.Read<AtlasModels.ComplianceSettings>()
            .Include(x => x.ComplianceSettingsFieldGroups)
            .ThenInclude(x => x.ComplianceSettingsLists)
            .Where(x => x.Id == updatedComplianceSetting.Id)
            .FirstOrDefaultAsync(cancellationToken: cancellationToken);
        
        // A missing id ends with a ValidationException, not the DbUpdateException that
        // DeleteComplianceSetting throws, so callers handle the two cases differently.
        if (existingComplianceSettings == null)
        {
            _logger.LogWarning("ComplianceSettingsService.UpdateComplianceSetting: Compliance Setting #{ID} not found", updatedComplianceSetting.Id);
            throw new ValidationException($"Compliance setting #{updatedComplianceSetting.Id} not found");
        }
        
        // Runs after the existence check, so an unknown id is reported before any problem in the
        // model itself.
        var errorString = ValidateComplianceSettingUpdate(updatedComplianceSetting);
        if (!string.IsNullOrEmpty(errorString))
        {
            throw new ValidationException(errorString);
        }
        
        try
        {
            existingComplianceSettings.DateLastUpdated = DateTime.UtcNow;
            existingComplianceSettings.LastUpdatedById = _requestContext.UserId;
            existingComplianceSettings.Title = updatedComplianceSetting.Title;
            existingComplianceSettings.HasParts = updatedComplianceSetting.HasParts;
            existingComplianceSettings.WayfinderTemplateId = updatedComplianceSetting.WayfinderTemplateId;
            existingComplianceSettings.ProfileIds = updatedComplianceSetting.ProfileIds;

            /*
             * Update the ComplianceSetting Field Groups
             */
            foreach (var fieldGroupUpdate in updatedComplianceSetting.ComplianceSettingsFieldGroups)
            {
                // A group matches on Id or on FormFieldId. A request group with an unknown Id but
                // an existing form field id therefore updates the stored group instead of adding a
                // second group for that field.
                var complianceSettingsFieldGroup = existingComplianceSettings.ComplianceSettingsFieldGroups.FirstOrDefault(fg => fg.Id == fieldGroupUpdate.Id || fg.FormFieldId == fieldGroupUpdate.FormFieldId);

                /*
                 * Add the field group if it doesn't exist
                 */
                if (complianceSettingsFieldGroup == null)
                {
                    // The new group keeps the Id sent by the client and is linked to the setting
                    // explicitly, so its items below can take the group's Id.
                    complianceSettingsFieldGroup = new AtlasModels.ComplianceSettingsFieldGroups()
                    {
                        Id = fieldGroupUpdate.Id,
                        ComplianceSettingsId = existingComplianceSettings.Id,
                        FormFieldId = fieldGroupUpdate.FormFieldId,
                        
                        TenantsId = _requestContext.TenantId,
                        DateLastUpdated = DateTime.UtcNow,
                        LastUpdatedById = _requestContext.UserId,
                        ComplianceSettingsLists = new List<AtlasModels.ComplianceSettingsList>(),
                        DateCreated = DateTime.UtcNow,
                        CreatedById = _requestContext.UserId
                    };
                    
                    existingComplianceSettings.ComplianceSettingsFieldGroups.Add(complianceSettingsFieldGroup);
                }
                else
                {
                    // When the match was made by Id, this renames the stored group to the incoming
                    // form field id.
                    complianceSettingsFieldGroup.FormFieldId = fieldGroupUpdate.FormFieldId;
                    complianceSettingsFieldGroup.DateLastUpdated = DateTime.UtcNow;
                    complianceSettingsFieldGroup.LastUpdatedById = _requestContext.UserId;
                }
                
                /*
                 * Update the ComplianceSettingList
                 */
                var existingLists = complianceSettingsFieldGroup.ComplianceSettingsLists.ToDictionary(li => li.Id);
                
                /*
                 * Existing default items are left unchanged
                 */
                foreach (var updatedItem in fieldGroupUpdate.ComplianceSettingsList)
                {
                    // New item being added
                    if (!existingLists.TryGetValue(updatedItem.Id, out var complianceSettingsList))
                    {
                        // Items whose Id is not among the group's stored items are added with the
                        // incoming Id and flags, including IsDefault.
                        var newComplianceSettingsList = new AtlasModels.ComplianceSettingsList
                        {
                            Id = updatedItem.Id,
                            ComplianceSettingsFieldGroupsId = complianceSettingsFieldGroup.Id,
                            StatusName = updatedItem.StatusName,
                            MachineValue = updatedItem.MachineValue,
                            Order = updatedItem.Order,
                            IsDefault = updatedItem.IsDefault,
                            TenantsId = _requestContext.TenantId,
                            DateLastUpdated = DateTime.UtcNow,
                            LastUpdatedById = _requestContext.UserId,
                            DateCreated = DateTime.UtcNow,
                            CreatedById = _requestContext.UserId
                        };
                        
                        complianceSettingsFieldGroup.ComplianceSettingsLists.Add(newComplianceSettingsList);
                    }
                    // Update of an existing item that is not the default
                    else if (!complianceSettingsList.IsDefault)
                    {
                        // Stored items flagged IsDefault are skipped, so their name, machine value
                        // and order stay as stored. IsDefault itself is never changed on a stored
                        // item.
                        complianceSettingsList.StatusName = updatedItem.StatusName;
                        complianceSettingsList.MachineValue = updatedItem.MachineValue;
                        complianceSettingsList.Order = updatedItem.Order;
                        complianceSettingsList.DateLastUpdated = DateTime.UtcNow;
                        complianceSettingsList.LastUpdatedById = _requestContext.UserId;
                    }
                }
                
                // Any stored item whose Id is absent from the request is removed, default items
                // included. Example: stored ids {1,2,3} and incoming {2,3,4} adds 4, updates 2 and
                // 3 unless they are defaults, and removes 1.
                var updatedListItemIds = fieldGroupUpdate.ComplianceSettingsList.Select(li => li.Id)
                    .ToHashSet();
                complianceSettingsFieldGroup.ComplianceSettingsLists.RemoveAll(existingListItem => !updatedListItemIds.Contains(existingListItem.Id));
            }
            
            /*
             * Delete the ComplianceSettingList field group if it not in the updated ComplianceSettingList
             */
            var updatedFieldGroupIds = updatedComplianceSetting.ComplianceSettingsFieldGroups.Select(fg => fg.Id)
                .ToHashSet();
            var updatedFieldGroupFormFieldIds = updatedComplianceSetting.ComplianceSettingsFieldGroups.Select(fg => fg.FormFieldId)
                .ToHashSet();
            // A stored group survives if either its Id or its FormFieldId appears in the request,
            // following the same either-key rule used for matching above.
            existingComplianceSettings.ComplianceSettingsFieldGroups.RemoveAll(existingFieldGroup =>
                !updatedFieldGroupIds.Contains(existingFieldGroup.Id) &&
                !updatedFieldGroupFormFieldIds.Contains(existingFieldGroup.FormFieldId));
            
            // Attaching and marking the root as Modified makes the setting row itself be written
            // as an update even though only its properties changed.
            _dataRepository.GetDbContext().ComplianceSettings.Attach(existingComplianceSettings);
            _dataRepository.GetDbContext().Entry(existingComplianceSettings).State = EntityState.Modified;
            
            // Flattened after reconciliation so the third save covers the items of every surviving
            // group, both new and changed.
            var existingComplianceSettingList = existingComplianceSettings.ComplianceSettingsFieldGroups
                .SelectMany(fg => fg.ComplianceSettingsLists).ToList();
            
            try
            {
                // Saved parent first, then groups, then items, so each child is written after the
                // row its foreign key points to.
                await _dataRepository.AddOrUpdate(existingComplianceSettings, cancellationToken);
                await _dataRepository.AddOrUpdate<AtlasModels.ComplianceSettingsFieldGroups>(existingComplianceSettings.ComplianceSettingsFieldGroups, cancellationToken);
                await _dataRepository.AddOrUpdate<AtlasModels.ComplianceSettingsList>(existingComplianceSettingList, cancellationToken);
            }
            catch (Exception ex)
            {
                // Logs and rethrows; the outer handler then logs the same exception again and
                // rethrows it to the caller.
                _logger.LogError(ex, "Failed to update compliance setting");
                throw;
            }
            
            // The audit entry is written only after all three saves succeed; the result is reread
            // so it reflects the stored state.
            await _historyService.CreateAuditLog(existingComplianceSettings, IHistoryService.HistoryEventType.Update, cancellationToken);

            return await GetComplianceSetting(existingComplianceSettings.Id, cancellationToken);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to update compliance setting");
            throw;
        }
    }

    /// <summary>
    /// Delete a compliance setting by id
    /// </summary>
    /// <param name="complianceSettingsId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<bool> DeleteComplianceSetting(int complianceSettingsId, CancellationToken cancellationToken = default)
    {
        // Loads the tree with groups and lists so that the delete below acts on the whole setting.
        var complianceSettings = await _dataRepository.Read<AtlasModels.ComplianceSettings>(null, cancellationToken)
            .Include(x => x.ComplianceSettingsFieldGroups)
            .ThenInclude(x => x.ComplianceSettingsLists)
            .Where(x => x.Id == complianceSettingsId)
            .FirstOrDefaultAsync(cancellationToken);
        
        if (complianceSettings == null)
        {
            _logger.LogWarning("ComplianceSettingsService.Delete: Compliance Settings #{Id} not found", complianceSettingsId);
            // A missing id throws DbUpdateException, while a missing list item in
            // DeleteComplianceSettingsList only returns false.
            throw new DbUpdateException("Record not found in the database");
        }

        // Only the creator or an admin may delete; anyone else gets false and nothing is changed.
        if (complianceSettings.CreatedById != _requestContext.UserId && !_requestContext.IsAdmin)
        {
            return false;
        }
        
        // Update the security plan to not reference the deleted compliance setting
        var securityPlans = await _dataRepository.ReadAllRecordsForUpdate<AtlasModels.security_plans>(x =>
            x.ComplianceSettingsId == complianceSettingsId, cancellationToken);
        // Clears the reference on every plan that points at this setting before the delete, so no
        // plan is left pointing at a removed row.
        if (securityPlans != null)
        {
            foreach (var securityPlan in securityPlans)
            {
                securityPlan.ComplianceSettingsId = null;
            }

            await _dataRepository.AddOrUpdate<AtlasModels.security_plans>(securityPlans, cancellationToken);
        }

        // The delete runs before the audit entry, which records only the id because the entity is
        // gone.
        await _dataRepository.Delete(complianceSettings, cancellationToken);
        await _historyService.CreateAuditDeleteLog<AtlasModels.ComplianceSettings>(complianceSettingsId, cancellationToken);
        
        return true;
    }

    /// <summary>
    /// Delete a compliance setting list by id
    /// </summary>
    /// <param name="complianceSettingsListId"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<bool> DeleteComplianceSettingsList(int complianceSettingsListId, CancellationToken cancellationToken = default)
    {
        // Despite the variable name, this loads a single list item, together with its group and
        // that group's setting.
        var complianceSettings = await _dataRepository.Read<AtlasModels.ComplianceSettingsList>(null, cancellationToken)
            .Where(x => x.Id == complianceSettingsListId)
            .Include(x => x.ComplianceSettingsFieldGroups)
            .ThenInclude(x => x.ComplianceSettings)
            .FirstOrDefaultAsync(cancellationToken);
        if (complianceSettings == null)
        {
            _logger.LogWarning("ComplianceSettingsService.DeleteComplianceSettingsList: Compliance Settings List #{Id} not found", complianceSettingsListId);
            return false;
        }
        
        // Items created through CreateComplianceSetting are marked editable; any item flagged as
        // not editable is refused here with a warning and false.
        if (!complianceSettings.IsEditable)
        {
            _logger.LogWarning("ComplianceSettingsService.DeleteComplianceSettingsList: Compliance Settings List #{Id} cannot be deleted", complianceSettingsListId);
            return false;
        }
        
        // Same rule as the setting delete: only the item's creator or an admin may remove it, and
        // everyone else gets false.
        if (complianceSettings.CreatedById != _requestContext.UserId && !_requestContext.IsAdmin)
        {
            return false;
        }
        
        // The group id is kept before the delete so the remaining sibling items can be reloaded
        // afterwards.
        var complianceSettingsFieldGroupId = complianceSettings.ComplianceSettingsFieldGroupsId;
        
        await _dataRepository.Delete(complianceSettings, cancellationToken);
        
        // Update the Order of the remaining items
        var complianceSettingsList = await _dataRepository.Read<AtlasModels.ComplianceSettingsList>(null, cancellationToken)
            .Where(x => x.ComplianceSettingsFieldGroupsId == complianceSettingsFieldGroupId)
            .OrderBy(x => x.Order)
            .ToListAsync(cancellationToken);
        // Renumbers the remaining items from 1 upward in their stored order, closing the gap left
        // by the deletion. Example: orders 1, 2, 4 become 1, 2, 3.
        for (var i = 0; i < complianceSettingsList.Count; i++)
        {
            complianceSettingsList[i].Order = i + 1;
        }
        
        // Saves the renumbered siblings and only then writes the audit entry for the deleted item.
        await _dataRepository.AddOrUpdate<AtlasModels.ComplianceSettingsList>(complianceSettingsList, cancellationToken);
        
        await _historyService.CreateAuditDeleteLog<AtlasModels.ComplianceSettingsList>(complianceSettingsListId, cancellationToken);
        
        return true;
    }

    /// <summary>
    /// Get the default compliance setting
    /// </summary>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<ComplianceSettingsModel> GetDefaultSetting(CancellationToken cancellationToken = default)
    {
        // The default setting is the one whose title equals a fixed literal. If several rows share
        // that title, the first returned wins because no ordering is given; null when none exists.
        return await _dataRepository.Read<AtlasModels.ComplianceSettings>(null, cancellationToken)
            .Include(x => x.WayfinderTemplate)
            .Include(x => x.ComplianceSettingsFieldGroups)
            .ThenInclude(x => x.ComplianceSettingsLists)
            .Where(x => x.Title == "RenlaRen Default Setting")
            .Select(ComplianceSettingsModel.ComplianceSettingsProjection)
            .AsQueryable()
            .FirstOrDefaultAsync(cancellationToken) is { } complianceSettings ? complianceSettings : null;
    }

    /// <summary>
    /// Migrate compliance settings
    /// </summary>
    /// <param name="securityPlanIds"></param>
    /// <param name="newComplianceSettingId"></param>
    /// <param name="complianceSettingMigrationMappings"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    /// <exception cref="ValidationException"></exception>
    public async Task<bool> MigrateComplianceSetting(List<int> securityPlanIds, int newComplianceSettingId, List<ComplianceSettingMigrationMapping> complianceSettingMigrationMappings, CancellationToken cancellationToken = default)
    {
        // Validation runs in full before anything is written: mappings present, plans found,
        // target setting found, every mapping field and ToValue valid in the target, and every
        // FromValue present in each plan's current setting.
        if (complianceSettingMigrationMappings.Count == 0)
        {
            _logger.LogError("ComplianceSettingsService.MigrateComplianceSetting: No mappings present.");
            throw new ValidationException("No migration mappings present.");
        }

        // Throws only when none of the requested plans exist; unknown ids mixed with known ones
        // are ignored.
        var securityPlans = await _dataRepository.ReadAllRecordsForUpdate<AtlasModels.security_plans>(x => securityPlanIds.Contains(x.Id), cancellationToken);
        if (securityPlans.Count == 0)
        {
            _logger.LogError("ComplianceSettingsService.MigrateComplianceSetting: Security plans #{Id} does not exist", string.Join(",", securityPlanIds));
            throw new ValidationException("Security Plan not found");
        }

        var setting = await GetComplianceSetting(newComplianceSettingId, cancellationToken);
        if (setting == null)
        {
            _logger.LogError("ComplianceSettingsService.MigrateComplianceSetting: Compliance Setting #{Id} does not exist", newComplianceSettingId);
            throw new ValidationException("Compliance setting does not exist.");
        }

        foreach (var complianceSettingMigrationMapping in complianceSettingMigrationMappings)
        {
            // Each mapping must name a field group that exists in the target setting, and each of
            // its ToValue entries must equal a StatusName in that group.
            var fieldGroup = setting.ComplianceSettingsFieldGroups.FirstOrDefault(x =>
                x.FormFieldId == complianceSettingMigrationMapping.FormFieldId);
            if (fieldGroup == null)
            {
                throw new ValidationException($"Invalid mapping form field id value: {complianceSettingMigrationMapping.FormFieldId}");
            }
            
            foreach (var complianceSettingMapping in complianceSettingMigrationMapping.Mappings)
            {
                var list = fieldGroup.ComplianceSettingsLists.Exists(x =>
                    x.StatusName == complianceSettingMapping.ToValue);
                if (!list)
                {
                    throw new ValidationException($"Invalid mapping list value: {complianceSettingMapping.ToValue}");
                }
            }
        }

        // Plans with no setting assigned are skipped here, so their FromValue entries are never
        // checked.
        foreach (var securityPlan in securityPlans.Where(x => x.ComplianceSettingsId != null))
        {
            // Loads the plan's current setting, the one being migrated away from, whatever the
            // variable name suggests.
            var newComplianceSetting = await GetComplianceSetting((int)securityPlan.ComplianceSettingsId!, cancellationToken);
            foreach (var complianceSettingMigrationMapping in complianceSettingMigrationMappings)
            {
                foreach (var mapping in complianceSettingMigrationMapping.Mappings)
                {
                    // A FromValue only has to appear in some group of the current setting; it is
                    // not checked against the group whose form field matches the mapping.
                    var item = newComplianceSetting.ComplianceSettingsFieldGroups.Exists(x =>
                        x.ComplianceSettingsLists.Exists(y => y.StatusName == mapping.FromValue));
                    if (!item)
                    {
                        throw new ValidationException($"Invalid mapping list value: {mapping.FromValue}");
                    }
                }
            }
        }

        foreach (var securityPlan in securityPlans)
        {
            // Loads the control implementations that belong to this plan, together with their
            // objectives, so their values can be rewritten.
            var controlImplementationQuery = await _dataRepository.Read<AtlasModels.controlImplementation>(null, cancellationToken)
                    .Where(x => x.ParentId == securityPlan.Id && x.ParentModule == "securityplans").Include(x => x.Objectives)
                    .ToListAsync(cancellationToken);
            foreach (var controlImplementation in controlImplementationQuery)
            {
                // Iterates the target setting's groups, so only fields defined there are rewritten
                // and current values outside them are left as they are.
                foreach (var complianceSettingsFieldGroup in setting.ComplianceSettingsFieldGroups)
                {
                    // Without objectives, the control's own property is rewritten directly. The
                    // property name is the form field id with its first character uppercased, for
                    // example "status" to "Status"; if no such property exists, the field is
                    // skipped.
                    if (controlImplementation.Objectives.Count == 0)
                    {
                        var implementationProperty = controlImplementation.GetType().GetProperty(complianceSettingsFieldGroup.FormFieldId[0].ToString().ToUpper() + complianceSettingsFieldGroup.FormFieldId.Substring(1));
                        if (implementationProperty == null)
                        {
                            continue;
                        }
                        
                        // The new value is the mapped ToValue for the current value's string, or
                        // else the name of the target group's default item. Example: current
                        // "Planned" with a mapping Planned to "Active" gives "Active"; an unmapped
                        // value becomes the default item.
                        var value = complianceSettingMigrationMappings.FirstOrDefault(x =>
                                x.FormFieldId == complianceSettingsFieldGroup.FormFieldId)?.Mappings
                            .FirstOrDefault(x => x.FromValue == implementationProperty.GetValue(controlImplementation)?.ToString())?.ToValue
                            ?? complianceSettingsFieldGroup.ComplianceSettingsLists.FirstOrDefault(x => x.IsDefault)?.StatusName;
                        implementationProperty.SetValue(controlImplementation, value);
                        continue;
                    }

                    // With objectives, each objective is rewritten the same way, and the control's
                    // property is then built from the distinct values its objectives hold.
                    var valueList = new List<string>();
                    foreach (var objective in controlImplementation.Objectives)
                    {
                        var objectiveProperty = objective.GetType()
                            .GetProperty(complianceSettingsFieldGroup.FormFieldId[0].ToString().ToUpper() + complianceSettingsFieldGroup.FormFieldId.Substring(1));
                        if (objectiveProperty == null)
                        {
                            continue;
                        }

                        var value = complianceSettingMigrationMappings.FirstOrDefault(x =>
                                x.FormFieldId == complianceSettingsFieldGroup.FormFieldId)?.Mappings
                            .FirstOrDefault(x => x.FromValue == objectiveProperty.GetValue(objective)?.ToString())?.ToValue
                            ?? complianceSettingsFieldGroup.ComplianceSettingsLists.FirstOrDefault(x => x.IsDefault)?.StatusName;
                        objectiveProperty.SetValue(objective, value);
                        
                        // Reads the value back after the write, so the collected list holds the
                        // migrated values; nulls and repeats are dropped and first-seen order is
                        // kept.
                        var status = objective.GetType()
                            .GetProperty(complianceSettingsFieldGroup.FormFieldId[0].ToString().ToUpper() + complianceSettingsFieldGroup.FormFieldId.Substring(1))?.GetValue(objective)?.ToString();
                        if (status == null || valueList.Contains(status))
                        {
                            continue;
                        }
                        
                        valueList.Add(status);
                    }

                    // When no objective yielded a value, the control implementation's own property
                    // is left unchanged.
                    if (valueList.Count <= 0)
                    {
                        continue;
                    }
                    
                    var controlImplementationProperty = controlImplementation.GetType()
                        .GetProperty(complianceSettingsFieldGroup.FormFieldId[0].ToString().ToUpper() + complianceSettingsFieldGroup.FormFieldId.Substring(1));
                    if (controlImplementationProperty == null)
                    {
                        continue;
                    }
                    // The control's value becomes the distinct objective values joined by commas.
                    // Example: objectives with "A", "A" and "B" give "A,B".
                    controlImplementationProperty.SetValue(controlImplementation, string.Join(",", valueList));
                }
            }
            // Each plan's control implementations are saved before the plan is repointed. Plans
            // are committed one by one, so a failure partway leaves the earlier plans already
            // migrated.
            await _dataRepository.AddOrUpdate<AtlasModels.controlImplementation>(controlImplementationQuery, cancellationToken);

            // The plan is switched to the target setting only after its control data has been
            // rewritten, and each plan gets its own audit entry.
            securityPlan.ComplianceSettingsId = newComplianceSettingId;
            await _dataRepository.AddOrUpdate(securityPlan, cancellationToken);
            await _historyService.CreateAuditLog(securityPlan, IHistoryService.HistoryEventType.Update, cancellationToken);
        }
        
        return true;
    }

    /// <summary>
    /// Validate the create compliance setting model
    /// </summary>
    /// <param name="complianceSetting"></param>
    /// <returns></returns>
    private static string ValidateComplianceSettingCreate(ComplianceSettingsCreateModel complianceSetting)
    {
        // Collects every problem into one newline-separated string instead of stopping at the
        // first; an empty result means the model passed.
        var errorString = new StringBuilder();
        if (string.IsNullOrWhiteSpace(complianceSetting.Title.Trim()))
        {
            errorString.Append("Compliance setting title is required.\n");
        }

        // Returns early when there are no groups, since the per-group checks below would have
        // nothing to examine.
        if (complianceSetting.ComplianceSettingsFieldGroups.Count == 0)
        {
            errorString.Append("Compliance setting field groups are required.\n");
            return errorString.ToString();
        }

        foreach (var complianceSettingField in complianceSetting.ComplianceSettingsFieldGroups)
        {
            // An empty list reports "required" and skips the default check through the else-if.
            // The inherited-default check still runs and fails too, so an empty group yields two
            // messages.
            if (complianceSettingField.ComplianceSettingsList.Count == 0)
            {
                errorString.Append(
                    $"Compliance setting list for field group: {complianceSettingField.FormFieldId} are required.\n");
            }
            // Check that there is exactly one default item among the complianceSettingsList
            else if (complianceSettingField.ComplianceSettingsList.Count(x => x.IsDefault) != 1)
            {
                errorString.Append(
                    $"Compliance setting list for field group: {complianceSettingField.FormFieldId} does not have a default item set.\n");
            }

            // Check that there is exactly one default inherited item among the complianceSettingsList
            if (complianceSettingField.ComplianceSettingsList.Count(x => x.IsInheritedDefault) != 1)
            {
                errorString.Append(
                    $"Compliance setting list for field group: {complianceSettingField.FormFieldId} does not have a default inherited item set.\n");
            }

            if (complianceSettingField.ComplianceSettingsList.Count(x => x.ScannerIntegrationPassValue) > 1)
            {
                errorString.Append(
                    $"Compliance setting list for field group: {complianceSettingField.FormFieldId} cannot have more than one scanner integration passing value.\n");
            }

            if (complianceSettingField.ComplianceSettingsList.Count(x => x.ScannerIntegrationFailValue) > 1)
            {
                errorString.Append(
                    $"Compliance setting list for field group: {complianceSettingField.FormFieldId} cannot have more than one scanner integration fail value.\n");
            }
        }

        return errorString.ToString();
    }
    
    /// <summary>
    /// Validate the update compliance setting model
    /// </summary>
    /// <param name="complianceSetting"></param>
    /// <returns></returns>
    private static string ValidateComplianceSettingUpdate(ComplianceSettingsUpdateModel complianceSetting)
    {
        // Applies the same rules as the create validator to the update model;
        // UpdateComplianceSetting treats any non-empty result as a failure.
        var errorString = new StringBuilder();
        if (string.IsNullOrWhiteSpace(complianceSetting.Title.Trim()))
        {
            errorString.Append("Compliance setting title is required.\n");
        }

        if (complianceSetting.ComplianceSettingsFieldGroups.Count == 0)
        {
            errorString.Append("Compliance setting field groups are required.\n");
            return errorString.ToString();
        }

        foreach (var complianceSettingField in complianceSetting.ComplianceSettingsFieldGroups)
        {
            if (complianceSettingField.ComplianceSettingsList.Count == 0)
            {
                errorString.Append(
                    $"Compliance setting list for field group: {complianceSettingField.FormFieldId} are required.\n");
            }
            // Check that there is exactly one default item among the complianceSettingsList
            else if (complianceSettingField.ComplianceSettingsList.Count(x => x.IsDefault) != 1)
            {
                errorString.Append(
                    $"Compliance setting list for field group: {complianceSettingField.FormFieldId} does not have a default item set.\n");
            }

            // Check that there is exactly one default inherited item among the complianceSettingsList
            if (complianceSettingField.ComplianceSettingsList.Count(x => x.IsInheritedDefault) != 1)
            {
                errorString.Append(
                    $"Compliance setting list for field group: {complianceSettingField.FormFieldId} does not have a default inherited item set.\n");
            }

            // At most one item per group may carry each scanner integration flag; having none is
            // allowed.
            if (complianceSettingField.ComplianceSettingsList.Count(x => x.ScannerIntegrationPassValue) > 1)
            {
                errorString.Append(
                    $"Compliance setting list for field group: {complianceSettingField.FormFieldId} cannot have more than one scanner integration passing value.\n");
            }

            if (complianceSettingField.ComplianceSettingsList.Count(x => x.ScannerIntegrationFailValue) > 1)
            {
                errorString.Append(
                    $"Compliance setting list for field group: {complianceSettingField.FormFieldId} cannot have more than one scanner integration fail value.\n");
            }
        }

        // The result is empty only when every group passed all checks.
        return errorString.ToString();
    }
}
