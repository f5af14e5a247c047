using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace Atlas.Application.Services;

/// <summary>
///     Module service to handle modules
/// </summary>
public class ModuleService : IModuleService
{
    private readonly IAtlasDataRepository _dataRepository;
    private readonly RequestContext _requestContext;
    private readonly ILogger<ModuleService> _logger;

    /// <summary>
    /// Create the module service
    /// </summary>
    /// <param name="dataRepository"></param>
    /// <param name="requestContextAccessor"></param>
    /// <param name="logger"></param>
    /// <exception cref="ArgumentException"></exception>
    public ModuleService(
        IAtlasDataRepository dataRepository,
        RequestContextAccessor requestContextAccessor,
        ILogger<ModuleService> logger)
    {
        // Fails at construction, so every operation here has a user name for its audit fields.
        if (string.IsNullOrEmpty(requestContextAccessor.RequestContext!.UserName))
        {
            throw new ArgumentException("UserName in the request context cannot be null or empty", nameof(requestContextAccessor));
        }

        _dataRepository = dataRepository;
        _requestContext = requestContextAccessor.RequestContext!;
        _logger = logger;
    }

    /// <summary>
    /// Update a module
    /// </summary>
    /// <param name="module"></param>
    /// <returns></returns>
    public async Task<Module> Update(ModuleUpdateModel module)
    {
        var moduleEntity = await UpdateModuleFromModel(module);

        FormTab? defaultFormEntity = null;

        // Loop through the form tabs 
        foreach (var form in module.FormTabs)
        {
            var formEntity = await UpdateFormTabFromModel(form);
            if (form.IsDefault) defaultFormEntity ??= formEntity;

            // Loop through the fields 
            foreach (var field in form.FormFields)
            {
                var fieldEntity = await UpdateFormFieldFromModel(field, formEntity);

                // remove the item first
                if (field.Id.HasValue)
                {
                    // An existing field is removed and then added back so it appears only once in
                    // the tab's collection. The entity read for update may already be in that
                    // collection.
                    formEntity.FormFields.Remove(fieldEntity);
                }

                // Add the item back
                formEntity.FormFields.Add(fieldEntity);
            }

            // remove the item first
            if (form.Id.HasValue)
            {
                // The tab is handled the same way as the fields: an existing tab is removed and
                // added back, so the module holds it only once.
                moduleEntity.FormTabs.Remove(formEntity);
            }

            moduleEntity.FormTabs.Add(formEntity);

            // Tabs are re-sorted by IsDefault after each tab is processed, so non-default tabs
            // (false) come before the default one (true). The order is only kept in memory; reads
            // order tabs by Sequence instead.
            moduleEntity.FormTabs = moduleEntity.FormTabs
                .OrderBy(formTab => formTab.IsDefault)
                .ToList();
        }

        await _dataRepository.AddOrUpdate(moduleEntity);

        // The default tab is the entity built in the loop above for the first tab the request
        // marks default, because every tab passed through UpdateFormTabFromModel has just had
        // IsDefault cleared. If no tab in the model is marked default, none is flagged.

        // Applied in a second save, after all tabs were written with IsDefault = false. This makes
        // the request's default tab the only one flagged from this call.
        if (defaultFormEntity != null) defaultFormEntity.IsDefault = true;
        
        if (defaultFormEntity != null) await _dataRepository.AddOrUpdate(defaultFormEntity);

        var updatedModule = await GetModuleById(moduleEntity.Id);
        return updatedModule;
    }

    /// <summary>
    /// Get a module
    /// </summary>
    /// <returns></returns>
    public async Task<Module> GetModuleById(int moduleId)
    {
        var module = await _dataRepository.Read<Module>()
            .Include(m => m.Status)
            .Include(m => m.Reports)
            .Include(m => m.Children)
            .Include(m => m.HelpTextBullets)
            .Include(m => m.FormTabs.OrderBy(ft => ft.Sequence))
            .ThenInclude(ft => ft.FormFields.OrderBy(formField => formField.Sequence))
            .ThenInclude(formField => formField.FormFieldChoices.OrderBy(formFieldChoice => formFieldChoice.Sequence))
            .AsSplitQuery()
            .FirstOrDefaultAsync(module => module.Id == moduleId);

        return module;
    }

