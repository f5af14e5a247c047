/*
 * Exposes authenticated HTTP endpoints under api/exportBuilder, available only while the
 * ExportBuilder feature flag is on. They manage export configurations, template tags and template
 * files, duplicate records and generate exports through the export builder service, and read
 * security plan data through the export data service. Each action checks model state, makes one
 * awaited service call and returns its result. Any exception is logged and turned into a 400 that
 * carries the exception message, except the module listing, which answers 404. A nested type and a
 * reflection helper map a type's public properties into a dictionary keyed by property path.
 */
using Atlas.ExportModels;
using Atlas.Application.Interfaces;
using Atlas.Application.Modules.TemplatedExports.ServicesContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Microsoft.FeatureManagement.Mvc;
using System.Reflection;
using Atlas.Application.Models;
using Atlas.ResponseModels;

namespace Atlas.Controllers;

/// <summary>
/// Authorize and FeatureGate here apply to every action. Most actions also require the
/// Administrator role, but GetExportsByModule adds no role, so any authenticated user can call it.
/// </summary>
[Route("api/exportBuilder")]
[Authorize]
[FeatureGate("ExportBuilder")]
public class ExportBuilderController(
    IExportBuilderService exportBuilderService,
    IExportDataService exportDataService,
    ILogger<ExportBuilderController> logger)
    : Controller
{
    /// <summary>
    /// The fields hold the primary constructor parameters, so the services and logger come from
    /// dependency injection for each controller instance.
    /// </summary>
    private readonly IExportBuilderService _exportBuilderService = exportBuilderService;
    private readonly IExportDataService _exportDataService = exportDataService;
    private readonly ILogger<ExportBuilderController> _logger = logger;

    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [Route("securityPlanExportData/{securityPlanId}")]
    public async Task<ActionResult<SecurityPlanExportModel>> GetSecurityPlanExportData(int securityPlanId, CancellationToken cancellationToken)
    {
        // Returns the binding errors as a 400 before the data service is called.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            var securityPlanData = await _exportDataService.RetrieveSecurityPlanData(securityPlanId, cancellationToken);
            return Ok(securityPlanData);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.GetSecurityPlanExportData");
            // Any failure in retrieval becomes a 400 whose body is this prefix followed by the
            // exception message.
            return BadRequest("Unable to get export: " + e.Message);
        }
    }

    /// <summary>
    /// Describes one public property found by GetPropertiesRecursive. IsRelationship and
    /// RelatedType are set only when the property leads to a nested type, and otherwise stay false
    /// and null.
    /// </summary>
    public class DtoPropertyInfo
    {
        public PropertyInfo Property { get; set; }
        public bool IsRelationship { get; set; }
        public Type RelatedType { get; set; }

        /// <summary>
        /// For a relationship property named Owner of type Person this gives "Owner (Person)
        /// [Relationship]". A plain property keeps a trailing space, because the empty string
        /// follows the space.
        /// </summary>
        public override string ToString()
        {
            return
                $"{Property.Name} ({Property.PropertyType.Name}) {(IsRelationship ? "[Relationship]" : "")}";
        }
    }

    /// <summary>
    /// Adds one entry per newly visited type, keyed by its dotted path from the caller's starting
    /// path. visitedTypes is shared across all branches, so a type reached by two paths is listed
    /// only under the first path walked, in the order reflection returns properties.
    /// </summary>
    private static void GetPropertiesRecursive(Type type,
        Dictionary<string, List<DtoPropertyInfo>> properties, string currentPath, HashSet<Type> visitedTypes)
    {
        if (visitedTypes.Contains(type))
        {
            return; // Avoid circular references
        }

        // The type is marked before its properties are walked, so a property that points back to
        // this type or an ancestor stops at the check above instead of recursing without end.
        visitedTypes.Add(type);

        var props = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);

        // Every property starts as non-relationship. The loop below flags the ones that lead to
        // nested types, and assigning by key replaces any earlier list stored under the same path.
        properties[currentPath] = props.Select(p => new DtoPropertyInfo { Property = p }).ToList();

        foreach (var prop in props)
        {
            var propType = prop.PropertyType;
            // Only a property declared exactly as IEnumerable<T> takes this branch. A List<T>
            // property has the generic definition List<>, so it is tested by the next branch
            // instead.
            if (propType.IsGenericType && propType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
            {
                var elementType = propType.GetGenericArguments()[0];
                // The element type is walked under the parent path plus the property name and
                // "[*]". For example, "Plan" and a property Controls of type IEnumerable<Control>
                // give "Plan.Controls[*]".
                GetPropertiesRecursive(elementType, properties, currentPath + "." + prop.Name + "[*]", visitedTypes);
                // The flags are set even when the element type was already visited and the
                // recursive call returned at once.
                properties[currentPath].First(p => p.Property == prop).IsRelationship = true;
                properties[currentPath].First(p => p.Property == prop).RelatedType = elementType;
            }
            else if (propType.IsClass && propType.Namespace != "System" && !propType.IsPrimitive && propType != typeof(string))
            {
                // Covers class types other than string outside the System namespace. Their
                // properties go under the parent path plus ".Name", for example "Plan.Owner".
                GetPropertiesRecursive(propType, properties, currentPath + "." + prop.Name, visitedTypes);
                properties[currentPath].First(p => p.Property == prop).IsRelationship = true;
                properties[currentPath].First(p => p.Property == prop).RelatedType = propType;
            }
        }
    }

    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [Route("GetTemplateTags/{templateId}")]
    public async Task<ActionResult<List<TemplateMappingsModel>>> GetTemplateTags(string templateId)
    {
        try
        {
            // templateId is passed to the service as a raw string, and this action has no model
            // state check.
            var result = await _exportBuilderService.GetTemplateTags(templateId);

            return Ok(result);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.GetDocumentTokens");
            return BadRequest("Unable to get document tokens: " + e.Message);
        }
    }

    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [Route("Get/{id:int}")]
    public async Task<ActionResult<ExportBuilderConfigResponseModel>> Get(int id)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            var result = await _exportBuilderService.GetExportBuilderConfig(id);

            // A null result from the service means no configuration has this id, which gives a 404
            // instead of a 200.
            if (result == null)
            {
                return NotFound("Export not found");
            }

            return Ok(result);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.Get");
            return BadRequest("Unable to get export: " + e.Message);
        }
    }


    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [Route("GetAllExports")]
    public async Task<ActionResult<List<ExportBuilderConfigResponseModel>>> GetAllExports()
    {
        try
        {
            // No model state check is needed, because the action binds no parameters.
            var result = await _exportBuilderService.GetAllExports();

            return Ok(result);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.GetAllExports");
            return BadRequest("Unable to get all exports: " + e.Message);
        }
    }

    [HttpPost]
    [Authorize(Roles = "Administrator")]
    [Route("Create")]
    public async Task<ActionResult<ExportBuilderConfigResponseModel>> Create([FromBody] ExportBuilderConfigCreateModel model)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // The created configuration returned by the service is sent back in the 200 response.
            var result = await _exportBuilderService.Create(model);

            return Ok(result);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.Create");
            return BadRequest("Unable to create export: " + e.Message);
        }
    }

    [HttpPut]
    [Authorize(Roles = "Administrator")]
    [Route("Update")]
    public async Task<ActionResult<ExportBuilderConfigResponseModel>> Update([FromBody] ExportBuilderConfigUpdateModel model)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // The service's updated configuration is returned, and service failures become a 400
            // like the other actions.
            var result = await _exportBuilderService.Update(model);

            return Ok(result);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.Update");
            return BadRequest("Unable to update export: " + e.Message);
        }
    }

    [HttpDelete]
    [Authorize(Roles = "Administrator")]
    [Route("Delete/{id:int}")]
    public async Task<ActionResult> Delete(int id)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // Whatever the service returns is sent as the 200 body.
            var result = await _exportBuilderService.Delete(id);

            return Ok(result);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.Delete");
            return BadRequest("Unable to delete export: " + e.Message);
        }
    }

    [HttpPut]
    [Authorize(Roles = "Administrator")]
    [Route("DeleteTemplateFile")]
    public async Task<ActionResult> DeleteTemplateFile([FromBody] ExportBuilderConfigUpdateModel model)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // Only Id and TemplateFileId are read from the update model, and its other fields play
            // no part here.
            var result = await _exportBuilderService.DeleteTemplateFile(model.Id, model.TemplateFileId);

            return Ok(result);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.Delete");
            return BadRequest("Unable to delete export: " + e.Message);
        }
    }


    [HttpPost]
    [Authorize(Roles = "Administrator")]
    [Route("DuplicateSeededRecord")]
    public async Task<ActionResult<ExportBuilderConfigResponseModel>> DuplicateSeededRecord([FromBody] int exportConfigId)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // exportConfigId is bound from a request body holding a bare JSON number, such as 42.
            var result = await _exportBuilderService.DuplicateSeededRecord(exportConfigId);

            return Ok(result);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.DuplicateSeededRecord");
            return BadRequest("Unable to duplicate export: " + e.Message);
        }
    }

    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [Route("GetTemplateTagValues/{moduleId:int}")]
    public async Task<ActionResult<List<TemplateTagTreeItem>>> GetTemplateTagValues(int moduleId)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            var result = await _exportBuilderService.GetTemplateTagValues(moduleId);

            return Ok(result);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.GetTemplateTagValues");
            return BadRequest("Unable to get template tag values: " + e.Message);
        }
    }

    [HttpGet]
    [Authorize(Roles = "Administrator")]
    [Route("GenerateExport/{exportConfigId:int}/{recordId:int}")]
    public async Task<ActionResult<IFormFile>> GenerateExport(int exportConfigId, int recordId)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
             // The response is 202 Accepted with no body once the service call completes. No
             // generated file is written to the response here.
             await _exportBuilderService.GenerateExport(exportConfigId, recordId);

            return Accepted();
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportBuilderController.GenerateExport");
            return BadRequest("Unable to generate export: " + e.Message);
        }
    }

    [HttpGet]
    [ProducesResponseType(typeof(List<ExportBuilderConfigResponseModel>), StatusCodes.Status200OK)]
    [ProducesResponseType(StatusCodes.Status404NotFound)]
    [Route("module/{moduleId:int}")]
    public async Task<ActionResult<List<ExportBuilderConfigResponseModel>>> GetExportsByModule(int moduleId)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            var result = await _exportBuilderService.GetExportsByModule(moduleId);

            return Ok(result);
        }
        catch (Exception ex)
        {
            // ModuleId is logged as a structured value. Unlike the other actions, any failure here
            // is returned as 404 with the exception message.
            _logger.LogError(ex, "Error retrieving export configs for module {ModuleId}", moduleId);
            return NotFound(ex.Message);
        }
    }
}
