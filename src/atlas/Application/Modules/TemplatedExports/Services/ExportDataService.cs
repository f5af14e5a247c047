/*
 * Builds the export data for one security plan by reading the plan and its related records through
 * the repository and mapping them with AutoMapper into export models. RetrieveSecurityPlanData is
 * the entry point: it loads the plan, attaches its custom fields, then calls one helper per
 * section (issues, assets, most recent assessment, interconnections, roles, ports, cryptography,
 * privacy, references, classifications, leveraged authorizations, control implementations) and
 * stores each result on the export model. Custom fields follow one pattern throughout: find the
 * module id by its informal name, load that module's form tabs with their fields and only the
 * values of one parent record, then turn those fields into custom field models through
 * MapCustomFields. All queries share the one injected repository and are awaited one after
 * another.
 */
using Atlas.Application.Modules.TemplatedExports.ServicesContracts;
using Atlas.ExportModels;
using Atlas.RepositoryContracts;
using AutoMapper;
using atlas.Models;
using Atlas.Models;
using MassTransit.Initializers;
using Microsoft.EntityFrameworkCore;
using Entity = Atlas.Models.EntityBase;

namespace Atlas.Application.Modules.TemplatedExports.Services;

public class ExportDataService : IExportDataService
{
    /// <summary>
    /// Source of every query in this class; the entities come from its Read&lt;T&gt; method, and
    /// GetAssetsForSecurityPlan also changes the command timeout on its DbContext.
    /// </summary>
    private readonly IAtlasDataRepository _atlasDataRepository;
    /// <summary>
    /// Converts the loaded entities to their export models; the property mappings live in the
    /// AutoMapper profiles, not here.
    /// </summary>
    private readonly IMapper _mapper;
    
    public ExportDataService(IAtlasDataRepository atlasDataRepository, IMapper mapper)
    {
        _atlasDataRepository = atlasDataRepository;
        _mapper = mapper;
    }

    #region Document Builder Mappings
    
    /// <summary>
    /// Returns the full export model for the plan with the given id; the plan row is loaded with
    /// its officials, owner, manager and creator so the mapper can fill those people in one query.
    /// </summary>
    public async Task<SecurityPlanExportModel?> RetrieveSecurityPlanData(int securityPlanId, CancellationToken cancellationToken)
    {
        // Get the security plan
        security_plans? securityPlan = await _atlasDataRepository.Read<security_plans>(null, cancellationToken)
            .Include(x => x.PlanAuthorizingOfficial)
            .Include(x => x.PlanInformationSystemSecurityOfficer)
            .Include(x => x.SystemOwner)
            .Include(x => x.SystemSecurityManager)
            .Include(x => x.CreatedBy)
            .FirstOrDefaultAsync(x => x.Id == securityPlanId, cancellationToken);
        
        // Map and get the custom fields
        SecurityPlanExportModel securityPlanExport = _mapper.Map<SecurityPlanExportModel>(securityPlan);
        // The plan's custom fields are looked up by the module whose informal name is
        // "securityplans"; its id limits the form tabs to that module.
        int moduleId = await _atlasDataRepository.Read<Module>(null, cancellationToken)
            .FirstOrDefaultAsync(x => x.RenlaRenInformalName == "securityplans", cancellationToken)
            .Select(x => x.Id);
        // The filtered ThenInclude loads, for each field, only the values that belong to this
        // plan, so the values left on each field are this plan's answers.
        List<FormTab> formTabs = await _atlasDataRepository.Read<FormTab>(null, cancellationToken)
            .Include(x => x.FormFields)
            .ThenInclude(x => x.FormFieldValues.Where(ff => ff.ParentId == securityPlanId && ff.ParentModule == "securityplans"))
            .Where(x => x.ModuleId == moduleId)
            .ToListAsync(cancellationToken);
        // Keeps only fields that have a value for this plan, so a field that was never filled in
        // for the plan produces no custom field entry.
        List<FormField> formFields = formTabs.SelectMany(x => x.FormFields.Where(ff => ff.FormFieldValues.Any(ffv => ffv.ParentModule == "securityplans" && ffv.ParentId == securityPlanId))).ToList();
        // Uses the mapped export id as the parent id of each custom field, which matches
        // securityPlanId when the plan was found.
        securityPlanExport.CustomFields = MapCustomFields(formFields, securityPlanExport.Id);

        // The sections are filled one at a time, each awaited before the next starts, since all of
        // them run on the same repository and an EF Core context does not support overlapping
        // operations. Only the issue and asset loaders receive the caller's token; the later
        // helpers run with no cancellation.
        securityPlanExport.Issues = await RetrieveSSPIssueData(securityPlanId, cancellationToken);
        securityPlanExport.Assets = await GetAssetsForSecurityPlan(securityPlanId, cancellationToken);
        securityPlanExport.MostRecentAssessment = await GetMostRecentAssessmentForSecurityPlan(securityPlanId);
        securityPlanExport.Interconnections = await GetInterconnectionsForSecurityPlan(securityPlanId);
        securityPlanExport.SystemRoles = await GetSystemRolesForSecurityPlan(securityPlanId);
        securityPlanExport.PortsAndProtocols = await GetPortsAndProtocolsForSecurityPlan(securityPlanId);
        securityPlanExport.Cryptography = await GetCryptographyForSecurityPlan(securityPlanId);
        securityPlanExport.Privacy = await GetPrivacyForSecurityPlan(securityPlanId);
        securityPlanExport.References = await GetReferencesForSecurityPlan(securityPlanId);
        securityPlanExport.Classifications = await GetClassificationsForSecurityPlan(securityPlanId);
        securityPlanExport.LeveragedAuthorizations = await GetLeveragedAuthorizationsForSecurityPlan(securityPlanId);
        securityPlanExport.ControlImplementations = await GetControlImplementationsForSecurityPlan(securityPlanId);
        
        return securityPlanExport;
    }