    /// <summary>
    /// Get modules
    /// </summary>
    /// <param name="moduleIds"></param>
    /// <returns></returns>
    public async Task<List<Module>> GetModulesByIds(List<int> moduleIds)
    {
        var modules = await _dataRepository.Read<Module>()
            .Include(m => m.Status)
            .Include(m => m.Reports)
            .Include(m => m.Children)
            .Include(m => m.HelpTextBullets)
            .Include(m => m.FormTabs.OrderBy(ft => ft.Sequence))
            .ThenInclude(ft => ft.FormFields.OrderBy(formField => formField.Sequence))
            .ThenInclude(formField => formField.FormFieldChoices.OrderBy(formFieldChoice => formFieldChoice.Sequence))
            .AsSplitQuery()
            .Where(module => moduleIds.Contains(module.Id))
            .ToListAsync();

        return modules;
    }
    
    /// <summary>
    /// Get all modules
    /// </summary>
    /// <returns></returns>
    public async Task<List<Module>> GetModules()
    {
        var modules = await _dataRepository.Read<Module>().OrderBy(m => m.DisplayName).ToListAsync();
        
        return modules;
    }
    
    /// <summary>
    /// Get all modules with their form fields
    /// </summary>
    /// <returns></returns>
    public async Task<List<Module>> GetModulesWithFormFields()
    {
        var modules = await _dataRepository.Read<Module>()
            .Include(x => x.Reports)
            .Include(x => x.FormTabs)
            .ThenInclude(x => x.FormFields)
            .OrderBy(m => m.DisplayName)
            .ToListAsync();
        
        return modules;
    }

    /// <summary>
    /// Get module name
    /// </summary>
    /// <param name="moduleName"></param>
    /// <returns></returns>
    public async Task<string> GetModulePluralizedNameByInformalName(string moduleName)
    {
        var module = await _dataRepository.Read<Module>()
            .FirstOrDefaultAsync(module => module.RenlaRenInformalName == moduleName);

        // An unknown informal name leaves module null, so this line throws.
        return module.DisplayPluralizedName;
    }

    /// <summary>
    /// Reset a module back to default
    /// </summary>
    /// <param name="moduleId"></param>
    public async Task<Module> ResetModuleById(int moduleId)
    {
        var moduleEntity = await _dataRepository.Read<Module>()
            .Include(module => module.FormTabs)
            .ThenInclude(formTab => formTab.FormFields)
            .ThenInclude(formField => formField.FormFieldChoices)
            .FirstOrDefaultAsync(module => module.Id == moduleId);

        // Read all module json files
        var moduleSeedFiles = await Task.WhenAll(
            Directory
                .GetFiles(Path.Combine("Launcher", "Seed", "ModuleData"))
                .Select(async seedFile => await File.ReadAllTextAsync(seedFile))
            );

        // Find the file by informal name
        var module = moduleSeedFiles
            .Select(JsonConvert.DeserializeObject<ModuleValidation>)
            .Select(module =>
            {
                // Seed tabs with no visible value count as visible. visibilityEditable is set from
                // whether any field in the module is required. This is checked across all fields
                // of the module, not only the tab's own fields.
                module.formTabs.ForEach(tab =>
                {
                    tab.visible ??= true;
                    tab.visibilityEditable = module.formFields.Any(f => f.required);
                });
                
                module.formFields.ForEach(field =>
                {
                    // Every seed field is forced visible, so on reset each system field found in
                    // the seed becomes active again.
                    field.visible = true;
                });
                
                return module;
            })
            .FirstOrDefault(module => module.renlarenInformalName == moduleEntity.RenlaRenInformalName);

        // With no seed for this module, the entity is returned unchanged and nothing is saved.
        if (module == null) return moduleEntity;

        // We need to look at the metadata file to pull in the correct labels and values. 
        var metadata = new List<FormFieldChoiceSeeding>();
        if (module.hasMetadata)
        {
            var containerPath = Path.Combine("Launcher", "Seed");
            var metadataPath = Path.Combine(containerPath, "Metadata", $"{module.renlarenInformalName}.json");

            var metadataText = await File.ReadAllTextAsync(metadataPath);
            metadata = JsonConvert.DeserializeObject<List<FormFieldChoiceSeeding>>(metadataText);
            // If the metadata file deserializes to null, the whole reset is skipped, including the
            // display names.
            if (metadata == null) return moduleEntity; // No updates, so just don't update
        }

        // Loop through all form tabs
        moduleEntity.DisplayName = module.displayName;
        moduleEntity.DisplayPluralizedName = module.displayPluralizedName;
        // Only non-custom tabs and fields that match the seed by RenlaRenId are rewritten. Custom
        // ones keep what the user set.
        moduleEntity.FormTabs = moduleEntity.FormTabs
            .Select(formTab => UpdateFormTabFromSeeding(formTab, module, metadata))
            .ToList();

        // Do a pass for fields that have mismatched formtabids
        foreach (var formTab in moduleEntity.FormTabs)
        {
            // This collects system fields whose id/tab pair is not in the seed for this tab. These
            // are candidates for moving to the tab the seed now places them in.
            var mistachedFields = formTab.FormFields
                .Where(formField => !formField.IsCustom && 
                                    !module.formFields.Exists(ff => ff.id == formField.RenlaRenId && ff.formTab == formTab.RenlaRenId))
                .ToList();
            // Fields are moved between tabs while this outer loop runs over the same tab list. The
            // moved fields were copied into their own list first, so the tab collections being
            // changed are not the ones being enumerated.
            UpdateMismatchedSystemFields(mistachedFields, formTab, module, moduleEntity);
        }

        // Save
        await _dataRepository.AddOrUpdate(moduleEntity);

        // Update the default flags of the form tabs. 
        moduleEntity.FormTabs = moduleEntity.FormTabs.Select((formTab, index) =>
        {
            var formTabSeed = module.formTabs.FirstOrDefault(ft => ft.id == formTab.RenlaRenId);
            // The default flag is set from the seed only after the first save.
            // UpdateFormTabFromSeeding cleared it on every tab, including custom ones.
            formTab.IsDefault = formTabSeed is { isDefault: not null } && formTabSeed.isDefault.Value;
            return formTab;
        }).ToList();

        await _dataRepository.AddOrUpdate(moduleEntity);
        
        return moduleEntity;
    }
    
