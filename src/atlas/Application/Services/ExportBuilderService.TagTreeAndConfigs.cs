/*
 * Builds a tree of template tags by reflecting over export model properties, and reads, creates,
 * updates and deletes export builder configuration records through the data repository.
 * AddNestedProperties walks the properties of a type, using IsGenericCollection and IsComplexType
 * to choose between collection paths like "Items[*].Name" and dotted paths like "Owner.Name".
 * SortTreeItemsRecursively then orders each level of the finished tree.
 * GetModuleNameFromExportType turns an export model type name into a module name, and
 * GetExportResponseModel turns a module name into an export model instance. The CRUD methods stamp
 * the user, tenant and UTC time from the request context, and block deletion of records that carry
 * a RenlaRenId.
 */
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.Application.Interfaces;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Atlas.Application.Entities;
using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels.Interfaces;

namespace Atlas.Application.Services;

public partial class ExportBuilderService : IExportBuilderService
{
    /// <summary>
    /// Returns a new list for each level, sorted by Text with a culture-invariant, case-insensitive
    /// comparison, and replaces each item's Items with its own sorted copy. Null or empty input
    /// comes back as the same reference, so leaf items keep a null or empty Items list as they had
    /// it.
    /// </summary>
    private static List<TemplateTagTreeItem> SortTreeItemsRecursively(List<TemplateTagTreeItem> items)
    {
        if (items == null || items.Count == 0) return items;

        // Check if we have both Tags and Data Objects at the root level
        var hasTags = items.Any(i => i.Text == "Tags");
        var hasDataObjects = items.Any(i => i.Text == "Data Objects");

        List<TemplateTagTreeItem> resultItems;

        // Only when both special texts sit at the same level are they pulled to the end, Tags
        // first and then Data Objects. If only one is present it is sorted alphabetically like any
        // other item. For example, [Tags, b, A] sorts to [A, b, Tags], while [Data Objects, Tags,
        // b] becomes [b, Tags, Data Objects].
        if (hasTags && hasDataObjects)
        {
            // Sort everything else first, then append Tags and Data Objects
            var otherItems = items.Where(i => i.Text != "Tags" && i.Text != "Data Objects")
                .OrderBy(i => i.Text, StringComparer.InvariantCultureIgnoreCase).ToList();
            // Only the first item with each special text is kept. Any further items with the same
            // text were filtered out of otherItems, so they do not appear in the result.
            var tagsItem = items.FirstOrDefault(i => i.Text == "Tags");
            var dataObjectsItem = items.FirstOrDefault(i => i.Text == "Data Objects");

            var specialItems = new[] { tagsItem, dataObjectsItem }.Where(x => x != null).ToList();

            resultItems = otherItems.Concat(specialItems).ToList();
        }
        else
        {
            // If we don't have both special items, just sort normally
            resultItems = items.OrderBy(i => i.Text, StringComparer.InvariantCultureIgnoreCase).ToList();
        }

        // Recursively sort nested items
        foreach (var item in resultItems) item.Items = SortTreeItemsRecursively(item.Items);

        return resultItems;
    }

    /// <summary>
    /// Matching is exact and case-sensitive against a fixed list, which currently holds only
    /// "CustomFields".
    /// </summary>
    private static bool ShouldExcludeProperty(string propertyName)
    {
        var propertiesToExclude = new List<string> { "CustomFields" };

        return propertiesToExclude.Contains(propertyName);
    }

