using System.Net.Http.Headers;
using System.Text;
using atlas.Helpers;
using atlas.Models;
using atlas.ViewModels;
using Atlas.Application.Entities;
using Atlas.Application.Exceptions;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Launcher;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Atlas.Application.Services;

/// <summary>
/// Control catalogs: their records with controls, parameters, implementation options, objectives and external
/// mappings; the catalog JSON file (export/import); the catalog registry (a JSON list of catalogs with their
/// download addresses, read from the address set as CatalogRegistry:Url); UCF authority documents read from the
/// UCF API with the tenant's stored key; and the mapping reports between catalogs.
/// </summary>
public class CatalogService : ICatalogService
{
    private const string UcfBaseUrl = "https://api.unifiedcompliance.com";
    private const string RegistryUrlSetting = "CatalogRegistry:Url";
    private const string UcfMetadataModule = "catalogues";

    private readonly RequestContext _requestContext;
    private readonly IAtlasDataRepository _dataRepository;
    private readonly IMapper _mapper;
    private readonly IConfiguration _configuration;
    private readonly ILogger<CatalogService> _logger;

    public CatalogService(
        RequestContextAccessor requestContextAccessor,
        IAtlasDataRepository dataRepository,
        IMapper mapper,
        IConfiguration configuration,
        ILogger<CatalogService> logger)
    {
        _requestContext = requestContextAccessor.RequestContext;
        _dataRepository = dataRepository;
        _mapper = mapper;
        _configuration = configuration;
        _logger = logger;
    }

    #region Basic CRUD

    public async Task<int> GetCount(CancellationToken cancellationToken)
    {
        return await _dataRepository.Read<catalogues>(null, cancellationToken).CountAsync(cancellationToken);
    }

    public async Task<CatalogListResponseModel> Filter(SearchModel searchCriteria, IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(searchCriteria);
        var catalogs = _dataRepository.Read<catalogues>(null, cancellationToken);
        var controls = _dataRepository.Read<security_controls>(null, cancellationToken);
        if (!string.IsNullOrWhiteSpace(searchCriteria.SimpleSearch))
        {
            var text = searchCriteria.SimpleSearch.Trim();
            catalogs = catalogs.Where(x => x.Title.Contains(text) || x.Originator.Contains(text) || x.Keywords.Contains(text));
        }

        var rows = catalogs.Select(x => new CatalogFilterResponseModel
        {
            Id = x.Id,
            Title = x.Title,
            DateCreated = x.DateCreated,
            DatePublished = x.DatePublished,
            ExternalId = x.ExternalId,
            Originator = x.Originator,
            RegulationDatePublished = x.RegulationDatePublished,
            RegulationDateModified = x.RegulationDateModified,
            URL = x.URL,
            Master = x.Master,
            ControlCount = controls.Count(c => c.CatalogueID == x.Id && !c.IsDeleted),
            DefaultName = x.DefaultName,
            DownloadURL = x.DownloadURL
        }).FilterQuery(searchCriteria);

        if (string.IsNullOrEmpty(searchCriteria.Sort))
            searchCriteria.Sort = nameof(CatalogFilterResponseModel.Title);
        if (searchCriteria.PageSize == 0)
            searchCriteria.PageSize = 25;

        return new CatalogListResponseModel
        {
            TotalItems = await rows.CountAsync(cancellationToken),
            Items = await rows.SortAndPageQuery(searchCriteria).ToListAsync(cancellationToken)
        };
    }

    /// <summary>
    /// The number of controls in each catalog, by catalog title.
    /// </summary>
    public async Task<IEnumerable<CatalogGraphResponseModel>> Graph(SearchModel searchCriteria, CancellationToken cancellationToken)
    {
        var controls = _dataRepository.Read<security_controls>(null, cancellationToken);
        var catalogs = _dataRepository.Read<catalogues>(null, cancellationToken);
        if (!string.IsNullOrWhiteSpace(searchCriteria?.SimpleSearch))
            catalogs = catalogs.Where(x => x.Title.Contains(searchCriteria.SimpleSearch));
        return await catalogs
            .Select(x => new CatalogGraphResponseModel
            {
                Name = x.Title,
                Count = controls.Count(c => c.CatalogueID == x.Id && !c.IsDeleted)
            })
            .OrderBy(x => x.Name)
            .ToListAsync(cancellationToken);
    }

    public async Task<catalogues> Create(CatalogCreationModel catalogToCreate, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(catalogToCreate);
        var now = DateTime.UtcNow;
        var catalog = _mapper.Map<catalogues>(catalogToCreate);
        catalog.UUID = string.IsNullOrEmpty(catalog.UUID) ? Guid.NewGuid().ToString() : catalog.UUID;
        catalog.TenantsId = _requestContext.TenantId;
        catalog.CreatedById = _requestContext.UserId;
        catalog.LastUpdatedById = _requestContext.UserId;
        catalog.DateCreated = now;
        catalog.DateLastUpdated = now;

        var context = _dataRepository.GetDbContext();
        await _dataRepository.ExecuteInTransactionAsync(async () =>
        {
            context.Add(catalog);
            await context.SaveChangesAsync(cancellationToken);
            foreach (var control in catalogToCreate.SecurityControls ?? new List<SecurityControlCreationModel>())
            {
                var entity = NewControl(catalog.Id, control.UUID, control.ControlId, control.Title, control.Description, control.Family,
                    control.ControlType, now);
                entity.SortId = control.SortId;
                entity.References = control.References;
                entity.RelatedControls = control.RelatedControls;
                entity.SubControls = control.SubControls;
                entity.Enhancements = control.Enhancements;
                entity.Mappings = control.Mappings;
                entity.AssessmentPlan = control.AssessmentPlan;
                entity.Weight = control.Weight;
                entity.PracticeLevel = control.PracticeLevel;
                entity.OtherId = control.OtherId;
                entity.Criticality = control.Criticality;
                entity.IsPublic = control.IsPublic;
                foreach (var p in control.Parameters ?? new List<ControlParameterCreateModel>())
                    entity.Parameters.Add(NewParameter(p.UUID, p.ParameterId, p.Text, p.Constraints, p.Default, p.DisplayName, now, p.DataType, p.Guidance));
                foreach (var o in control.Objectives ?? new List<ControlObjectiveCreationModel>())
                    entity.ControlObjectives.Add(NewObjective(o.UUID, o.Name, o.ObjectiveType, o.OtherId, o.Description, now));
                foreach (var c in control.Ccis ?? new List<CciCreateModel>())
                    entity.CCI.Add(NewCci(c.UUID, c.Name, c.Description, c.ControlType, c.PublishDate, now));
                context.Add(entity);
                await context.SaveChangesAsync(cancellationToken);

                foreach (var t in control.Tests ?? new List<ControlTestPlanCreateModel>())
                    context.Add(NewTest(entity.Id, t.UUID, t.TestId, t.Test, t.DefaultText, now));
                foreach (var m in control.ExternalMappings ?? new List<ControlExternalMappingCreationModel>())
                    context.Add(new controlExternalMappings
                    {
                        ParentControlId = entity.Id, UUID = m.UUID ?? Guid.NewGuid().ToString(), Catalog = m.Catalog,
                        ControlId = m.ControlId, Title = m.Title, MappingType = m.MappingType, Notes = m.Notes,
                        TenantsId = _requestContext.TenantId, CreatedById = _requestContext.UserId, LastUpdatedById = _requestContext.UserId,
                        DateCreated = now, DateLastUpdated = now
                    });
                await context.SaveChangesAsync(cancellationToken);
            }
        });
        return catalog;
    }

