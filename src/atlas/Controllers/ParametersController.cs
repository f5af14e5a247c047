/*
 * Exposes /api/parameters endpoints that read and write control-implementation parameters through
 * the data repository. Tenant and user ids for new and edited rows come from the per-request
 * RequestContext. Read endpoints also admit the ReadOnly role, while the write endpoints do not.
 * Create refuses a second parameter for the same implementation and parent parameter. Delete is
 * handed to the parameters service, and its results and exceptions are turned into HTTP responses.
 * MergeParameters joins a security control's defined parameters with the values an implementation
 * has already stored, giving one row per control parameter whether or not a stored value exists.
 */
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using atlas.ViewModels;

namespace atlas.Controllers;

[Authorize]
[Route("/api/parameters")]
public class ParametersController(IAtlasDataRepository dataRepository, IMapper mapper, RequestContext requestContext, ILogger<ParametersController> logger, IParametersService parametersService) : Controller
{
    private readonly IAtlasDataRepository _dataRepository = dataRepository;
    private readonly IMapper _mapper = mapper;
    /// <summary>
    /// Supplies TenantId and UserId for the ownership and audit fields written by Create and
    /// Update.
    /// </summary>
    private readonly RequestContext _requestContext = requestContext;
    private readonly IParametersService _parametersService = parametersService;
    private readonly ILogger<ParametersController> _logger = logger;

    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("/api/parameters/getAllByParent/{intID}")]
    public async Task<ActionResult<List<ParameterViewModel>>> GetAllByParent(int intID)
    {
        // Filtered only on ControlImplementationId, and rows come back sorted by Name.
        List<atlas.Models.Parameters> parameters = await _dataRepository.Read<atlas.Models.Parameters>()
                                                   .Where(x => x.ControlImplementationId == intID)
                                                   .OrderBy(x => x.Name)
                                                   .ToListAsync();

        // Both branches return 200, so an implementation without parameters gets an empty array
        // rather than 404.
        if (parameters.Count > 0)
        {
            List<ParameterViewModel> outVal = _mapper.Map<List<ParameterViewModel>>(parameters);

            return Ok(outVal);
        }

        return Ok(new List<ParameterViewModel>());
    }

    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("/api/parameters/getCount")]
    public async Task<int> GetCount()
    {
        // Counts every Parameters row the repository exposes, with no implementation filter.
        int actionControl = await _dataRepository.CountAsync<atlas.Models.Parameters>();
        return actionControl;
    }

    /// <summary>
    /// A UUID supplied by the client is kept, and a new GUID is generated only when it is null or
    /// empty. Tenant and creator come from the request context, and both timestamps are set to the
    /// current UTC time.
    /// </summary>
    [HttpPost]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
    public async Task<IActionResult> Create([FromBody] ParameterCreateModel newRecord)
    {
        // Reject invalid requests.
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // The duplicate test counts rows with the same ControlImplementationId and
        // ParentParameterId, and Name and Value play no part. For example, a second post for
        // implementation 5 and parent 12 is refused even if it has a different name.
        int counter = await _dataRepository.Read<atlas.Models.Parameters>().CountAsync(x => x.ControlImplementationId == newRecord.ControlImplementationId && x.ParentParameterId == newRecord.ParentParameterId);

        // Check that we do not have a duplicate parameter
        if (counter is not 0)
        {
            return BadRequest("Duplicate parameter detected. Unable to save.");
        }

        // Create the new parameter object.
        atlas.Models.Parameters newParameter = new()
        {
            Name = newRecord.Name,
            Value = newRecord.Value,
            DataType = newRecord.DataType,
            ExternalPropertyName = newRecord.ExternalPropertyName,
            ControlImplementationId = newRecord.ControlImplementationId,
            ParentParameterId = newRecord.ParentParameterId,
            TenantsId = _requestContext.TenantId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            CreatedById = _requestContext.UserId,
            LastUpdatedById = _requestContext.UserId,
            UUID = (string.IsNullOrEmpty(newRecord.UUID)) ? System.Guid.NewGuid().ToString() : newRecord.UUID
        };

        // Add the new object to the Db context.
        await _dataRepository.AddOrUpdate(newParameter);

        // Return the mapped view model.
        return Ok(_mapper.Map<ParameterViewModel>(newParameter));
    }

    /// <summary>
    /// The record is looked up by the body's Id, not the route ID. ControlImplementationId, UUID,
    /// tenant and creation fields are not copied from the body, so they keep their stored values.
    /// </summary>
    [HttpPut("{ID}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
    public async Task<IActionResult> Update(int ID, [FromBody] ParameterCreateModel updateRecord)
    {
        // Always check that the request is valid
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        if (updateRecord.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }

        // Retrieve record
        atlas.Models.Parameters? updateParameter = await _dataRepository.ReadRecordForUpdate<atlas.Models.Parameters>(updateRecord.Id);
        if (updateParameter == null)
        {
            return NotFound();
        }

        // The audit fields are refreshed before the editable fields are copied from the request.
        updateParameter.DateLastUpdated = DateTime.UtcNow;
        updateParameter.LastUpdatedById = _requestContext.UserId;
        updateParameter.Name = updateRecord.Name;
        updateParameter.Value = updateRecord.Value;
        updateParameter.DataType = updateRecord.DataType;
        updateParameter.ParentParameterId = updateRecord.ParentParameterId;
        updateParameter.ExternalPropertyName = updateRecord.ExternalPropertyName;

        // Set the updated object to are context.
        await _dataRepository.AddOrUpdate(updateParameter);

        ParameterViewModel outVal = _mapper.Map<ParameterViewModel>(updateParameter);

        // Return the mapped view model.
        return Ok(outVal);
    }

    [HttpDelete("{ID}")]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser")]
    public async Task<ActionResult<int>> Delete(int ID)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // A false result from the service maps to 400 and a DbUpdateException maps to 404. An
        // UnauthorizedAccessException is logged as a warning with the parameter id and user id and
        // maps to 401. Any other exception is logged as an error and maps to 400.
        try
        {
            bool deleteParameterResult = await _parametersService.Delete(ID);
            if (deleteParameterResult is true)
                return Ok(ID);
            else
                return BadRequest("Unable to delete record.");
        }
        catch (DbUpdateException)
        {
            return NotFound();
        }
        catch (UnauthorizedAccessException uae)
        {
            _logger.LogWarning(uae, "Unauthorized Access Attempt on Parameter #{Id} by {Userid}", ID, _requestContext.UserId);
            return Unauthorized();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in ParameterController.Delete");
            return BadRequest("Error Deleting Parameter");
        }
    }

    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("/api/parameters/find/{intID}")]
    public async Task<IActionResult> Find(int intID)
    {
        // The row is looked up by primary key, and FirstOrDefault runs over an Id-ordered query;
        // an absent Id gives 404.
        atlas.Models.Parameters? selectedRecord = await _dataRepository.Read<atlas.Models.Parameters>()
                                                                      .Where(x => x.Id == intID)
                                                                      .OrderBy(x => x.Id)
                                                                      .FirstOrDefaultAsync();
        if (selectedRecord == null)
        {
            return NotFound();
        }

        ParameterViewModel outVal = _mapper.Map<ParameterViewModel>(selectedRecord);

        return Ok(outVal);
    }

    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("/api/parameters/findByGUID/{strGUID}")]
    public async Task<IActionResult> FindByGUID(string strGUID)
    {
        // Exact match on the stored UUID string, with 404 when no row has it.
        atlas.Models.Parameters? selectedRecord = await _dataRepository.Read<atlas.Models.Parameters>()
                                                                      .Where(x => x.UUID == strGUID)
                                                                      .FirstOrDefaultAsync();
        if (selectedRecord == null)
        {
            return NotFound();
        }

        ParameterViewModel outVal = _mapper.Map<ParameterViewModel>(selectedRecord);

        return Ok(outVal);
    }

    /// <summary>
    /// Output order follows the control parameters sorted by ParameterId. Stored implementation
    /// parameters whose Name matches no control ParameterId do not appear in the result.
    /// </summary>
    [HttpGet]
    [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
    [Route("/api/parameters/merge/{implementationID}/{securityControlID}")]
    public async Task<IActionResult> MergeParameters(int implementationID, int securityControlID)
    {
        List<atlas.Models.Parameters> parameters = await _dataRepository.Read<atlas.Models.Parameters>()
                                                                      .Where(x => x.ControlImplementationId == implementationID)
                                                                      .ToListAsync();

        // These rows are the parameter definitions for the security control, and they drive the
        // loop below; implementation rows only fill in stored values.
        List<ControlParameter> controlParameters = await _dataRepository.Read<ControlParameter>()
                                                                 .Where(x => x.SecurityControlId == securityControlID)
                                                                 .OrderBy(s => s.ParameterId)
                                                                 .ToListAsync();

        // The two branches build anonymous objects of different shapes, so the list is typed as
        // object to hold both for JSON output.
        List<object> outVals = new();
        foreach (ControlParameter pp in controlParameters)
        {
            // An implementation parameter is matched by comparing its Name to the control's
            // ParameterId; List.Find returns only the first match, so a later row with the same
            // Name is ignored.
            atlas.Models.Parameters? p = parameters.Find(x => x.Name == pp.ParameterId);
            // An unmatched control parameter becomes a placeholder with Id 0 and empty UUID,
            // Value, DataType and audit ids, and null dates. Its ParentParameterId is set to the
            // control parameter's Id, and its ExternalPropertyName is taken from the ParameterId.
            if (p == null)
            {
                // This is a parameter that does not exist in the implementation.
                var newObj = new
                {
                    Id = 0,
                    UUID = "",
                    ParameterId = pp.ParameterId,
                    Value = "",
                    Guidance = pp.Guidance,
                    Constraints = pp.Constraints,
                    Default = (pp.Default != null) ? pp.Default : "",
                    DataType = "",
                    ExternalPropertyName = pp.ParameterId,
                    ControlImplementationId = implementationID,
                    ParentParameterId = pp.Id,
                    Text = pp.Text,
                    CreatedById = "",
                    DateCreated = (DateTime?)null,
                    LastUpdatedById = "",
                    DateLastUpdated = (DateTime?)null,

                };
                outVals.Add(newObj);
            }
            else
            {
                // This parameter already exists in the implementation.
                var newObj = new
                {
                    Id = p.Id,
                    Name = p.ExternalPropertyName,
                    UUID = p.UUID,
                    ParameterId = pp.ParameterId,
                    Value = p.Value,
                    Guidance = pp.Guidance,
                    Constraints = pp.Constraints,
                    Default = (pp.Default != null) ? pp.Default : "",
                    DataType = p.DataType,
                    ExternalPropertyName = p.ExternalPropertyName,
                    ControlImplementationId = p.ControlImplementationId,
                    ParentParameterId = p.ParentParameterId,
                    Text = pp.Text,
                    CreatedById = p.CreatedById,
                    DateCreated = p.DateCreated,
                    LastUpdatedById = p.LastUpdatedById,
                    DateLastUpdated = p.DateLastUpdated,

                };
                // A matched row carries the stored Id, UUID, Value, DataType and audit fields,
                // plus a Name from ExternalPropertyName that placeholders lack. In both shapes,
                // Guidance, Constraints and Text come from the control parameter, and a null
                // Default becomes an empty string.
                outVals.Add(newObj);
            }
        }
        return Ok(outVals);
    }

}