    /// <summary>
    /// Update a module object from a model
    /// </summary>
    /// <param name="module"></param>
    /// <returns></returns>
    /// <exception cref="InvalidOperationException"></exception>
    private async Task<Module> UpdateModuleFromModel(ModuleUpdateModel module)
    {
        var moduleEntity = await _dataRepository.ReadRecordForUpdate<Module>(module.Id);
        if (moduleEntity == null)
        {
            _logger.LogWarning("ModuleService.UpdateModuleFromModel: Module #{moduleId} not found", module.Id);
            throw new InvalidOperationException($"Module #{module.Id} not found");
        }

        moduleEntity.DateLastUpdated = DateTime.UtcNow;
        moduleEntity.LastUpdatedById = _requestContext.UserId;

        moduleEntity.DisplayName = module.DisplayName;
        moduleEntity.DisplayPluralizedName = module.DisplayPluralizedName;
        moduleEntity.FormTabSortType = module.FormTabSortType;
        
        return moduleEntity;
    }

    /// <summary>
    /// Create a form tab from a model
    /// </summary>
    /// <param name="formTab"></param>
    /// <returns></returns>
    private FormTab CreateFormTabFromModel(FormTabUpdateModel formTab)
    {
        var formTabEntity = new FormTab
        {
            DateLastUpdated = DateTime.UtcNow,
            DateCreated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId!,
            LastUpdatedById = _requestContext.UserId,
            TenantsId = _requestContext.TenantId,
            UUID = Guid.NewGuid().ToString(),
            DisplayName = formTab.DisplayName,
            RenlaRenId = formTab.RenlaRenId,
            RenlaRenName = formTab.RenlaRenName,
            Sequence = formTab.Sequence,
            IsActive = formTab.IsActive,
            IsDefault = false,
            IsCustom = true,
            HasFormFields = true,
            HelpText = formTab.HelpText
        };
        
        return formTabEntity;
    }
    