    /// <summary>
    /// Appends child items to parentItem.Items, which must already be a non-null list. Each
    /// recursive call passes depth + 1 and the guard stops once depth exceeds 1. A call made with
    /// depth 0 therefore adds the property's subproperties and their subproperties, which is two
    /// levels, and no deeper.
    /// </summary>
    private static void AddNestedProperties(PropertyInfo property, TemplateTagTreeItem parentItem,
        HashSet<Type> visitedTypes, int depth)
    {
        // Stop if property should be excluded or max depth is reached
        if (ShouldExcludeProperty(property.Name) || depth > 1) return;

        var propertyType = property.PropertyType;

        // Collections are checked before complex types because a List<T> is itself a class outside
        // the System namespace and would otherwise be walked as an object.
        if (IsGenericCollection(propertyType, out var elementType))
        {
            // visitedTypes.Add returns false when the element type is already being expanded
            // higher up the current path, which stops self-referencing types from recursing. The
            // type is removed again afterwards, so sibling branches can still expand the same
            // type.
            if (IsComplexType(elementType) && visitedTypes.Add(elementType))
            {
                // Iterate over each subproperty in the element type
                foreach (var subProperty in elementType.GetProperties())
                    if (!ShouldExcludeProperty(subProperty.Name) && !IsGenericCollection(subProperty.PropertyType, out _))
                    {
                        // For a property Items whose elements have a Name property, this yields
                        // Value "Items[*].Name" with Text just "Name".
                        var subPropertyPath = $"{property.Name}[*].{subProperty.Name}";
                        var subItem = new TemplateTagTreeItem
                        {
                            Text = subProperty.Name,
                            Value = subPropertyPath,
                            Expanded = false,
                            Items = new List<TemplateTagTreeItem>()
                        };

                        // Recursively handle deeper nesting for the subproperty
                        AddNestedProperties(subProperty, subItem, visitedTypes, depth + 1);
                        parentItem.Items.Add(subItem);
                    }

                visitedTypes.Remove(elementType);
            }
        }
        else if (IsComplexType(propertyType) && visitedTypes.Add(propertyType))
        {
            // Iterate over each subproperty in the property type
            foreach (var subProperty in propertyType.GetProperties())
                if (!ShouldExcludeProperty(subProperty.Name))
                {
                    // Text carries the parent's text as a prefix, while Value uses only this
                    // property's own name. For example, a property Owner under a parent item with
                    // Text "Owner" gives Text "Owner.Name" and Value "Owner.Name". At the next
                    // level down, Value again holds just two segments.
                    var subItemText = $"{parentItem.Text}.{subProperty.Name}";
                    var subItemValue = $"{property.Name}.{subProperty.Name}";
                    var subItem = new TemplateTagTreeItem
                    {
                        Text = subItemText,
                        Value = subItemValue,
                        Expanded = false,
                        Items = new List<TemplateTagTreeItem>()
                    };

                    // Recursively handle deeper nesting for the subproperty
                    AddNestedProperties(subProperty, subItem, visitedTypes, depth + 1);
                    parentItem.Items.Add(subItem);
                }

            // Removing the type after its subtree is built limits the cycle check to the current
            // path, not the whole tree.
            visitedTypes.Remove(propertyType);
        }
    }

    /// <summary>
    /// Returns true with elementType set for the four listed generic collection types, or for any
    /// type that implements IEnumerable&lt;T&gt;. A Dictionary&lt;K,V&gt;, for instance, reports
    /// KeyValuePair&lt;K,V&gt; as its element type. When it returns false, elementType is null.
    /// </summary>
    private static bool IsGenericCollection(Type type, out Type elementType)
    {
        elementType = null;

        // Check if the type is a string, which should not be treated as a collection
        if (type == typeof(string)) return false;

        if (type.IsGenericType)
        {
            // Check whether it is one of the common collection types
            var genericTypeDefinition = type.GetGenericTypeDefinition();
            if (genericTypeDefinition == typeof(IEnumerable<>) || genericTypeDefinition == typeof(List<>) ||
                genericTypeDefinition == typeof(ICollection<>) ||
                genericTypeDefinition == typeof(IList<>)
               )
            {
                elementType = type.GetGenericArguments()[0];
                return true;
            }
        }

        // Check if it implements IEnumerable<T>
        foreach (var i in type.GetInterfaces())
            if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                elementType = i.GetGenericArguments()[0];
                return true;
            }