    /// <summary>
    /// Writes the given values over the stored catalog; a member left null keeps the stored value (the update
    /// from a catalog file hands on only the values that changed).
    /// </summary>
    public async Task<catalogues> Update(int id, CatalogUpdateModel updatedCatalog, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(updatedCatalog);
        var catalog = await _dataRepository.GetDbContext().Set<catalogues>()
            .FirstOrDefaultAsync(x => x.Id == id, cancellationToken);
        if (catalog == null)
            return null;

        _mapper.Map(updatedCatalog, catalog);
        catalog.Id = id;
        catalog.LastUpdatedById = _requestContext.UserId;
        catalog.DateLastUpdated = DateTime.UtcNow;
        await _dataRepository.GetDbContext().SaveChangesAsync(cancellationToken);
        return catalog;
    }

    /// <summary>
    /// Deletes the catalog with its controls and their children. A catalog whose controls are implemented in a
    /// security plan or selected in a profile is kept (DependentDataException).
    /// </summary>
    public async Task<bool> Delete(int recordId, CancellationToken cancellationToken)
    {
        var context = _dataRepository.GetDbContext();
        var catalog = await context.Set<catalogues>().FirstOrDefaultAsync(x => x.Id == recordId, cancellationToken);
        if (catalog == null)
            return false;
        if (catalog.TenantsId != _requestContext.TenantId && !_requestContext.IsAdmin)
            throw new UnauthorizedAccessException($"Catalog {recordId} belongs to another tenant.");

        var controlIds = await context.Set<security_controls>().IgnoreQueryFilters()
            .Where(x => x.CatalogueID == recordId).Select(x => x.Id).ToListAsync(cancellationToken);
        var implementations = await context.Set<controlImplementation>().IgnoreQueryFilters()
            .CountAsync(x => controlIds.Contains(x.ControlID) && !x.IsDeleted, cancellationToken);
        var profileControls = await context.Set<profileMapping>()
            .CountAsync(x => controlIds.Contains(x.ControlID), cancellationToken);
        if (implementations > 0 || profileControls > 0)
            throw new DependentDataException(
                $"Catalog {catalog.Title} has {implementations} control implementation(s) and {profileControls} profile control(s) that use its controls.");

        await _dataRepository.ExecuteInTransactionAsync(async () =>
        {
            var ids = controlIds.Select(x => (int?)x).ToList();
            context.RemoveRange(context.Set<ControlParameter>().Where(x => ids.Contains(x.SecurityControlId)));
            context.RemoveRange(context.Set<ImplementationOption>().Where(x => ids.Contains(x.SecurityControlId)));
            context.RemoveRange(context.Set<ControlObjective>().Where(x => controlIds.Contains(x.SecurityControlId)));
            context.RemoveRange(context.Set<CCI>().Where(x => ids.Contains(x.SecurityControlId)));
            context.RemoveRange(context.Set<ControlTestPlan>().Where(x => controlIds.Contains(x.SecurityControlId)));
            context.RemoveRange(context.Set<controlExternalMappings>().Where(x => ids.Contains(x.ParentControlId)));
            context.RemoveRange(context.Set<ControlMapping>().Where(x => ids.Contains(x.ControlId) || ids.Contains(x.MappingId)));
            context.RemoveRange(context.Set<security_controls>().IgnoreQueryFilters().Where(x => x.CatalogueID == recordId));
            context.Remove(catalog);
            await context.SaveChangesAsync(cancellationToken);
        });
        return true;
    }

    #endregion

    #region Catalog