    /// <summary>
    /// Update a form tab from a model
    /// </summary>
    /// <param name="formTab"></param>
    /// <returns></returns>
    /// <exception cref="InvalidOperationException"></exception>
    private async Task<FormTab> UpdateFormTabFromModel(FormTabUpdateModel formTab)
    {
        if (!formTab.Id.HasValue)
        {
            return CreateFormTabFromModel(formTab);
        }
        
        var formTabEntity = await _dataRepository.ReadRecordForUpdate<FormTab>(formTab.Id.Value);
        if (formTabEntity == null)
        {
            _logger.LogWarning("ModuleService.UpdateFormFromModel: Form #{formId} not found", formTab.Id);
            throw new InvalidOperationException($"FormTab #{formTab.Id} not found");
        }

        formTabEntity.DateLastUpdated = DateTime.UtcNow;
        formTabEntity.LastUpdatedById = _requestContext.UserId;

        formTabEntity.DisplayName = formTab.DisplayName;
        formTabEntity.Sequence = formTab.Sequence;
        formTabEntity.IsActive = formTab.IsActive;
        // Every tab the user edits loses its default flag here. Update() then restores the flag on
        // the one tab marked default in the request.
        formTabEntity.IsDefault = false;
        formTabEntity.HelpText = formTab.HelpText;
        formTabEntity.HasFormFields = formTab.HasFormFields;
        
        return formTabEntity;
    }

    /// <summary>
    /// Create a form field from a model
    /// </summary>
    /// <param name="formField"></param>
    /// <param name="formTab"></param>
    /// <returns></returns>
    private FormField CreateFormFieldFromModel(FormFieldUpdateModel formField, FormTab formTab)
    {
        var fieldEntity = new FormField
        {
            DateLastUpdated = DateTime.UtcNow,
            DateCreated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId!,
            LastUpdatedById = _requestContext.UserId!,
            TenantsId = _requestContext.TenantId,
            UUID = Guid.NewGuid().ToString(),
            DisplayName = formField.DisplayName,
            RenlaRenName = formField.RenlaRenName,
            RenlaRenId = formField.RenlaRenId,
            Sequence = formField.Sequence,
            IsRequired = formField.IsRequired,
            IsActive = formField.IsActive,
            IsEditable = true,
            FieldType = formField.FieldType,
            SelectType = formField.SelectType,
            Pattern = formField.Pattern,
            FormTab = formTab,
            IsCustom = true,
            HelpText = formField.HelpText
        };
        
        return fieldEntity;
    }
    
    /// <summary>
    /// Update a form field from a model
    /// </summary>
    /// <param name="formField"></param>
    /// <param name="formTab"></param>
    /// <returns></returns>
    /// <exception cref="InvalidOperationException"></exception>
    private async Task<FormField> UpdateFormFieldFromModel(FormFieldUpdateModel formField, FormTab formTab)
    {
        FormField fieldEntity;
        
        if (!formField.Id.HasValue) // Create scenario
        {
            fieldEntity = CreateFormFieldFromModel(formField, formTab);
        }
        else // Update scenario
        {
            fieldEntity = await _dataRepository.ReadRecordForUpdate<FormField>(formField.Id.Value);
            if (fieldEntity == null)
            {
                _logger.LogWarning("Field #{fieldId} not found", formField.Id);
                throw new InvalidOperationException($"Field #{formField.Id} not found");
            }

            fieldEntity.DateLastUpdated = DateTime.UtcNow;
            fieldEntity.LastUpdatedById = _requestContext.UserId;

            fieldEntity.DisplayName = formField.DisplayName;
            fieldEntity.Sequence = formField.Sequence;
            fieldEntity.IsActive = formField.IsActive;
            fieldEntity.IsRequired = formField.IsRequired;
            fieldEntity.HelpText = formField.HelpText;
            // Reassigning the tab lets a field move to whichever tab it was submitted under in the
            // model.
            fieldEntity.FormTab = formTab;
        }
        
        // A null choice list leaves the field's choices untouched. An empty list also changes
        // nothing, since choices are never deleted here.
        if (formField.Choices == null) return fieldEntity;
        
        foreach (var choice in formField.Choices)
        {
            var choiceEntity = await UpdateFormFieldChoiceFromModel(choice, fieldEntity);

            // remove the item first
            if (choice.Id.HasValue)
            {
                // An existing choice is removed and added back so the field holds it once. New
                // choices are simply appended.
                fieldEntity.FormFieldChoices.Remove(choiceEntity);
            }
                        
            fieldEntity.FormFieldChoices.Add(choiceEntity);
        }

        return fieldEntity;
    }

