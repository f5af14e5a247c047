/*
 * Serves control parameters under /api/controlParameters. Each action checks the bound model,
 * calls the injected control parameter service and maps the result to
 * ControlParameterResponseModel with AutoMapper. Update and Delete treat an ArgumentException from
 * the service as a missing record and return 404 without logging it. Every other exception is
 * logged at error level and returned as 400 with its message. Reads also admit the ReadOnly role;
 * writes do not.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Authentication is required for every action, and the per-action role lists then restrict it
    /// further. A caller needs any one role in the list.
    /// </summary>
    [Authorize]
    [Route("/api/controlParameters")]
    public class ControlParametersController : Controller
    {
        private readonly IMapper _mapper;
        private readonly ILogger<ControlParametersController> _logger;
        private readonly IControlParameterService _controlParameterService;

        public ControlParametersController(
            IMapper mapper,
            ILogger<ControlParametersController> logger,
            IControlParameterService controlParameterService)
        {
            _mapper = mapper;
            _logger = logger;
            _controlParameterService = controlParameterService;
        }

        [HttpGet]
        [Route("getByControl/{id:int}/")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<List<ControlParameterResponseModel>>> GetByControl(int id)
        {
            try
            {
                var controlParams = await _controlParameterService.GetByControl(id);
                // The service result is mapped as a list, so each item it returns becomes one
                // response model.
                return Ok(_mapper.Map<List<ControlParameterResponseModel>>(controlParams));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlParametersController.GetByControl", []);
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<ControlParameterResponseModel>> Create([FromBody] ControlParameterCreateModel model)
        {
            // ModelState is checked outside the try. Invalid input therefore returns 400 with the
            // field errors and never reaches the logger.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var controlparameter = await _controlParameterService.Create(model);
                return Ok(_mapper.Map<ControlParameterResponseModel>(controlparameter));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlParametersController.Create", []);
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        [Route("/api/controlParameters/batchCreate")]
        public async Task<ActionResult<ControlParameterResponseModel>> BatchCreate([FromBody] List<ControlParameterCreateModel> models)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var controlparameters = await _controlParameterService.BatchCreate(models);
                // The 200 body is the mapped list, one response model per item the service
                // returned. A failure anywhere in the batch yields a single 400.
                return Ok(_mapper.Map<List<ControlParameterResponseModel>>(controlparameters));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlParametersController.BatchCreate", []);
                return BadRequest(ex.Message);
            }
        }

        [HttpPut("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<ControlParameterResponseModel>> Update(int id, [FromBody] ControlParameterCreateModel model)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The body's Id only has to be positive and is not compared with the route id. Both
            // values go to the service, which receives the route id as its first argument.
            if (model.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            try
            {
                // Update takes the same ControlParameterCreateModel as Create, so any field
                // validation on that model applies to both.
                var controlparameter = await _controlParameterService.Update(id, model);
                return Ok(_mapper.Map<ControlParameterResponseModel>(controlparameter));
            }
            catch (ArgumentException)
            {
                // Any ArgumentException, including derived types such as ArgumentNullException, is
                // read as a missing record. It returns 404 with a fixed message and is not logged.
                return NotFound("Control parameter not found.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlParametersController.Update", []);
                return BadRequest(ex.Message);
            }
        }

        [HttpDelete("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer")]
        public async Task<ActionResult<int>> Delete(int id)
        {
            try
            {
                // The int from the service is returned as the 200 body without change.
                var result = await _controlParameterService.Delete(id);
                return Ok(result);
            }
            catch (ArgumentException)
            {
                // As in Update, an ArgumentException becomes 404 with nothing logged. Other
                // failures fall through to the logged 400 below.
                return NotFound("Control parameter not found.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlParametersController.Delete", []);
                return BadRequest(ex.Message);
            }
        }

        [HttpGet("{id:int}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, ReadOnly")]
        public async Task<ActionResult<ControlParameterResponseModel>> Find(int id)
        {
            try
            {
                var controlparameter = await _controlParameterService.Find(id);
                // A null result becomes 404 naming the requested id, so the mapper only ever sees
                // a found record.
                if (controlparameter == null)
                {
                    return NotFound($"Control parameter with ID {id} not found.");
                }
                return Ok(_mapper.Map<ControlParameterResponseModel>(controlparameter));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ControlParametersController.Find", []);
                return BadRequest(ex.Message);
            }
        }
    }
}