    public async Task<catalogues> GetCatalog(int id, CancellationToken cancellationToken = default)
    {
        return await _dataRepository.Read<catalogues>(null, cancellationToken)
            .Include(x => x.CreatedBy)
            .Include(x => x.LastUpdatedBy)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.Id == id, cancellationToken);
    }

    /// <summary>
    /// Counts the implementations of the catalog's controls in each family by their status: "Implemented",
    /// "Partially Implemented", and every other status as not implemented.
    /// </summary>
    public async Task<List<CatalogControlStatusByFamilyAndCatalogResponseModel>> GetControlStatusByFamilyAndCatalog(int catalogId, CancellationToken cancellationToken)
    {
        var families = await _dataRepository.Read<security_controls>(null, cancellationToken)
            .Where(x => x.CatalogueID == catalogId && !x.IsDeleted)
            .Select(x => x.Family).Distinct().ToListAsync(cancellationToken);
        var statuses = await _dataRepository.Read<controlImplementation>(null, cancellationToken)
            .Where(x => !x.IsDeleted && x.Control.CatalogueID == catalogId)
            .Select(x => new { x.Control.Family, x.Status })
            .ToListAsync(cancellationToken);

        return families
            .Select(family =>
            {
                var inFamily = statuses.Where(s => s.Family == family).ToList();
                var full = inFamily.Count(s => string.Equals(s.Status, "Implemented", StringComparison.OrdinalIgnoreCase));
                var partial = inFamily.Count(s => string.Equals(s.Status, "Partially Implemented", StringComparison.OrdinalIgnoreCase));
                return new CatalogControlStatusByFamilyAndCatalogResponseModel
                {
                    Family = family,
                    FullyImplementedCount = full,
                    PartiallyImplementedCount = partial,
                    NotImplementedCount = inFamily.Count - full - partial
                };
            })
            .OrderBy(x => x.Family)
            .ToList();
    }

    public async Task<CatalogControlsResponseModel> GetSecurityControlsForCatalog(int id, CancellationToken cancellationToken)
    {
        var controls = await _dataRepository.Read<security_controls>(null, cancellationToken)
            .Where(x => x.CatalogueID == id && !x.IsDeleted)
            .OrderBy(x => x.Family).ThenBy(x => x.SortId).ThenBy(x => x.ControlId)
            .AsNoTracking()
            .ToListAsync(cancellationToken);
        return new CatalogControlsResponseModel
        {
            Controls = controls,
            ControlIds = controls.Select(x => x.Id).ToList()
        };
    }

    public async Task<IEnumerable<ControlParameter>> GetSecurityControlParameters(List<int> controlIds, CancellationToken cancellationToken)
    {
        var ids = (controlIds ?? new List<int>()).Select(x => (int?)x).ToList();
        return await _dataRepository.Read<ControlParameter>(null, cancellationToken)
            .Where(x => ids.Contains(x.SecurityControlId))
            .OrderBy(x => x.SecurityControlId).ThenBy(x => x.ParameterId)
            .AsNoTracking()
            .ToListAsync(cancellationToken);
    }

    public async Task<IEnumerable<ImplementationOption>> GetSecurityControlImplementationOptions(List<int> controlIds, CancellationToken cancellationToken)
    {
        var ids = (controlIds ?? new List<int>()).Select(x => (int?)x).ToList();
        return await _dataRepository.Read<ImplementationOption>(null, cancellationToken)
            .Where(x => ids.Contains(x.SecurityControlId))
            .OrderBy(x => x.SecurityControlId).ThenBy(x => x.Name)
            .AsNoTracking()
            .ToListAsync(cancellationToken);
    }

    public async Task<IEnumerable<ControlObjective>> GetSecurityControlObjectives(List<int> controlIds, CancellationToken cancellationToken)
    {
        var ids = controlIds ?? new List<int>();
        return await _dataRepository.Read<ControlObjective>(null, cancellationToken)
            .Where(x => ids.Contains(x.SecurityControlId))
            .OrderBy(x => x.SecurityControlId).ThenBy(x => x.Name)
            .AsNoTracking()
            .ToListAsync(cancellationToken);
    }

    public async Task<IEnumerable<controlExternalMappings>> GetSecurityControlExternalMappings(List<int> controlIds, CancellationToken cancellationToken)
    {
        var ids = (controlIds ?? new List<int>()).Select(x => (int?)x).ToList();
        return await _dataRepository.Read<controlExternalMappings>(null, cancellationToken)
            .Where(x => ids.Contains(x.ParentControlId))
            .OrderBy(x => x.ParentControlId).ThenBy(x => x.ControlId)
            .AsNoTracking()
            .ToListAsync(cancellationToken);
    }

    public async Task<catalogues> GetCatalogByGuid(string guid, CancellationToken cancellationToken)
    {
        return await _dataRepository.Read<catalogues>(null, cancellationToken)
            .Include(x => x.CreatedBy)
            .Include(x => x.LastUpdatedBy)
            .AsNoTracking()
            .FirstOrDefaultAsync(x => x.UUID == guid, cancellationToken);
    }

    /// <summary>
    /// Points the control mappings that name a control of a NIST SP 800-53 revision 4 catalog at the control of
    /// the same control id in this (revision 5) catalog. Throws InvalidOperationException when the catalog doesn't exist.
    /// </summary>
    public async Task<int> ConvertMappings(int id, CancellationToken cancellationToken)
    {
        var context = _dataRepository.GetDbContext();
        var catalog = await context.Set<catalogues>().FirstAsync(x => x.Id == id, cancellationToken);
        var legacyCatalogIds = (await context.Set<catalogues>().Where(x => x.Id != id && x.Title.Contains("800-53"))
                .Select(x => new { x.Id, x.Title }).ToListAsync(cancellationToken))
            .Where(x => IsRevision4(x.Title)).Select(x => x.Id).ToList();
        if (legacyCatalogIds.Count == 0)
            return 0;

        var currentControls = (await context.Set<security_controls>()
                .Where(x => x.CatalogueID == catalog.Id && !x.IsDeleted)
                .Select(x => new { x.Id, x.ControlId }).ToListAsync(cancellationToken))
            .Where(x => !string.IsNullOrEmpty(x.ControlId))
            .GroupBy(x => NormalizeControlId(x.ControlId))
            .ToDictionary(x => x.Key, x => x.First().Id);
        var legacyControls = await context.Set<security_controls>()
            .Where(x => legacyCatalogIds.Contains(x.CatalogueID))
            .Select(x => new { x.Id, x.ControlId }).ToDictionaryAsync(x => x.Id, x => x.ControlId, cancellationToken);
        var legacyIds = legacyControls.Keys.Select(x => (int?)x).ToList();
        var mappings = await context.Set<ControlMapping>()
            .Where(x => legacyIds.Contains(x.ControlId) || legacyIds.Contains(x.MappingId))
            .ToListAsync(cancellationToken);

        var converted = 0;
        foreach (var mapping in mappings)
        {
            var changed = false;
            if (mapping.ControlId.HasValue && legacyControls.TryGetValue(mapping.ControlId.Value, out var controlId)
                && controlId != null && currentControls.TryGetValue(NormalizeControlId(controlId), out var newControlId))
            {
                mapping.ControlId = newControlId;
                changed = true;
            }
            if (mapping.MappingId.HasValue && legacyControls.TryGetValue(mapping.MappingId.Value, out var mappedId)
                && mappedId != null && currentControls.TryGetValue(NormalizeControlId(mappedId), out var newMappedId))
            {
                mapping.MappingId = newMappedId;
                changed = true;
            }
            if (!changed) continue;
            mapping.LastUpdatedById = _requestContext.UserId;
            mapping.DateLastUpdated = DateTime.UtcNow;
            converted++;
        }
        await context.SaveChangesAsync(cancellationToken);
        return converted;
    }

    /// <summary>
    /// The catalogs with the given ids, or all catalogs when no ids are given.
    /// </summary>
    public async Task<IList<catalogues>> GetCatalogs(int[] catalogIds, CancellationToken cancellationToken)
    {
        var query = _dataRepository.Read<catalogues>(null, cancellationToken).AsNoTracking();
        if (catalogIds != null)
            query = query.Where(x => catalogIds.Contains(x.Id));
        return await query.OrderBy(x => x.Title).ToListAsync(cancellationToken);
    }

    public async Task<ImportCatalogResult> ImportCatalog(IFormFile file, CancellationToken cancellationToken)
    {
        var wrapper = await DeserializeFileContentAsync(file, cancellationToken);
        return await ImportCatalogModel(wrapper?.Catalog, cancellationToken);
    }

    /// <summary>
    /// The export without the stored records' ids: the catalog file as an import reads it.
    /// </summary>
    public async Task<CatalogExportWrapperWithoutMetadata> ExportCatalogWithoutMetadata(int id, CancellationToken cancellationToken)
    {
        var export = (await ExportCatalog(id, cancellationToken))?.Catalog;
        if (export == null)
            return null;
        return new CatalogExportWrapperWithoutMetadata
        {
            Catalog = new CatalogImportModel
            {
                UUID = export.UUID,
                Title = export.Title,
                Version = export.Version,
                DatePublished = export.DatePublished,
                LastRevisionDate = export.LastRevisionDate,
                Master = export.Master,
                URL = export.URL,
                Keywords = export.Keywords,
                Abstract = export.Abstract,
                Description = export.Description,
                DefaultName = export.DefaultName,
                DownloadURL = export.DownloadURL,
                RegulationDatePublished = export.RegulationDatePublished,
                RegulationDateModified = export.RegulationDateModified,
                SecurityControls = export.SecurityControls.Select(c => new SecurityControlImportModel
                {
                    UUID = c.UUID,
                    IsPublic = c.IsPublic,
                    ControlType = c.ControlType,
                    SubControls = c.SubControls,
                    Mappings = c.Mappings,
                    AssessmentPlan = c.AssessmentPlan,
                    PracticeLevel = c.PracticeLevel,
                    Weight = c.Weight,
                    Title = c.Title,
                    Description = c.Description,
                    ControlId = c.ControlId,
                    Family = c.Family,
                    Enhancements = c.Enhancements,
                    Parameters = c.Parameters.Select(p => new ControlParameterImportModel
                    {
                        UUID = p.UUID, ParameterId = p.ParameterId, Text = p.Text, Constraints = p.Constraints,
                        Default = p.Default, DisplayName = p.DisplayName
                    }).ToList(),
                    Ccis = c.Ccis.Select(x => new CciImportModel
                    {
                        UUID = x.UUID, Name = x.Name, Description = x.Description, ControlType = x.ControlType, PublishDate = x.PublishDate
                    }).ToList(),
                    Objectives = c.Objectives.Select(o => new ControlObjectiveImportModel
                    {
                        UUID = o.UUID, Name = o.Name, ObjectiveType = o.ObjectiveType, OtherId = o.OtherId, Description = o.Description
                    }).ToList(),
                    Tests = c.Tests.Select(t => new ControlTestImportModel { UUID = t.UUID, TestId = t.TestId, Test = t.Test }).ToList(),
                    ExternalMappings = c.ExternalMappings.Select(m => new ControlExternalMappingImportModel
                    {
                        UUID = m.UUID, Catalog = m.Catalog, ControlId = m.ControlId, Title = m.Title, MappingType = m.MappingType, Notes = m.Notes
                    }).ToList()
                }).ToList()
            }
        };
    }

    public async Task<CatalogExportWrapper> ExportCatalog(int id, CancellationToken cancellationToken)
    {
        var catalog = await GetCatalog(id, cancellationToken);
        if (catalog == null)
            return null;
        var controls = (await GetSecurityControlsForCatalog(id, cancellationToken)).Controls.ToList();
        var controlIds = controls.Select(x => x.Id).ToList();
        var nullableIds = controlIds.Select(x => (int?)x).ToList();
        var parameters = (await GetSecurityControlParameters(controlIds, cancellationToken)).ToLookup(x => x.SecurityControlId);
        var objectives = (await GetSecurityControlObjectives(controlIds, cancellationToken)).ToLookup(x => x.SecurityControlId);
        var ccis = (await _dataRepository.Read<CCI>(null, cancellationToken).Where(x => nullableIds.Contains(x.SecurityControlId))
            .AsNoTracking().ToListAsync(cancellationToken)).ToLookup(x => x.SecurityControlId);
        var tests = (await _dataRepository.Read<ControlTestPlan>(null, cancellationToken).Where(x => controlIds.Contains(x.SecurityControlId))
            .AsNoTracking().ToListAsync(cancellationToken)).ToLookup(x => x.SecurityControlId);
        var externalMappings = (await GetSecurityControlExternalMappings(controlIds, cancellationToken)).ToLookup(x => x.ParentControlId);

        return new CatalogExportWrapper
        {
            Catalog = new CatalogExportModel
            {
                Id = catalog.Id,
                UUID = catalog.UUID,
                Title = catalog.Title,
                Version = catalog.Version,
                DatePublished = catalog.DatePublished,
                LastRevisionDate = catalog.LastRevisionDate,
                Master = catalog.Master,
                URL = catalog.URL,
                Keywords = catalog.Keywords,
                Abstract = catalog.Abstract,
                Description = catalog.Description,
                DefaultName = catalog.DefaultName,
                DownloadURL = catalog.DownloadURL,
                RegulationDatePublished = catalog.RegulationDatePublished,
                RegulationDateModified = catalog.RegulationDateModified,
                SecurityControls = controls.Select(c => new SecurityControlExportModel
                {
                    Id = c.Id,
                    UUID = c.UUID,
                    IsPublic = c.IsPublic,
                    ControlType = c.ControlType,
                    SubControls = c.SubControls,
                    Mappings = c.Mappings,
                    AssessmentPlan = c.AssessmentPlan,
                    PracticeLevel = c.PracticeLevel,
                    Weight = c.Weight,
                    Title = c.Title,
                    Description = c.Description,
                    ControlId = c.ControlId,
                    Family = c.Family,
                    Enhancements = c.Enhancements,
                    Parameters = parameters[c.Id].Select(p => new ControlParameterExportModel
                    {
                        Id = p.Id, UUID = p.UUID, ParameterId = p.ParameterId, Text = p.Text, Constraints = p.Constraints,
                        Default = p.Default, DisplayName = p.DisplayName
                    }).ToList(),
                    Ccis = ccis[c.Id].Select(x => new CciExportModel
                    {
                        Id = x.Id, UUID = x.UUID, Name = x.Name, Description = x.Description, ControlType = x.ControlType,
                        PublishDate = x.PublishDate.ToString("O")
                    }).ToList(),
                    Objectives = objectives[c.Id].Select(o => new ControlObjectiveExportModel
                    {
                        Id = o.Id, UUID = o.UUID, Name = o.Name, ObjectiveType = o.ObjectiveType, OtherId = o.OtherId, Description = o.Description
                    }).ToList(),
                    Tests = tests[c.Id].Select(t => new ControlTestExportModel { Id = t.Id, UUID = t.UUID, TestId = t.TestId, Test = t.Test }).ToList(),
                    ExternalMappings = externalMappings[c.Id].Select(m => new ControlExternalMappingExportModel
                    {
                        Id = m.Id, UUID = m.UUID, Catalog = m.Catalog, ControlId = m.ControlId, Title = m.Title, MappingType = m.MappingType, Notes = m.Notes
                    }).ToList()
                }).ToList()
            }
        };
    }

    #endregion

    #region Catalog registry

    public async Task<IList<CatalogRegistryFileModel>> GetRenlaRenCatalogs(CancellationToken cancellationToken)
    {
        var registryUrl = _configuration[RegistryUrlSetting];
        if (string.IsNullOrWhiteSpace(registryUrl))
            throw new InvalidOperationException($"No catalog registry is configured ({RegistryUrlSetting}).");
        var json = await ReadTextAsync(registryUrl, cancellationToken);
        var registry = JsonConvert.DeserializeObject<CatalogRegistryContainerModel>(json) ?? new CatalogRegistryContainerModel();
        return registry.Catalogs;
    }

    public async Task<CatalogRegistryFilterResponseModel> FilterRenlaRenCatalogs(SearchModel searchCriteria, CancellationToken cancellationToken)
    {
        IEnumerable<CatalogRegistryFileModel> catalogs = await GetRenlaRenCatalogs(cancellationToken);
        var text = searchCriteria?.SimpleSearch?.Trim();
        if (!string.IsNullOrEmpty(text))
            catalogs = catalogs.Where(x => Contains(x.Title, text) || Contains(x.Originator, text) || Contains(x.Category, text)
                                           || Contains(x.Description, text) || (x.Keywords?.Any(k => Contains(k, text)) ?? false));
        var matches = catalogs.OrderBy(x => x.Title).ToList();
        if (searchCriteria is { PageSize: > 0 })
            matches = matches.Skip((Math.Max(searchCriteria.Page, 1) - 1) * searchCriteria.PageSize).Take(searchCriteria.PageSize).ToList();
        return new CatalogRegistryFilterResponseModel { TotalItems = catalogs.Count(), Catalogs = matches };
    }

    public async Task<ImportCatalogResult> AddRenlaRenCatalog(string defaultName, CancellationToken cancellationToken)
    {
        var json = await GetRenlaRenCatalogJson(defaultName, cancellationToken);
        var wrapper = JsonConvert.DeserializeObject<CatalogImportWrapper>(json);
        if (wrapper?.Catalog == null)
            return new ImportCatalogResult { Success = false, Message = $"The registry catalog {defaultName} holds no catalog." };
        if (await CatalogExists(wrapper.Catalog.UUID, cancellationToken))
            return new ImportCatalogResult { Success = false, Message = $"Catalog {wrapper.Catalog.Title} already exists." };
        wrapper.Catalog.DefaultName ??= defaultName;
        return await ImportCatalogModel(wrapper.Catalog, cancellationToken);
    }

    /// <summary>
    /// The installed catalogs of which the registry holds a later revision.
    /// </summary>
    public async Task<List<CatalogTitleResponseModel>> GetUpdatableCatalogs(CancellationToken cancellationToken)
    {
        var registry = await GetRenlaRenCatalogs(cancellationToken);
        var installed = await _dataRepository.Read<catalogues>(null, cancellationToken).AsNoTracking().ToListAsync(cancellationToken);
        return installed
            .Where(c => registry.Any(r => string.Equals(r.Uuid, c.UUID, StringComparison.OrdinalIgnoreCase)
                                          && r.LastRevisionDate > (c.LastRevisionDate ?? DateTime.MinValue)))
            .Select(c => new CatalogTitleResponseModel { Id = c.Id, Title = c.Title, UUID = c.UUID })
            .OrderBy(x => x.Title)
            .ToList();
    }

    public async Task<CatalogFileValidationResult> CatalogFileUploadValidation(IFormFile file, CancellationToken cancellationToken)
    {
        var wrapper = await DeserializeFileContentAsync(file, cancellationToken);
        var uuid = wrapper?.Catalog?.UUID;
        var existing = string.IsNullOrEmpty(uuid) ? null : await GetCatalogByGuid(uuid, cancellationToken);
        return new CatalogFileValidationResult
        {
            IsValid = wrapper?.Catalog != null,
            ExistingCatalog = existing != null,
            ExistingCatalogId = existing?.Id,
            Title = wrapper?.Catalog?.Title
        };
    }

    /// <summary>
    /// Imports the file as a new catalog; a catalog of the same UUID stays, archived: its controls marked archived
    /// and no longer the latest version, its title marked archived and its UUID replaced, so that the UUID names
    /// the imported one.
    /// </summary>
    public async Task<ImportCatalogResult> ImportByArchivingExistingCatalog(IFormFile file, CancellationToken cancellationToken)
    {
        var wrapper = await DeserializeFileContentAsync(file, cancellationToken);
        if (wrapper?.Catalog == null)
            return new ImportCatalogResult { Success = false, Message = "The file holds no catalog." };

        var context = _dataRepository.GetDbContext();
        var existing = string.IsNullOrEmpty(wrapper.Catalog.UUID)
            ? null
            : await context.Set<catalogues>().FirstOrDefaultAsync(x => x.UUID == wrapper.Catalog.UUID, cancellationToken);
        if (existing != null)
        {
            var now = DateTime.UtcNow;
            existing.UUID = Guid.NewGuid().ToString();
            existing.Title = $"{existing.Title} (archived {now:yyyy-MM-dd})";
            existing.Master = false;
            existing.LastUpdatedById = _requestContext.UserId;
            existing.DateLastUpdated = now;
            foreach (var control in await context.Set<security_controls>().Where(x => x.CatalogueID == existing.Id).ToListAsync(cancellationToken))
            {
                control.Archived = true;
                control.IsLatestVersion = false;
            }
            await context.SaveChangesAsync(cancellationToken);
        }
        return await ImportCatalogModel(wrapper.Catalog, cancellationToken);
    }

    public async Task<CatalogImportWrapper> DeserializeFileContentAsync(IFormFile file, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(file);
        using var reader = new StreamReader(file.OpenReadStream());
        var json = await reader.ReadToEndAsync(cancellationToken);
        return JsonConvert.DeserializeObject<CatalogImportWrapper>(json);
    }

    public async Task<FormFile> GetRenlaRenCatalogUpdateFile(string defaultName, CancellationToken cancellationToken = default)
    {
        var json = await GetRenlaRenCatalogJson(defaultName, cancellationToken);
        var bytes = Encoding.UTF8.GetBytes(json);
        var fileName = defaultName.EndsWith(".json", StringComparison.OrdinalIgnoreCase) ? defaultName : defaultName + ".json";
        return new FormFile(new MemoryStream(bytes), 0, bytes.Length, "file", fileName)
        {
            Headers = new HeaderDictionary(),
            ContentType = "application/json"
        };
    }

    /// <summary>
    /// The catalog file of the registry entry of this default name, read from the entry's download address.
    /// </summary>
    public async Task<string> GetRenlaRenCatalogJson(string defaultName, CancellationToken cancellationToken)
    {
        var entry = (await GetRenlaRenCatalogs(cancellationToken))
            .FirstOrDefault(x => string.Equals(x.DefaultName, defaultName, StringComparison.OrdinalIgnoreCase));
        if (entry == null || string.IsNullOrEmpty(entry.DownloadUrl))
            throw new KeyNotFoundException($"The catalog registry has no catalog {defaultName}.");
        return await ReadTextAsync(entry.DownloadUrl, cancellationToken);
    }

    public async Task<string> GetDefaultNameFromRegistryFile(string uuid, CancellationToken cancellationToken = default)
    {
        return (await GetRenlaRenCatalogs(cancellationToken))
            .FirstOrDefault(x => string.Equals(x.Uuid, uuid, StringComparison.OrdinalIgnoreCase))?.DefaultName;
    }

    #endregion

    #region UCF

    public async Task<string> GetUcfMyAccount(IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken)
    {
        using var client = await NewUcfClient(coreSettings, cancellationToken);
        var response = await client.GetAsync("/my-account", cancellationToken);
        if (!response.IsSuccessStatusCode)
            return null;
        return await response.Content.ReadAsStringAsync(cancellationToken);
    }

    /// <summary>
    /// The account is active when its subscription expires later than now.
    /// </summary>
    public bool IsUcfSubscriptionActive(string jsonString, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(jsonString))
            return false;
        var account = JObject.Parse(jsonString);
        var expires = account.GetValue("SubscriptionExpires", StringComparison.OrdinalIgnoreCase)
                      ?? account.GetValue("subscription_expires", StringComparison.OrdinalIgnoreCase);
        return expires != null && expires.Type != JTokenType.Null && expires.ToObject<DateTime>() > DateTime.UtcNow;
    }

    public List<UcfAdListModel> ParseAuthorityDocumentListModel(string jsonString, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(jsonString))
            return new List<UcfAdListModel>();
        var account = JObject.Parse(jsonString);
        var documents = account.GetValue("AuthorityDocuments", StringComparison.OrdinalIgnoreCase)
                        ?? account.GetValue("authority_documents", StringComparison.OrdinalIgnoreCase);
        return documents?.ToObject<List<UcfAdListModel>>() ?? new List<UcfAdListModel>();
    }

    public async Task<List<UcfAdListModel>> GetAuthorityDocumentListDetails(List<UcfAdListModel> adListModel, IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken)
    {
        var installed = (await _dataRepository.Read<catalogues>(null, cancellationToken)
                .Where(x => x.ExternalId != null).Select(x => x.ExternalId).ToListAsync(cancellationToken))
            .ToHashSet();
        using var client = await NewUcfClient(coreSettings, cancellationToken);
        foreach (var ad in adListModel ?? new List<UcfAdListModel>())
        {
            var response = await client.GetAsync($"/authority-document/{ad.Id}", cancellationToken);
            if (response.IsSuccessStatusCode)
            {
                var details = JsonConvert.DeserializeObject<UcfAdDetailsModel>(await response.Content.ReadAsStringAsync(cancellationToken));
                ad.Name = details?.Name ?? ad.Name;
                ad.Originator = details?.Originator ?? ad.Originator;
                ad.Version = details?.Version ?? ad.Version;
                ad.DatePublished = details?.DatePublished ?? ad.DatePublished;
            }
            ad.IsInstalled = installed.Contains(ad.Id.ToString());
        }
        return adListModel;
    }

    public async Task<UcfAdDetailsModel> GetAuthorityDocumentDetails(int id, IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken)
    {
        using var client = await NewUcfClient(coreSettings, cancellationToken);
        var response = await client.GetAsync($"/authority-document/{id}", cancellationToken);
        response.EnsureSuccessStatusCode();
        var details = JsonConvert.DeserializeObject<UcfAdDetailsModel>(await response.Content.ReadAsStringAsync(cancellationToken));
        details.Id = id;
        var citations = await client.GetAsync($"/authority-document/{id}/citations", cancellationToken);
        citations.EnsureSuccessStatusCode();
        details.Citations = JsonConvert.DeserializeObject<List<UcfCitationModel>>(await citations.Content.ReadAsStringAsync(cancellationToken))
                            ?? new List<UcfCitationModel>();
        return details;
    }

    public async Task<ImportCatalogResult> CreateCatalogFromUcfAd(UcfAdDetailsModel model, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(model);
        if (await IsUcfCatalogInstalled(model.Id, cancellationToken))
            return new ImportCatalogResult { Success = false, Message = $"Catalog {model.Name} is already installed." };
        var creation = UcfAdToCatalogCreationModel(model, cancellationToken);
        var catalog = await Create(creation, cancellationToken);
        await CreateUcfMetadata(catalog.Id, model, cancellationToken);
        return new ImportCatalogResult
        {
            Success = true,
            Message = $"Catalog {catalog.Title} created.",
            CatalogId = catalog.Id,
            ImportedItemCount = creation.SecurityControls.Count + creation.SecurityControls.Sum(x => x.Objectives.Count)
        };
    }

    public async Task<bool> IsUcfCatalogInstalled(int id, CancellationToken cancellationToken)
    {
        var externalId = id.ToString();
        return await _dataRepository.Read<catalogues>(null, cancellationToken).AnyAsync(x => x.ExternalId == externalId, cancellationToken);
    }

    public async Task<bool> HasUcfApiKey()
    {
        var tenant = await _dataRepository.GetDbContext().Tenants.AsNoTracking()
            .FirstOrDefaultAsync(x => x.Id == _requestContext.TenantId);
        return !string.IsNullOrEmpty(tenant?.ucfApiKey) && tenant.UcfApiKeyExpiration > DateTime.UtcNow;
    }

    /// <summary>
    /// A UCF authority document as a catalog: each citation a control (its UCF id as OtherId, its reference as
    /// control id), each common control a citation maps to an objective of that control.
    /// </summary>
    public CatalogCreationModel UcfAdToCatalogCreationModel(UcfAdDetailsModel model, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(model);
        return new CatalogCreationModel
        {
            UUID = Guid.NewGuid().ToString(),
            Title = model.Name,
            Description = model.Description,
            Originator = model.Originator,
            Version = model.Version,
            URL = model.Url,
            DatePublished = model.DatePublished,
            LastRevisionDate = model.DateModified,
            ExternalId = model.Id.ToString(),
            SecurityControls = (model.Citations ?? new List<UcfCitationModel>()).Select(c => new SecurityControlCreationModel
            {
                UUID = Guid.NewGuid().ToString(),
                OtherId = c.Id.ToString(),
                ControlId = c.Reference,
                SortId = c.Reference,
                Title = c.Reference,
                Description = c.Guidance,
                ControlType = "Stand-Alone",
                Objectives = (c.CommonControls ?? new List<UcfCommonControlModel>()).Select(cc => new ControlObjectiveCreationModel
                {
                    UUID = Guid.NewGuid().ToString(),
                    OtherId = cc.Id.ToString(),
                    Name = cc.Name,
                    Description = cc.Description,
                    ObjectiveType = "UCF Common Control"
                }).ToList()
            }).ToList()
        };
    }

    /// <summary>
    /// The authority document as a catalog file against the installed catalog: controls matched by control id (the
    /// citation's reference) and objectives by their UCF id keep the installed UUIDs, so the update's differencing
    /// sees them as the same records.
    /// </summary>
    public CatalogImportModel UcfUpdateProcessAdToCatalogImportModel(UcfAdDetailsModel model, CatalogExportWrapper existingCatalog, CancellationToken cancellationToken)
    {
        var creation = UcfAdToCatalogCreationModel(model, cancellationToken);
        var existing = existingCatalog?.Catalog;
        var existingControls = existing?.SecurityControls?.ToList() ?? new List<SecurityControlExportModel>();
        return new CatalogImportModel
        {
            UUID = existing?.UUID ?? creation.UUID,
            Title = creation.Title,
            Version = creation.Version,
            DatePublished = creation.DatePublished,
            LastRevisionDate = creation.LastRevisionDate,
            Master = existing?.Master ?? false,
            URL = creation.URL,
            Keywords = existing?.Keywords,
            Abstract = existing?.Abstract,
            Description = creation.Description,
            DefaultName = existing?.DefaultName,
            DownloadURL = existing?.DownloadURL,
            SecurityControls = creation.SecurityControls.Select(c =>
            {
                var match = existingControls.FirstOrDefault(x => x.ControlId == c.ControlId);
                var matchObjectives = match?.Objectives?.ToList() ?? new List<ControlObjectiveExportModel>();
                return new SecurityControlImportModel
                {
                    UUID = match?.UUID ?? c.UUID,
                    ControlType = c.ControlType,
                    Title = c.Title,
                    Description = c.Description,
                    ControlId = c.ControlId,
                    Family = match?.Family,
                    Parameters = new List<ControlParameterImportModel>(),
                    Ccis = new List<CciImportModel>(),
                    Tests = new List<ControlTestImportModel>(),
                    ExternalMappings = new List<ControlExternalMappingImportModel>(),
                    Objectives = c.Objectives.Select(o => new ControlObjectiveImportModel
                    {
                        UUID = matchObjectives.FirstOrDefault(x => x.OtherId == o.OtherId)?.UUID ?? o.UUID,
                        Name = o.Name,
                        ObjectiveType = o.ObjectiveType,
                        OtherId = o.OtherId,
                        Description = o.Description
                    }).ToList()
                };
            }).ToList()
        };
    }

    /// <summary>
    /// Records for the catalog which UCF authority document (and version) it was made from, replacing what was
    /// recorded before.
    /// </summary>
    public async Task CreateUcfMetadata(int catalogId, UcfAdDetailsModel ucfAdDetails, CancellationToken cancellationToken)
    {
        var context = _dataRepository.GetDbContext();
        var key = catalogId.ToString();
        context.RemoveRange(context.Set<metadata>().Where(x => x.Module == UcfMetadataModule && x.ExternalKey == key));
        var now = DateTime.UtcNow;
        foreach (var (field, value) in new[]
                 {
                     ("UcfAuthorityDocumentId", ucfAdDetails.Id.ToString()),
                     ("UcfAuthorityDocumentVersion", ucfAdDetails.Version),
                     ("UcfAuthorityDocumentUpdated", now.ToString("O"))
                 })
        {
            context.Add(new metadata
            {
                TenantsId = _requestContext.TenantId, Active = true, Module = UcfMetadataModule, ExternalKey = key,
                Field = field, Value = value, ReadOnly = true, CreatedById = _requestContext.UserId,
                LastUpdatedById = _requestContext.UserId, DateCreated = now, DateLastUpdated = now
            });
        }
        await context.SaveChangesAsync(cancellationToken);
    }

    #endregion

    #region Mapping reports

    /// <summary>
    /// Each catalog with the number of control mappings its controls take part in.
    /// </summary>
    public async Task<List<CatalogMappingsReportModel>> GetCatalogsWithMappings(CancellationToken cancellationToken = default)
    {
        return await MappingsReport(_dataRepository.Read<catalogues>(null, cancellationToken), cancellationToken);
    }

    public async Task<List<CatalogMappingsReportModel>> GetInstalledUcfCatalogs(CancellationToken cancellationToken = default)
    {
        return await MappingsReport(_dataRepository.Read<catalogues>(null, cancellationToken)
            .Where(x => x.ExternalId != null && x.ExternalId != ""), cancellationToken);
    }

    /// <summary>
    /// For each compared catalog: which controls of the source catalog are mapped directly to one of its controls,
    /// and which are gaps.
    /// </summary>
    public async Task<ControlFrameworkGapReportResponseModel> GetControlFrameworkGapReport(int sourceCatalogId, List<int> compareCatalogIds, CancellationToken cancellationToken = default)
    {
        return await FrameworkReport(sourceCatalogId, compareCatalogIds, false, cancellationToken);
    }

    /// <summary>
    /// As the gap report, but a source control also overlaps a compared catalog's control when both are mapped to
    /// one same control (e.g. a UCF common control) of a third catalog.
    /// </summary>
    public async Task<ControlFrameworkGapReportResponseModel> GetUcfControlOverlapReport(int sourceCatalogId, List<int> compareCatalogIds, CancellationToken cancellationToken = default)
    {
        return await FrameworkReport(sourceCatalogId, compareCatalogIds, true, cancellationToken);
    }

    public async Task<List<catalogues>> GetCMMCCatalogs(CancellationToken cancellationToken)
    {
        return await _dataRepository.Read<catalogues>(null, cancellationToken)
            .Where(x => x.Title.Contains("CMMC") || x.DefaultName.Contains("cmmc"))
            .AsNoTracking()
            .OrderBy(x => x.Title)
            .ToListAsync(cancellationToken);
    }

    #endregion

    #region helpers

    private async Task<ImportCatalogResult> ImportCatalogModel(CatalogImportModel model, CancellationToken cancellationToken)
    {
        if (model == null)
            return new ImportCatalogResult { Success = false, Message = "The file holds no catalog." };
        var creation = new CatalogCreationModel
        {
            UUID = model.UUID,
            Title = model.Title,
            Version = model.Version,
            DatePublished = model.DatePublished,
            LastRevisionDate = model.LastRevisionDate,
            Master = model.Master,
            URL = model.URL,
            Keywords = model.Keywords,
            Abstract = model.Abstract,
            Description = model.Description,
            DefaultName = model.DefaultName,
            DownloadURL = model.DownloadURL,
            RegulationDatePublished = model.RegulationDatePublished,
            RegulationDateModified = model.RegulationDateModified,
            SecurityControls = (model.SecurityControls ?? Enumerable.Empty<SecurityControlImportModel>()).Select(c => new SecurityControlCreationModel
            {
                UUID = c.UUID,
                IsPublic = c.IsPublic,
                ControlType = c.ControlType,
                SubControls = c.SubControls,
                Mappings = c.Mappings,
                AssessmentPlan = c.AssessmentPlan,
                PracticeLevel = c.PracticeLevel,
                Weight = c.Weight,
                Title = c.Title,
                Description = c.Description,
                ControlId = c.ControlId,
                Family = c.Family,
                Enhancements = c.Enhancements,
                Parameters = (c.Parameters ?? Enumerable.Empty<ControlParameterImportModel>()).Select(p => new ControlParameterCreateModel
                {
                    UUID = p.UUID, ParameterId = p.ParameterId, Text = p.Text, Constraints = p.Constraints, Default = p.Default, DisplayName = p.DisplayName
                }).ToList(),
                Ccis = (c.Ccis ?? Enumerable.Empty<CciImportModel>()).Select(x => new CciCreateModel
                {
                    UUID = x.UUID, Name = x.Name, Description = x.Description, ControlType = x.ControlType,
                    PublishDate = DateTime.TryParse(x.PublishDate, out var published) ? published : default
                }).ToList(),
                Objectives = (c.Objectives ?? Enumerable.Empty<ControlObjectiveImportModel>()).Select(o => new ControlObjectiveCreationModel
                {
                    UUID = o.UUID, Name = o.Name, ObjectiveType = o.ObjectiveType, OtherId = o.OtherId, Description = o.Description
                }).ToList(),
                Tests = (c.Tests ?? Enumerable.Empty<ControlTestImportModel>()).Select(t => new ControlTestPlanCreateModel
                {
                    UUID = t.UUID, TestId = t.TestId, Test = t.Test
                }).ToList(),
                ExternalMappings = (c.ExternalMappings ?? Enumerable.Empty<ControlExternalMappingImportModel>()).Select(m => new ControlExternalMappingCreationModel
                {
                    UUID = m.UUID, Catalog = m.Catalog, ControlId = m.ControlId, Title = m.Title, MappingType = m.MappingType, Notes = m.Notes
                }).ToList()
            }).ToList()
        };

        var catalog = await Create(creation, cancellationToken);
        var count = creation.SecurityControls.Sum(c => 1 + c.Parameters.Count + c.Ccis.Count + c.Objectives.Count + c.Tests.Count + c.ExternalMappings.Count);
        _logger.LogInformation("Imported catalog {Title} ({Count} records)", catalog.Title, count);
        return new ImportCatalogResult
        {
            Success = true,
            Message = $"Catalog {catalog.Title} imported.",
            CatalogId = catalog.Id,
            ImportedItemCount = count
        };
    }

    private async Task<bool> CatalogExists(string uuid, CancellationToken cancellationToken)
    {
        return !string.IsNullOrEmpty(uuid)
               && await _dataRepository.Read<catalogues>(null, cancellationToken).AnyAsync(x => x.UUID == uuid, cancellationToken);
    }

    private async Task<List<CatalogMappingsReportModel>> MappingsReport(IQueryable<catalogues> catalogs, CancellationToken cancellationToken)
    {
        var mappings = _dataRepository.Read<ControlMapping>(null, cancellationToken);
        return await catalogs
            .Select(x => new CatalogMappingsReportModel
            {
                Id = x.Id,
                Title = x.Title,
                UUID = x.UUID,
                ExternalId = x.ExternalId,
                MappingCount = mappings.Count(m => m.Control.CatalogueID == x.Id || m.Mapping.CatalogueID == x.Id)
            })
            .OrderBy(x => x.Title)
            .ToListAsync(cancellationToken);
    }

    private async Task<ControlFrameworkGapReportResponseModel> FrameworkReport(int sourceCatalogId, List<int> compareCatalogIds,
        bool throughSharedControls, CancellationToken cancellationToken)
    {
        var compareIds = compareCatalogIds ?? new List<int>();
        var catalogIds = compareIds.Append(sourceCatalogId).ToList();
        var catalogs = await _dataRepository.Read<catalogues>(null, cancellationToken)
            .Where(x => catalogIds.Contains(x.Id)).Select(x => new { x.Id, x.Title }).ToDictionaryAsync(x => x.Id, x => x.Title, cancellationToken);
        if (!catalogs.ContainsKey(sourceCatalogId))
            throw new KeyNotFoundException($"Catalog {sourceCatalogId} not found.");

        var sourceControls = await _dataRepository.Read<security_controls>(null, cancellationToken)
            .Where(x => x.CatalogueID == sourceCatalogId && !x.IsDeleted)
            .OrderBy(x => x.SortId).ThenBy(x => x.ControlId)
            .Select(x => new { x.Id, x.ControlId, x.Title })
            .ToListAsync(cancellationToken);
        var controlCatalog = await _dataRepository.Read<security_controls>(null, cancellationToken)
            .Where(x => !x.IsDeleted).Select(x => new { x.Id, x.CatalogueID })
            .ToDictionaryAsync(x => x.Id, x => x.CatalogueID, cancellationToken);
        var pairs = (await _dataRepository.Read<ControlMapping>(null, cancellationToken)
                .Where(x => x.ControlId != null && x.MappingId != null)
                .Select(x => new { ControlId = x.ControlId.Value, MappingId = x.MappingId.Value })
                .ToListAsync(cancellationToken))
            .SelectMany(x => new[] { (x.ControlId, x.MappingId), (x.MappingId, x.ControlId) })
            .ToLookup(x => x.Item1, x => x.Item2);

        HashSet<int> Linked(int controlId)
        {
            var linked = pairs[controlId].ToHashSet();
            if (throughSharedControls)
                foreach (var shared in linked.ToList())
                    linked.UnionWith(pairs[shared].Where(x => x != controlId));
            return linked;
        }

        var linkedBySource = sourceControls.ToDictionary(x => x.Id, x => Linked(x.Id));
        var report = new ControlFrameworkGapReportResponseModel
        {
            SourceCatalogId = sourceCatalogId,
            SourceCatalogTitle = catalogs[sourceCatalogId],
            SourceControlCount = sourceControls.Count,
            Comparisons = new List<ControlFrameworkGapReportItemModel>()
        };
        foreach (var compareId in compareIds.Where(catalogs.ContainsKey).Distinct())
        {
            var covered = sourceControls
                .Where(s => linkedBySource[s.Id].Any(l => controlCatalog.TryGetValue(l, out var catalogId) && catalogId == compareId))
                .ToList();
            var gaps = sourceControls.Except(covered).ToList();
            report.Comparisons.Add(new ControlFrameworkGapReportItemModel
            {
                CatalogId = compareId,
                CatalogTitle = catalogs[compareId],
                MappedControlCount = covered.Count,
                GapControlCount = gaps.Count,
                CoveragePercent = sourceControls.Count == 0 ? 0 : Math.Round(100m * covered.Count / sourceControls.Count, 2),
                GapControls = gaps.Select(g => string.IsNullOrEmpty(g.Title) ? g.ControlId : $"{g.ControlId} {g.Title}").ToList()
            });
        }
        return report;
    }

    private async Task<HttpClient> NewUcfClient(IOptions<CoreSettings> coreSettings, CancellationToken cancellationToken)
    {
        var tenant = await _dataRepository.GetDbContext().Tenants.AsNoTracking()
            .FirstOrDefaultAsync(x => x.Id == _requestContext.TenantId, cancellationToken);
        if (string.IsNullOrEmpty(tenant?.ucfApiKey))
            throw new ArgumentException("UCF API key not found.");
        var apiKey = new Encryptor(coreSettings.Value).Decrypt(tenant.ucfApiKey);
        var client = new HttpClient { BaseAddress = new Uri(UcfBaseUrl) };
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", apiKey);
        return client;
    }

    /// <summary>
    /// Reads an http(s) address, or a file path (a registry kept on this machine).
    /// </summary>
    private static async Task<string> ReadTextAsync(string location, CancellationToken cancellationToken)
    {
        if (Uri.TryCreate(location, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
        {
            using var client = new HttpClient();
            return await client.GetStringAsync(uri, cancellationToken);
        }
        return await File.ReadAllTextAsync(uri?.IsFile == true ? uri.LocalPath : location, cancellationToken);
    }

    private security_controls NewControl(int catalogId, string uuid, string controlId, string title, string description, string family,
        string controlType, DateTime now) => new()
    {
        CatalogueID = catalogId,
        UUID = string.IsNullOrEmpty(uuid) ? Guid.NewGuid().ToString() : uuid,
        ControlId = controlId,
        Title = title,
        Description = description,
        Family = family,
        ControlType = controlType,
        IsLatestVersion = true,
        TenantsId = _requestContext.TenantId,
        CreatedById = _requestContext.UserId,
        LastUpdatedById = _requestContext.UserId,
        DateCreated = now,
        DateLastUpdated = now
    };

    private ControlParameter NewParameter(string uuid, string parameterId, string text, string constraints, string defaultValue,
        string displayName, DateTime now, string dataType = null, string guidance = null) => new()
    {
        UUID = string.IsNullOrEmpty(uuid) ? Guid.NewGuid().ToString() : uuid,
        ParameterId = parameterId, Text = text, Constraints = constraints, Default = defaultValue, DisplayName = displayName,
        DataType = dataType, Guidance = guidance,
        TenantsId = _requestContext.TenantId, CreatedById = _requestContext.UserId, LastUpdatedById = _requestContext.UserId,
        DateCreated = now, DateLastUpdated = now
    };

    private ControlObjective NewObjective(string uuid, string name, string objectiveType, string otherId, string description, DateTime now) => new()
    {
        UUID = string.IsNullOrEmpty(uuid) ? Guid.NewGuid().ToString() : uuid,
        Name = name, ObjectiveType = objectiveType, OtherId = otherId, Description = description,
        TenantsId = _requestContext.TenantId, CreatedById = _requestContext.UserId, LastUpdatedById = _requestContext.UserId,
        DateCreated = now, DateLastUpdated = now
    };

    private CCI NewCci(string uuid, string name, string description, string controlType, DateTime publishDate, DateTime now) => new()
    {
        UUID = string.IsNullOrEmpty(uuid) ? Guid.NewGuid().ToString() : uuid,
        Name = name, Description = description, ControlType = controlType, PublishDate = publishDate,
        TenantsId = _requestContext.TenantId, CreatedById = _requestContext.UserId, LastUpdatedById = _requestContext.UserId,
        DateCreated = now, DateLastUpdated = now
    };

    private ControlTestPlan NewTest(int controlId, string uuid, string testId, string test, string defaultText, DateTime now) => new()
    {
        SecurityControlId = controlId,
        UUID = string.IsNullOrEmpty(uuid) ? Guid.NewGuid().ToString() : uuid,
        TestId = testId, Test = test, DefaultText = defaultText,
        TenantsId = _requestContext.TenantId, CreatedById = _requestContext.UserId, LastUpdatedById = _requestContext.UserId,
        DateCreated = now, DateLastUpdated = now
    };

    private static bool Contains(string value, string text) =>
        value != null && value.Contains(text, StringComparison.OrdinalIgnoreCase);

    private static bool IsRevision4(string title)
    {
        var t = title.ToLowerInvariant().Replace(" ", "");
        return t.Contains("rev4") || t.Contains("revision4") || t.Contains("r4");
    }

    private static string NormalizeControlId(string controlId) => controlId.Trim().ToUpperInvariant();

    #endregion
}