    /// <summary>
    /// Create a choice from a model
    /// </summary>
    /// <param name="formFieldChoice"></param>
    /// <param name="formField"></param>
    /// <returns></returns>
    private FormFieldChoice CreateFormFieldChoiceFromModel(FormFieldChoiceUpdateModel formFieldChoice, FormField formField)
    {
        var formFieldChoiceEntity = new FormFieldChoice
        {
            DateLastUpdated = DateTime.UtcNow,
            DateCreated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId!,
            LastUpdatedById = _requestContext.UserId,
            TenantsId = _requestContext.TenantId,
            UUID = Guid.NewGuid().ToString(),
            IsActive = formFieldChoice.IsActive,
            Value = formFieldChoice.Value,
            Label = formFieldChoice.Label,
            RenlaRenLabel = formFieldChoice.Label,
            Sequence = formFieldChoice.Sequence,
            IsCustom = true,
            FormField = formField
        };
        
        return formFieldChoiceEntity;
    }
    
    /// <summary>
    /// Update a form field choice from a model
    /// </summary>
    /// <param name="formFieldChoice"></param>
    /// <param name="formField"></param>
    /// <returns></returns>
    /// <exception cref="InvalidOperationException"></exception>
    private async Task<FormFieldChoice> UpdateFormFieldChoiceFromModel(FormFieldChoiceUpdateModel formFieldChoice, FormField formField)
    {
        if (!formFieldChoice.Id.HasValue)
        {
            return CreateFormFieldChoiceFromModel(formFieldChoice, formField);
        }
        
        var formFieldChoiceEntity = await _dataRepository.ReadRecordForUpdate<FormFieldChoice>(formFieldChoice.Id.Value);
        if (formFieldChoiceEntity == null)
        {
            _logger.LogWarning("Choice #{choiceId} not found", formFieldChoice.Id);
            throw new InvalidOperationException($"Choice #{formFieldChoice.Id} not found");
        }

        formFieldChoiceEntity.DateLastUpdated = DateTime.UtcNow;
        formFieldChoiceEntity.LastUpdatedById = _requestContext.UserId;

        formFieldChoiceEntity.IsActive = formFieldChoice.IsActive;
        formFieldChoiceEntity.Value = formFieldChoice.Value;
        formFieldChoiceEntity.Label = formFieldChoice.Label;
        formFieldChoiceEntity.Sequence = formFieldChoice.Sequence;
        formFieldChoiceEntity.FormField = formField;
        
        return formFieldChoiceEntity;
    }
    
    /// <summary>
    /// Fetches form fields for a given module based on its informal name within the RenlaRen.
    /// </summary>
    /// <param name="renlarenInformalName"></param>
    /// <returns></returns>
    public async Task<List<FormField>> GetFormFieldsByModuleName(string renlarenInformalName)
    {
        var formFields = await _dataRepository.Read<Module>()
            .Where(m => m.RenlaRenInformalName == renlarenInformalName)
            .Include(m => m.FormTabs)
            .ThenInclude(ft => ft.FormFields)
            .ThenInclude(f => f.FormFieldValues)
            .SelectMany(m => m.FormTabs.SelectMany(ft => ft.FormFields))
            .ToListAsync();
        
        return formFields;
    }    
    
    /// <summary>
    /// Update an existing form tab from seed data
    /// </summary>
    /// <param name="formTab"></param>
    /// <param name="module"></param>
    /// <param name="metadata"></param>
    /// <returns></returns>
    private static FormTab UpdateFormTabFromSeeding(FormTab formTab, 
        ModuleValidation module, 
        List<FormFieldChoiceSeeding> metadata)
    {
        // This is cleared for custom tabs too, so after a reset only tabs the seed marks as
        // default keep the flag.
        formTab.IsDefault = false;

        if (formTab.IsCustom) return formTab;

        // Find the seed by form tab id
        var formTabSeed = module.formTabs.FirstOrDefault(formTabSeed => formTabSeed.id == formTab.RenlaRenId);
        
        // Not found, so move on
        if (formTabSeed == null) return formTab;
        
        // Update the fields
        formTab.DisplayName = formTabSeed.displayLabel ?? "";
        // A seed visible value of null or false makes the tab inactive.
        formTab.IsActive = formTabSeed.visible == true;
        // Help text is cleared so the tab falls back to the seed's wording.
        formTab.HelpText = null;

        // Remap fields.
        formTab.FormFields = formTab.FormFields
            .Select(formField => UpdateFormFieldFromSeeding(formField, formTab, module, metadata))
            .ToList();

        return formTab;
    }