    /// <summary>
    /// Returns the issues linked to the plan either directly through SecurityPlanId or as children
    /// whose parent module is "securityplans", with each issue's custom fields attached.
    /// </summary>
    public async Task<List<IssueExportModel>> RetrieveSSPIssueData(int securityPlanId, CancellationToken cancellationToken)
    {
        // Get the security plan issues and return a list of issues export models
        List<issues> sspIssues = await _atlasDataRepository.Read<issues>(null, cancellationToken)
            .Include(x => x.IssueOwner)
            .Include(x => x.Screener)
            .Include(x => x.Facility)
            .Include(x => x.Org)
            .Include(x => x.CreatedBy)
            .Include(x => x.QualityAssurer)
            .Include(x => x.Deviations)
            .Where(x => x.SecurityPlanId == securityPlanId || (x.ParentId == securityPlanId && x.ParentModule == "securityplans"))
            .ToListAsync(cancellationToken);
        
        // Get the custom fields
        int moduleId = await _atlasDataRepository.Read<Module>(null, cancellationToken).FirstOrDefaultAsync(x => x.RenlaRenInformalName == "issues", cancellationToken).Select(x => x.Id);
        // Collects the fields of every issue in one list; each export model later picks out its
        // own fields by matching value parent ids.
        List<FormField> customFields = new List<FormField>();
        foreach (issues issue in sspIssues)
        {
            // One form tab query runs per issue, so the number of round trips grows with the
            // number of issues; the filtered include keeps only the values of the current issue.
            List<FormTab> formTabs = await _atlasDataRepository.Read<FormTab>(null, cancellationToken)
                .Include(x => x.FormFields)
                .ThenInclude(x => x.FormFieldValues.Where(y => y.ParentId == issue.Id && y.ParentModule == "issues"))
                .Where(x => x.ModuleId == moduleId)
                .ToListAsync(cancellationToken);
            // Get the form fields that are used in the issue
            List<FormField> formFields = formTabs
                .SelectMany(x => x.FormFields
                    .Where(ff => ff.FormFieldValues.Any(fv => fv.ParentModule == "issues")))
                .ToList();
            // A field used by several issues can be added once per issue, each time carrying the
            // values loaded for that query.
            customFields.AddRange(formFields);
        }
        // Map the issues to the export model
        List<IssueExportModel> issueExports = _mapper.Map<List<IssueExportModel>>(sspIssues);
        
        // Map the custom fields to the issues
        foreach (IssueExportModel issueExport in issueExports)
        {
            // Matches fields to this issue by the parent id of their values; MapCustomFields then
            // reads the value from each matching field.
            issueExport.CustomFields = MapCustomFields(customFields.Where(x => x.FormFieldValues
                .Any(v => v.ParentId == issueExport.Id)).ToList(), issueExport.Id);
        }

        // An empty list comes back when the plan has no issues, and each issue with no filled
        // fields gets an empty custom field list.
        return issueExports;
    }
    