        return false;
    }

    /// <summary>
    /// Names without the "ExportModel" suffix give an empty string. Otherwise the suffix is
    /// stripped and the stem is mapped to a module name. For example, "RiskExportModel" becomes
    /// "Risk" and then "risks". An unmapped stem such as "FooExportModel" returns "Foo" with its
    /// casing unchanged.
    /// </summary>
    private static string GetModuleNameFromExportType(string exportTypeName)
    {
        if (!exportTypeName.EndsWith("ExportModel")) return string.Empty;

        // The range expression drops the last "ExportModel".Length characters, which is the suffix
        // confirmed by the check above.
        string exportTypeNameStripped = exportTypeName[..^"ExportModel".Length];

        switch (exportTypeNameStripped)
        {
            case "Asset":
                exportTypeName = "assets";
                break;
            case "Assessment":
                exportTypeName = "assessments";
                break;
            case "AssessmentPlan":
                exportTypeName = "assessmentplans";
                break;
            case "Capabilities":
                exportTypeName = "capabilities";
                break;
            case "Case":
                exportTypeName = "cases";
                break;
            case "Catalogues":
                exportTypeName = "catalogues";
                break;
            case "Categorization":
                exportTypeName = "categorization";
                break;
            case "CausalAnalysis":
                exportTypeName = "causalanalysis";
                break;
            case "Change":
                exportTypeName = "changes";
                break;
            case "Components":
                exportTypeName = "components";
                break;
            case "ControlImplementation":
                exportTypeName = "security-controls";
                break;
            case "DataCall":
                exportTypeName = "datacalls";
                break;
            case "Exception":
                exportTypeName = "exceptions";
                break;
            case "Evidence":
                exportTypeName = "evidence";
                break;
            case "Incident":
                exportTypeName = "incidents";
                break;
            case "Interconnection":
                exportTypeName = "interconnects";
                break;
            case "Issue":
                exportTypeName = "issues";
                break;
            case "MasterAssessment":
                exportTypeName = "masterassessments";
                break;
            case "Policy":
                exportTypeName = "policies";
                break;
            case "Program":
                exportTypeName = "programs";
                break;
            case "Project":
                exportTypeName = "projects";
                break;
            case "Questionnaire":
                exportTypeName = "questionnaires";
                break;
            case "QuestionnaireInstance":
                exportTypeName = "questionnaireinstances";
                break;
            case "Requirement":
                exportTypeName = "requirements";
                break;
            case "Risk":
                exportTypeName = "risks";
                break;
            case "SecurityControl":
                exportTypeName = "controls";
                break;
            case "SecurityPlan":
                exportTypeName = "securityplans";
                break;
            case "SupplyChain":
                exportTypeName = "supplychain";
                break;
            case "Task":
                exportTypeName = "tasks";
                break;
            case "Threat":
                exportTypeName = "threats";
                break;
            case "ThreatModel":
                exportTypeName = "threat-models";
                break;
            default:
                exportTypeName = exportTypeNameStripped;
                break;
        }

        return exportTypeName;
    }

    /// <summary>
    /// Matches moduleName exactly against RenlaRenInformalName and takes the first hit. If no
    /// module matches it returns 0, so callers must treat 0 as not found.
    /// </summary>
    private async Task<int> GetModuleIdByName(string moduleName)
    {
        var module = await _dataRepository.Read<Atlas.Models.Module>().FirstOrDefaultAsync(m => m.RenlaRenInformalName == 
                                                                                   moduleName);
        return module?.Id ?? 0;
    }

    /// <summary>
    /// Only reference types count as complex. Structs like DateTime and Guid fail IsClass, and
    /// other System-namespace classes are excluded by the namespace check, so such properties
    /// become leaves in the tag tree.
    /// </summary>
    private static bool IsComplexType(Type type)
    {
        return type.IsClass && type != typeof(string) && !type.IsPrimitive && type.Namespace != "System";
    }

    /// <summary>
    /// Returns a new, empty model instance for a module name in the form produced by
    /// GetModuleNameFromExportType. Names not listed here throw InvalidOperationException.
    /// </summary>
    private static IExportResponseModel GetExportResponseModel(string moduleName)
    {
        switch (moduleName)
        {
            case "assessments":
                return new Atlas.ExportModels.AssessmentExportModel();
            case "assessmentplans":
                return new Atlas.ExportModels.AssessmentPlanExportModel();
            case "assets":
                return new Atlas.ExportModels.AssetExportModel();
            case "cases":
                return new Atlas.ExportModels.CaseExportModel();
            case "capabilities":
                return new Atlas.ExportModels.CapabilitiesExportModel();
            case "changes":
                return new Atlas.ExportModels.ChangeExportModel();
            case "catalogues":
                return new Atlas.ExportModels.CataloguesExportModel();
            case "categorization":
                return new Atlas.ExportModels.CategorizationExportModel();
            case "causalanalysis":
                return new Atlas.ExportModels.CausalAnalysisExportModel();
            case "components":
                return new Atlas.ExportModels.ComponentsExportModel();
            case "controls":
                return new Atlas.ExportModels.ControlImplementationsExportModel();
            case "datacalls":
                return new Atlas.ExportModels.DataCallExportModel();
            case "exceptions":
                return new Atlas.ExportModels.ExceptionExportModel();
            case "evidence":
                return new Atlas.ExportModels.EvidenceExportModel();
            case "incidents":
                return new Atlas.ExportModels.IncidentExportModel();
            case "interconnects":
                return new Atlas.ExportModels.InterconnectionExportModel();
            case "issues":
                return new Atlas.ExportModels.IssueExportModel();
            case "masterassessments":
                return new Atlas.ExportModels.MasterAssessmentsExportModel();
            case "policies":
                return new Atlas.ExportModels.PolicyExportModel();
            case "profiles":
                return new Atlas.ExportModels.SecurityProfileExportModel();
            case "programs":
                return new Atlas.ExportModels.ProgramExportModel();
            case "projects":
                return new Atlas.ExportModels.ProjectExportModel();
            case "questionnaires":
                return new Atlas.ExportModels.QuestionnaireExportModel();
            case "questionnaireinstances":
                return new Atlas.ExportModels.QuestionnaireInstanceExportModel();
            case "requirements":
                return new Atlas.ExportModels.RequirementExportModel();
            case "risks":
                return new Atlas.ExportModels.RiskExportModel();
            case "security-controls":
                return new Atlas.Application.Models.SecurityControlExportModel();
            case "securityplans":
                return new Atlas.ExportModels.SecurityPlanExportModel();
            case "supplychain":
                return new Atlas.ExportModels.SupplyChainExportModel();
            case "tasks":
                return new Atlas.ExportModels.TaskExportModel();
            case "threats":
                return new Atlas.ExportModels.ThreatExportModel();
            case "threat-models":
                return new Atlas.ExportModels.ThreatModelExportModel();
            default:
                throw new InvalidOperationException($"Invalid module name: {moduleName}");
        }
    }
    
    /// <summary>
    /// Get all export builder configurations
    /// </summary>
    public async Task<List<ExportBuilderConfigResponseModel>> GetAllExports()
    {
        // ExportGroup and TemplateFile are loaded eagerly so that MapToResponseModel can read them
        // without further queries.
        var results = await _dataRepository.Read<ExportBuilderConfigs>()
            .Include(x => x.ExportGroup)
            .Include(x => x.TemplateFile)
            .ToListAsync();
        return results.Select(export => 
                new ExportBuilderConfigResponseModel().MapToResponseModel(export)).ToList();
    }
    
    /// <summary>
    /// Get an export builder configuration by ID
    /// </summary>
    public async Task<ExportBuilderConfigResponseModel> GetExportBuilderConfig(int id)
    {
        // Returns the mapped result of FirstOrDefaultAsync, so the value passed to the mapper is
        // null when no record has this id.
        var results = await _dataRepository.Read<ExportBuilderConfigs>()
            .Include(x => x.TemplateFile)
            .Include(x => x.ExportGroup)
            .FirstOrDefaultAsync(x => x.Id == id);
        return new ExportBuilderConfigResponseModel().MapToResponseModel( results);
    }
    
    /// <summary>
    /// Create a new export builder configuration
    /// </summary>
    /// <exception cref="InvalidOperationException"></exception>
    public async Task<ExportBuilderConfigResponseModel> Create(ExportBuilderConfigCreateModel model)
    {
        // ValidateCreate reports problems as a single string, and an empty or null string means
        // the model is valid. Nothing is written to the repository when it is non-empty.
        var validationErrors = await ValidateCreate(model);
        if (!string.IsNullOrEmpty(validationErrors))
        {
            _logger.LogError("Error in ExportBuilderService.Create - {ValidationErrors}", validationErrors);
            throw new InvalidOperationException(validationErrors);
        }

        var export = new ExportBuilderConfigs
        {
            Title = model.Title,
            Status = model.Status.ToString(),
            ModuleId = model.ModuleId,
            ExportGroupId = model.ExportGroupId,
            ExportType = model.ExportType,
            Description = model.Description,
            TemplateFileId = model.TemplateFileId,
            TemplateMappings = JsonConvert.SerializeObject(model.TemplateMappings),
            CreatedById = _requestContext.UserId,
            DateCreated = DateTime.UtcNow,
            TenantsId = _requestContext.TenantId
        };
        // The mapped response uses the entity returned by AddOrUpdate, which is the saved record.
        var created = await _dataRepository.AddOrUpdate(export);
        return new ExportBuilderConfigResponseModel().MapToResponseModel(created);
    }
    
    /// <summary>
    /// Update an existing export builder configuration
    /// </summary>
    /// <exception cref="InvalidOperationException"></exception>
    public async Task<ExportBuilderConfigResponseModel> Update(ExportBuilderConfigUpdateModel model)
    {
        // Update is validated by the same routine as Create, before the record is loaded, so
        // invalid input fails even when the id does not exist.
        var validationErrors = await ValidateCreate(model);
        if(!string.IsNullOrEmpty(validationErrors))
        {
            _logger.LogError("Error in ExportBuilderService.Update - {ValidationErrors}", validationErrors);
            throw new InvalidOperationException(validationErrors);
        }

        var exportToUpdate = await _dataRepository.Read<ExportBuilderConfigs>()
            .Include(x => x.TemplateFile)
            .Include(x => x.ExportGroup)
            .FirstOrDefaultAsync(x => x.Id == model.Id);
        if (exportToUpdate == null)
        {
            _logger.LogError("Error in ExportBuilderService.Update - record not found");
            throw new InvalidOperationException("Record not found.");
        }

        // Title, status and description are updated for every record, seeded ones included. The
        // fields below are left unchanged for records with a RenlaRenId.
        exportToUpdate.Title = model.Title;
        exportToUpdate.Status = model.Status.ToString();
        exportToUpdate.Description = model.Description;
        // If RenlaRenId has a value we don't pass in the tag builder (Which has disabled them) and it will
        // set them all to 0, We just don't want to save anything if its a default
        if(!model.RenlaRenId.HasValue)
        {
            exportToUpdate.ModuleId = model.ModuleId;
            exportToUpdate.ExportGroupId = model.ExportGroupId;
            exportToUpdate.ExportType = model.ExportType;
            exportToUpdate.TemplateFileId = model.TemplateFileId;
            // Unlike Create, a null mapping list here is stored as an empty string rather than
            // serialized.
            exportToUpdate.TemplateMappings = model.TemplateMappings != null ?
                JsonConvert.SerializeObject(model.TemplateMappings) : string.Empty;
        }

        exportToUpdate.LastUpdatedById = _requestContext.UserId;
        exportToUpdate.DateLastUpdated = DateTime.UtcNow;

        // The return value is ignored, so the response below maps the entity that was loaded with
        // its TemplateFile and ExportGroup and then modified.
        await _dataRepository.AddOrUpdate(exportToUpdate);

        return new ExportBuilderConfigResponseModel().MapToResponseModel(exportToUpdate);
    }

    /// <summary>
    /// Delete an export builder configuration
    /// </summary>
    /// <exception cref="InvalidOperationException"></exception>
    public async Task<int> Delete(int id)
    {
        // Get the export builder config by id
        var exportBuilderConfig = await _dataRepository.Read<ExportBuilderConfigs>()
            .FirstOrDefaultAsync(x => x.Id == id);

        // Check if the export builder config is found
        if (exportBuilderConfig == null)
        {
            _logger.LogError("Error in ExportBuilderService.Delete - record not found");
            throw new InvalidOperationException("Record not found.");
        }

        // These are RenlaRen defaults and cannot be deleted
        if (exportBuilderConfig.RenlaRenId.HasValue)
        {
            _logger.LogError("Error in ExportBuilderService.Delete - Cannot delete seeded records");
            throw new InvalidOperationException("Cannot delete seeded records.");
        }

        // The record is deleted before its template file. If deleting the file fails, the
        // exception propagates after the record is already gone.
        await _dataRepository.Delete(exportBuilderConfig);

        // Check if the export builder config has a template file id
        if (!string.IsNullOrEmpty(exportBuilderConfig.TemplateFileId))
        {
            await _fileStorageService.Delete(exportBuilderConfig.TemplateFileId);
        }
        // Returns the id it was given, which is the id of the deleted record.
        return id;
    }

    /// <summary>
    /// Delete a template file from an export builder configuration
    /// </summary>
    /// <exception cref="InvalidOperationException"></exception>
    public async Task<string> DeleteTemplateFile(int exportConfigId, string fileId)
    {
        // Get the export builder config by id
        var exportBuilderConfig = await _dataRepository.Read<ExportBuilderConfigs>()
            .FirstOrDefaultAsync(x => x.Id == exportConfigId);

        // Check if the export builder config is found
        if (exportBuilderConfig == null)
        {
            _logger.LogError("Error in ExportBuilderService.DeleteTemplateFile - record not found");
            throw new InvalidOperationException("Record not found.");
        }

        // These are RenlaRen defaults and cannot be deleted
        if (exportBuilderConfig.RenlaRenId.HasValue)
        {
            _logger.LogError("Error in ExportBuilderService.DeleteTemplateFile - Cannot delete seeded records");
            throw new InvalidOperationException("Cannot delete seeded records.");
        }

        // The file must be the template file of this export builder config
        if (string.IsNullOrEmpty(fileId) ||
            !string.Equals(exportBuilderConfig.TemplateFileId, fileId, StringComparison.Ordinal))
        {
            _logger.LogError("Error in ExportBuilderService.DeleteTemplateFile - template file not found");
            throw new InvalidOperationException("Template file not found.");
        }

        // remove the template file id from the export builder config
        exportBuilderConfig.TemplateFileId = null;
        // The mappings are cleared together with the file reference, leaving the configuration
        // with neither a template nor mappings.
        exportBuilderConfig.TemplateMappings = null;
        // The configuration is saved before the file is removed from storage, so a failure in the
        // storage call leaves a record that no longer points at the file.
        await _dataRepository.AddOrUpdate(exportBuilderConfig);

        await _fileStorageService.Delete(fileId);
        // Returns the id of the file that was removed.
        return fileId;
    }
}