    /// <summary>
    /// Update form field from seed data
    /// </summary>
    /// <param name="formField"></param>
    /// <param name="formTab"></param>
    /// <param name="module"></param>
    /// <param name="metadata"></param>
    /// <returns></returns>
    private static FormField UpdateFormFieldFromSeeding(FormField formField, 
        FormTab formTab, 
        ModuleValidation module, 
        List<FormFieldChoiceSeeding> metadata)
    {
        if (formField.IsCustom) return formField;
            
        // A field matches only when both its id and its tab match the seed. Fields that have moved
        // tabs are skipped here and handled by UpdateMismatchedSystemFields.
        var formFieldSeed = module.formFields.FirstOrDefault(formFieldSeed => formFieldSeed.id == formField.RenlaRenId && formFieldSeed.formTab == formTab.RenlaRenId);
        
        // Not found, so move on
        if (formFieldSeed == null) return formField;

        // Update field values
        formField.DisplayName = formFieldSeed.displayLabel;
        formField.IsActive = formFieldSeed.visible == true;
        formField.HelpText = null;

        // Reset system choices from the metadata
        foreach (var choice in formField.FormFieldChoices)
        {
            if (!choice.IsCustom)
            {
                // A choice is matched to metadata by its stored RenlaRenLabel and the field's
                // RenlaRenName. Label and Value are then both set to the metadata Value. Choices
                // with no match keep their current state.
                var metadataMetadata = metadata.FirstOrDefault(md => md.Value == choice.RenlaRenLabel && md.Field == formField.RenlaRenName);
                if (metadataMetadata != null)
                {
                    choice.IsActive = true;
                    choice.Label = metadataMetadata.Value;
                    choice.Value = metadataMetadata.Value;
                }
            }
        }
        
        return formField;
    }
    
    /// <summary>
    /// Update mismatched system fields (changes tabs if RenlaRen changes the tabId)
    /// </summary>
    /// <param name="formFields"></param>
    /// <param name="formTab"></param>
    /// <param name="module"></param>
    /// <param name="moduleEntity"></param>
    private static void UpdateMismatchedSystemFields(List<FormField> formFields, 
        FormTab formTab, 
        ModuleValidation module, 
        Module moduleEntity)
    {
        // Update mismatched fields
        foreach (var formField in formFields)
        {
            // This looks for the seed entry with the same field id under a different tab. The
            // first such entry is used.
            var formFieldSeed = module.formFields
                .FirstOrDefault(ff => ff.formTab != formTab.RenlaRenId && ff.id == formField.RenlaRenId);

            // Only continue if we found a match
            if (formFieldSeed == null) continue;
            
            // We found a match, so find the destination tab
            var destFormTab = moduleEntity.FormTabs.FirstOrDefault(ft => ft.RenlaRenId == formFieldSeed.formTab);

            // Only continue if we found a destination
            if (destFormTab == null) continue;

            // Update the parent. Remove from current tab, and add to dest
            formTab.FormFields.Remove(formField);
            // A field is moved only when the destination tab already exists on the module. Tabs
            // are never created here.
            destFormTab.FormFields.Add(formField);
            
            // Update the sequence, which should be the end of the list since we added it
            formField.FormTab = destFormTab;
            // The sequence is set after the add, so it equals the new count. For example, adding
            // to a tab with 4 fields gives Sequence 5.
            formField.Sequence = destFormTab.FormFields.Count;
        }
    }
    
    /// <summary>
    /// Get form builder field types
    /// </summary>
    /// <returns></returns>
    public async Task<List<FieldTypes>> GetFormBuilderFieldTypes()
    {
        var seedFile = Path.Combine("Launcher", "Seed", "formBuilderFieldTypes.json");
        var contents = await File.ReadAllTextAsync(seedFile);
        var fieldTypes = JsonConvert.DeserializeObject<List<FieldTypes>>(contents);
        
        return fieldTypes;
    }
}