    /// <summary>
    /// Returns the plan's assets in two groups, first the assets whose parent is the plan and then
    /// the assets mapped to components that implement the plan, each with its software inventory
    /// and custom fields.
    /// </summary>
    public async Task<List<AssetExportModel>> GetAssetsForSecurityPlan(int securityPlanId, CancellationToken cancellationToken = default)
    {
        // Raises the command timeout to 600 seconds on the repository's DbContext, which stays in
        // effect for later commands on that context, not just this method.
        _atlasDataRepository.GetDbContext().Database.SetCommandTimeout(600);
        
        // Get our assets and map to our export models
        List<assets>? assetList = await _atlasDataRepository.Read<assets>(null, cancellationToken)
            .Include(x => x.Facility)
            .Include(x => x.AssetOwner)
            .Where(x => x.ParentId == securityPlanId && x.ParentModule == "securityplans")
            .ToListAsync(cancellationToken)
            .WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);
        // WaitAsync above gives up after 60 seconds with a TimeoutException even if the database
        // command is still allowed to run under the longer command timeout.
        var assetView = _mapper.Map<List<AssetExportModel>>(assetList);
        
        // Get & map our software inventory
        List<SoftwareInventory>? software = await _atlasDataRepository.Read<SoftwareInventory>(null, cancellationToken)
            .Where(t => assetView.Select(a => a.Id).Contains(t.ParentHardwareAssetId))
            .ToListAsync(cancellationToken)
            .WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);
        // Software rows are fetched in one query for all plan assets by their ids, then handed out
        // to each asset by ParentHardwareAssetId.
        List<SoftwareInventoryExportModel> softwareInventory = _mapper.Map<List<SoftwareInventoryExportModel>>(software);
        // For example, software rows whose parent hardware ids are 5, 5 and 9 give asset 5 two
        // entries and asset 9 one, while any other asset gets none.
        foreach (var asset in assetView)
        {
            var assetSoftwareInventory = softwareInventory.Where(x => x.ParentHardwareAssetId == asset.Id).ToList();
            // Appends to the SoftwareInventory list the mapper produced, so the asset export model
            // is expected to create that list.
            asset.SoftwareInventory.AddRange(assetSoftwareInventory);
        }
        
        // Get our implementing component mappings component ids for the security plan
        List<int?>? componentIds = await _atlasDataRepository.Read<ComponentMappings>(null, cancellationToken)
            .Where(cm => cm.SecurityPlanId == securityPlanId)
            .Select(cm => cm.ComponentId)
            .ToListAsync(cancellationToken);
        
        // Get our AssetMappings but only for components which are implementing our SSP (ComponentIds)
        List<assets>? assetsOnComponents = await _atlasDataRepository.Read<AssetMappings>(null, cancellationToken)
            .Join(_atlasDataRepository.Read<assets>(null, cancellationToken),
                am => am.AssetId,
                a => a.Id,
                (am, a) => new { am, a })
            .Where(x => componentIds.Contains(
                x.am.ComponentId))
            .Select(x => x.a)
            .ToListAsync(cancellationToken);
        // The join yields one asset row per matching asset mapping, so an asset mapped to two
        // implementing components appears twice, and an asset that is also a direct child of the
        // plan appears in both groups.
        var assetsOnComponentsView = _mapper.Map<List<AssetExportModel>>(assetsOnComponents);
        
        // Get & map our software inventory
        List<SoftwareInventory>? softwareOnComponents = await _atlasDataRepository.Read<SoftwareInventory>(null, cancellationToken)
            .Where(t => assetsOnComponentsView.Select(a => a.Id).Contains(t.ParentHardwareAssetId))
            .ToListAsync(cancellationToken)
            .WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);
        // Same software step as for the plan assets, run against the component asset ids.
        List<SoftwareInventoryExportModel> softwareInventoryModels = _mapper.Map<List<SoftwareInventoryExportModel>>(softwareOnComponents);
        foreach (var asset in assetsOnComponentsView)
        {
            var assetSoftwareInventory = softwareInventoryModels.Where(x => x.ParentHardwareAssetId == asset.Id).ToList();
            asset.SoftwareInventory.AddRange(assetSoftwareInventory);
        }
        
        // Get our module id for the assets module
        int moduleId = await _atlasDataRepository.Read<Module>(null, cancellationToken)
            .FirstOrDefaultAsync(x => x.RenlaRenInformalName == "assets", cancellationToken)
            .Select(x => x.Id);
        
        // Get our custom fields, foreach asset
        var customFields = new List<FormField>();
        // One form tab query per asset, first for the plan's own assets and then for the component
        // assets, all gathered into the shared customFields list.
        foreach (var asset in assetList)
        {
            // The filtered include keeps only the values of the current asset in the "assets"
            // module.
            List<FormTab> formTabs = await _atlasDataRepository.Read<FormTab>(null, cancellationToken)
                .Include(x => x.FormFields)
                .ThenInclude(x => x.FormFieldValues.Where(y => y.ParentId == asset.Id && y.ParentModule == "assets"))
                .Where(x => x.ModuleId == moduleId)
                .ToListAsync(cancellationToken);
            // Get the form fields that are used in the assets
            List<FormField> formFields = formTabs.SelectMany(x => x.FormFields.Where(ff => ff.FormFieldValues.Any(fv => fv.ParentModule == "assets"))).ToList();
            // A field is kept when any loaded value belongs to the "assets" module, which after
            // the filtered include means the current asset filled it in.
            customFields.AddRange(formFields);
        }

        // Get our custom fields, foreach asset on components
        foreach (var asset in assetsOnComponents)
        {
            // Same per-asset query as above, repeated for each asset reached through a component.
            List<FormTab> formTabs = await _atlasDataRepository.Read<FormTab>(null, cancellationToken)
                .Include(x => x.FormFields)
                .ThenInclude(x => x.FormFieldValues.Where(y => y.ParentId == asset.Id && y.ParentModule == "assets"))
                .Where(x => x.ModuleId == moduleId)
                .ToListAsync(cancellationToken);
            // Get the form fields that are used in the assets
            List<FormField> formFields = formTabs.SelectMany(x => x.FormFields.Where(ff => ff.FormFieldValues.Any(fv => fv.ParentModule == "assets"))).ToList();
            // Fields from both groups end up in one list, so the matching step below works for an
            // asset whichever group it came from.
            customFields.AddRange(formFields);
        }
        
        // SSP assets
        foreach (var assetExport in assetView)
        {
            // Each plan asset takes the fields whose values carry its id as parent id.
            assetExport.CustomFields = MapCustomFields(customFields.Where(x => x.FormFieldValues.Any(y=>y.ParentId == assetExport.Id)).ToList(), assetExport.Id);
        }

        // Assets on components
        foreach (var assetExport in assetsOnComponentsView)
        {
            // Component assets are matched the same way against the shared list.
            assetExport.CustomFields = MapCustomFields(customFields.Where(x => x.FormFieldValues.Any(y=>y.ParentId == assetExport.Id)).ToList(), assetExport.Id);
        }

        // Combine lists
        var allIssues = new List<AssetExportModel>();
        // Plan assets come first in the result, followed by the component assets; no duplicates
        // are removed.
        allIssues.AddRange(assetView);
        allIssues.AddRange(assetsOnComponentsView);
        
        // Returns an empty list when neither group has assets.
        return allIssues;
    }
    
    /// <summary>
    /// Returns the newest assessment whose parent is the plan, ordered by DateCreated, with its
    /// custom fields, or null when the plan has none.
    /// </summary>
    private async Task<MasterAssessmentsExportModel?> GetMostRecentAssessmentForSecurityPlan(int securityPlanId)
    {
        // Get the most recent assessment for the security plan
        MasterAssessments? mostRecentAssessment = await _atlasDataRepository.Read<MasterAssessments>()
            .OrderByDescending(x => x.DateCreated)
            .FirstOrDefaultAsync(x => x.ParentModule == "securityplans" && x.ParentId == securityPlanId);
        
        // Custom fields are loaded only when an assessment exists, since they are keyed by its id.
        if (mostRecentAssessment is not null)
        {
            // Get our custom fields
            int masterAssessmentModuleId = await _atlasDataRepository.Read<Module>()
                .FirstOrDefaultAsync(x => x.RenlaRenInformalName == "masterassessments")
                .Select(x => x.Id);
            // Loads the "masterassessments" form tabs with only this assessment's values on each
            // field.
            List<FormTab> formTabs = await _atlasDataRepository.Read<FormTab>()
                .Include(x => x.FormFields)
                .ThenInclude(x => x.FormFieldValues.Where(y => y.ParentId == mostRecentAssessment.Id && y.ParentModule == "masterassessments"))
                .Where(x => x.ModuleId == masterAssessmentModuleId)
                .ToListAsync(cancellationToken:default);
            // Get the form fields that are used in the assessment
            List<FormField> formFields = formTabs.SelectMany(x => x.FormFields.Where(ff => ff.FormFieldValues.Any(ffv => ffv.ParentModule == "masterassessments" && ffv.ParentId == mostRecentAssessment.Id))).ToList();

            // Fields with no value for this assessment were dropped in the line above, so only
            // filled fields are mapped.
            MasterAssessmentsExportModel masterAssessmentsExport = _mapper.Map<MasterAssessmentsExportModel>(mostRecentAssessment);
            masterAssessmentsExport.CustomFields = MapCustomFields(formFields, masterAssessmentsExport.Id);
            return masterAssessmentsExport;
        }

        // A null here leaves MostRecentAssessment unset on the plan export.
        return null;
    }
    
    /// <summary>
    /// Returns the interconnections whose parent is the plan, each with its custom fields from the
    /// "interconnects" module.
    /// </summary>
    private async Task<List<InterconnectionExportModel>> GetInterconnectionsForSecurityPlan(int securityPlanId)
    {
        // Get the interconnections for the security plan
        List<Interconnections> interconnections = await _atlasDataRepository.Read<Interconnections>()
            .Where(x => x.ParentModule == "securityplans" && x.ParentId == securityPlanId)
            .ToListAsync();

        // Get our module id for the interconnections module
        int interconnectionModuleId = await _atlasDataRepository.Read<Module>()
            .FirstOrDefaultAsync(x => x.RenlaRenInformalName == "interconnects")
            .Select(x => x.Id);

        // Gathers every interconnection's fields into one list, matched back by value parent id
        // after mapping.
        var interconnectionCustomFields = new List<FormField>();
        foreach (Interconnections interconnection in interconnections)
        {
            // One query per interconnection, keeping only that record's values on each field.
            List<FormTab> formTabs = await _atlasDataRepository.Read<FormTab>()
                .Include(x => x.FormFields)
                .ThenInclude(x => x.FormFieldValues.Where(y => y.ParentId == interconnection.Id && y.ParentModule == "interconnects"))
                .Where(x => x.ModuleId == interconnectionModuleId)
                .ToListAsync(cancellationToken:default);
            // Get the form fields that are used in the interconnection
            List<FormField> formFields = formTabs.SelectMany(x => x.FormFields.Where(ff => ff.FormFieldValues.Any(fv => fv.ParentModule == "interconnects"))).ToList();
            // The same field can be added once per interconnection that filled it in.
            interconnectionCustomFields.AddRange(formFields);
        }

        // Mapped after the loop so the export ids can be matched against the gathered field
        // values.
        var interconnectionExport = _mapper.Map<List<InterconnectionExportModel>>(interconnections);
        foreach (InterconnectionExportModel interconnection in interconnectionExport)
        {
            // For example, an interconnection with id 12 receives only the fields holding a value
            // whose ParentId is 12.
            interconnection.CustomFields = MapCustomFields(interconnectionCustomFields.Where(x => x.FormFieldValues
                .Any(v => v.ParentId == interconnection.Id)).ToList(), interconnection.Id);
        }
        
        // Returns an empty list when the plan has no interconnections.
        return interconnectionExport;
    }
    
    /// <summary>
    /// Reads the roles linked by SecurityPlanId and maps them as they are; roles carry no custom
    /// fields here.
    /// </summary>
    private async Task<List<SystemRolesExportModel>> GetSystemRolesForSecurityPlan(int securityPlanId)
    {
        //Grab all of the Rows by that planId
        List<SystemRoles> systemRoles = await _atlasDataRepository.Read<SystemRoles>().Where(x => x.SecurityPlanId == securityPlanId).ToListAsync(cancellationToken:default);
        // Map and return the result
        return _mapper.Map<List<SystemRolesExportModel>>(systemRoles);
    }
    
    /// <summary>
    /// Ports and protocols are linked through ParentId and the "securityplans" parent module rather
    /// than a plan id column.
    /// </summary>
    private async Task<List<PortsAndProtocolsExportModel>> GetPortsAndProtocolsForSecurityPlan(int securityPlanId)
    {
        // Grab all of the Rows by that planId
        List<portsProtocols> portsProtocolsList = await _atlasDataRepository.Read<portsProtocols>()
            .Where(x => x.ParentId == securityPlanId && x.ParentModule == "securityplans")
            .ToListAsync(CancellationToken.None);
        // Map and return the result
        return _mapper.Map<List<PortsAndProtocolsExportModel>>(portsProtocolsList);
    }
    
    /// <summary>
    /// Reads leveraged authorizations linked by SecurityPlanId, with no related entities included.
    /// </summary>
    private async Task<List<LeveragedAuthorizationsExportModel>> GetLeveragedAuthorizationsForSecurityPlan(int securityPlanId)
    {
        // Grab all of the Rows by that planId
        List<LeveragedAuthorizations> leveragedAuthorizations = await _atlasDataRepository.Read<LeveragedAuthorizations>().Where(x => x.SecurityPlanId == securityPlanId).ToListAsync(cancellationToken:default);
        // Map and return the result
        return _mapper.Map<List<LeveragedAuthorizationsExportModel>>(leveragedAuthorizations);
    }

    /// <summary>
    /// Returns cryptography rows from two sources: the plan's own rows and the rows of every
    /// component mapped to the plan.
    /// </summary>
    private async Task<List<CryptographyExportModel>> GetCryptographyForSecurityPlan(int securityPlanId)
    {
        // Rows whose parent is the plan itself.
        List<Cryptography> cryptography = await _atlasDataRepository.Read<Cryptography>()
            .Where(x => x.ParentId == securityPlanId && x.ParentModule == "securityplans")
            .ToListAsync(cancellationToken:default);
        
        // Grab all of the related Component Mappings by that planId
        var componentIds = await _atlasDataRepository.Read<ComponentMappings>()
            .Where(cm => cm.SecurityPlanId == securityPlanId).Select(cm => cm.ComponentId)
            .ToListAsync(CancellationToken.None);
        
        // Grab all of the cryptography rows for the component list
        List<Cryptography> crypts = await _atlasDataRepository.Read<Cryptography>()
            .Where(crypt => componentIds.Contains(crypt.ParentId) && crypt.ParentModule == "components")
            .ToListAsync(CancellationToken.None);

        // Combine both lists
        var cryptographyCombined = crypts.Concat(cryptography);

        // Map and return the result
        return _mapper.Map<List<CryptographyExportModel>>(cryptographyCombined);
    }
    
    /// <summary>
    /// Includes the privacy officer and point of contact so the mapper can fill those people.
    /// </summary>
    private async Task<List<PrivacyExportModel>> GetPrivacyForSecurityPlan(int securityPlanId)
    {
        // Grab all of the Rows by that planId
        List<Privacy> privacy = await _atlasDataRepository.Read<Privacy>()
            .Include(x => x.PrivacyOfficer)
            .Include(x => x.PointOfContact)
            .Where(x => x.SecurityPlanId == securityPlanId).ToListAsync(cancellationToken:default);
        // Map and return the result
        return _mapper.Map<List<PrivacyExportModel>>(privacy);
    }
    
    /// <summary>
    /// References use the ParentID column together with the "securityplans" parent module.
    /// </summary>
    private async Task<List<ReferenceExportModel>> GetReferencesForSecurityPlan(int securityPlanId)
    {
        // Grab all of the Rows by that planId
        List<References> references = await _atlasDataRepository.Read<References>()
            .Where(x => x.ParentID == securityPlanId && x.ParentModule == "securityplans")
            .ToListAsync(cancellationToken:default);
        // Map and return the result
        return _mapper.Map<List<ReferenceExportModel>>(references);
    }

    /// <summary>
    /// Returns the plan's classification types joined with the plan's classified records, ordered
    /// by type title, with the adjusted ratings and justifications from the record.
    /// </summary>
    private async Task<List<ClassificationExportModel>> GetClassificationsForSecurityPlan(int securityPlanId)
    {
        // Get the security plan classifications
        var classifications = await _atlasDataRepository.Read<ClassifiedRecords>()
            .Join(_atlasDataRepository.Read<ClassificationTypes>(),
                cr => cr.ClassificationTypeId,
                ct => ct.Id,
                (cr, ct) => new { cr, ct })
            .Where(x => x.cr.ParentRecordId == securityPlanId && x.cr.ParentModule == "securityplans")
            .OrderBy(x => x.ct.Title)
            .Select(x => new 
                {
                    Id = x.ct.Id,
                    Uuid = x.ct.UUID,
                    Availability = x.ct.Availability,
                    Confidentiality = x.ct.Confidentiality,
                    Integrity = x.ct.Integrity,
                    Title = x.ct.Title,
                    TypeDescription = x.ct.Description,
                    AdjustedConfidentiality = x.cr.AdjustedConfidentiality,
                    ConfidentialityJustification = x.cr.ConfidentialityJustification,
                    AdjustedAvailability = x.cr.AdjustedAvailability,
                    AvailabilityJustification = x.cr.AvailabilityJustification,
                    AdjustedIntegrity = x.cr.AdjustedIntegrity,
                    IntegrityJustification = x.cr.IntegrityJustification,
                    Identifier = x.ct.Identifier
                })
            .ToListAsync(cancellationToken:default)
            .WaitAsync(TimeSpan.FromSeconds(60));
        
        // Built by hand rather than through the mapper because each row merges fields from the
        // type and from the record.
        var exportData = new List<ClassificationExportModel>();
        // The projected Id is not copied into the export model.
        foreach (var item in classifications)
        {
            // StatementJustification joins the three justifications into one text, for example
            // confidentiality "Low impact" and availability "Backups exist" with no integrity text
            // give "Low impact Backups exist".
            ClassificationExportModel classificationExport = new ClassificationExportModel
            {
                Uuid = item.Uuid,
                Availability = item.Availability,
                Confidentiality = item.Confidentiality,
                Integrity = item.Integrity,
                Title = item.Title,
                TypeDescription = item.TypeDescription,
                AdjustedConfidentiality = item.AdjustedConfidentiality,
                ConfidentialityJustification = item.ConfidentialityJustification,
                AdjustedIntegrity = item.AdjustedIntegrity,
                IntegrityJustification = item.IntegrityJustification,
                AdjustedAvailability = item.AdjustedAvailability,
                AvailabilityJustification = item.AvailabilityJustification,
                StatementJustification = StatementJustification(item.ConfidentialityJustification, item.IntegrityJustification, item.AvailabilityJustification),
                Identifier = item.Identifier
            };
            exportData.Add(classificationExport);
        }
        // Keeps the title order of the query.
        return exportData;
    }
    
    /// <summary>
    /// Returns the plan's control implementations ordered by the control's SortId, each with
    /// objectives, parameters, tests, system role, the control's own details and its implementing
    /// roles.
    /// </summary>
    private async Task<List<ControlImplementationsExportModel>> GetControlImplementationsForSecurityPlan(int securityPlanId)
    {
        // Get our control implementations ordered by control and map them
        List<controlImplementation> controlImplementations =
            await _atlasDataRepository.Read<controlImplementation>()
                .Join(_atlasDataRepository.Read<security_controls>(),
                    ctrl => ctrl.ControlID,
                    sc => sc.Id,
                    (ctrl, sc) => new { ControlImpl = ctrl, SecurityControl = sc })
                .Where(x => x.ControlImpl.ParentId == securityPlanId && x.ControlImpl.ParentModule == "securityplans")
                .OrderBy(x => x.SecurityControl.SortId)
                .Select(x => x.ControlImpl)
                .Include(x => x.Objectives)
                .Include(x => x.Parameters)
                .Include(x => x.Tests)
                .Include(x => x.SystemRole)
                .Include(x => x.Control)
                .ThenInclude(sc => sc.ControlObjectives)
                .Include(x => x.Control)
                .ThenInclude(sc => sc.Tests)
                .Include(x => x.Control)
                .ThenInclude(sc => sc.Parameters)
                .Include(x => x.Control)
                .ThenInclude(sc => sc.CCI)
                .AsSplitQuery()
                .ToListAsync(cancellationToken:default);
        // AsSplitQuery above runs each included collection as its own SQL query, so the many
        // one-to-many includes do not multiply into one wide joined result.
        var ccis = _mapper.Map<List<ControlImplementationsExportModel>>(controlImplementations);
        // One extra query per control implementation loads its implementing roles, matched by
        // parent module "controls" and the implementation id.
        foreach (var curControl in ccis)
        {
            // Get the implementing roles for the control and add them to the control
            List<ImplementingRoles> supportingResults = await _atlasDataRepository.Read<ImplementingRoles>()
                .Where(x => x.ParentModule == "controls" && x.ParentId == curControl.Id)
                .Include(x => x.Role).ToListAsync(cancellationToken:default);
            foreach (ImplementingRoles supported in supportingResults)
            {
                // Appends to the ImplementingRoles list the mapper produced for this control.
                curControl.ImplementingRoles.Add(_mapper.Map<ImplementingRoleExportModel>(supported));
            }
        }
        // Returns an empty list when the plan has no control implementations.
        return ccis;
    }
    #endregion
    
    #region Utility Methods for Control Implementations
    
    /// <summary>
    /// Turns loaded form fields into custom field models tagged with the given parent id; null or
    /// empty input returns an empty list, never null, and null entries are skipped.
    /// </summary>
    private static List<ExportBuilderCustomFieldModel>? MapCustomFields(List<FormField> formFields, int parentId)
    {
        var customFields = new List<ExportBuilderCustomFieldModel>();
        if (formFields == null || formFields.Count == 0)
        {
            return customFields;
        }
        foreach (var formField in formFields)
        {
            if (formField is not null)
            {
                // The value is the Data of the first loaded value for this field, so it relies on
                // the caller having loaded only the values of the intended parent.
                var cf = new ExportBuilderCustomFieldModel
                {
                    FormFieldId = formField.Id,
                    DisplayName = formField.DisplayName,
                    RenlaRenName = formField.RenlaRenName,
                    FieldType = formField.FieldType,
                    Value = formField.FormFieldValues?.FirstOrDefault(x => x.FormFieldId == formField.Id)?.Data,
                    ParentId = parentId
                };
                customFields.Add(cf);
            }
        }
        return customFields;
    }
    
    /// <summary>
    /// Concatenates the non-empty confidentiality, integrity and availability justifications in
    /// that order, each after the first preceded by a space.
    /// </summary>
    private static string StatementJustification(string? cJustification, string? iJustification, string? aJustification)
    {
        var retString = string.Empty;
        // Null and empty strings are both skipped, so three empty inputs give an empty string.
        if (!string.IsNullOrEmpty(cJustification))
        {
            retString += cJustification;
        }
        if (!string.IsNullOrEmpty(iJustification))
        {
            // The space is added even when confidentiality was empty, so integrity "B" alone gives
            // " B" with a leading space.
            retString += $" {iJustification}";
        }
        if (!string.IsNullOrEmpty(aJustification))
        {
            retString += $" {aJustification}";
        }

        // For example "A", null and "C" give "A C".
        return retString;
    }
    
    #endregion
}
