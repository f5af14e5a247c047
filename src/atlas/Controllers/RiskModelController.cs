using System.ComponentModel.DataAnnotations;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace atlas.Controllers
{
    /// <summary>
    /// Implementation of Risk Model Controller that handles API routes and maps them to the respective Service
    /// </summary>
    [Route("/api/risk-model")]
    [Authorize]
    public class RiskModelController : Controller
    {
        /// <summary>
        /// Set once by the constructor and used by every action's error path.
        /// </summary>
        private readonly ILogger<RiskModelController> _logger;
        /// <summary>
        /// All model operations are delegated to this service. The controller only maps results and
        /// exceptions to HTTP responses.
        /// </summary>
        private readonly IRiskModelService _riskModelService;

        /// <summary>
        /// Api constructor
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="riskModelService"></param>
        public RiskModelController(ILogger<RiskModelController> logger, IRiskModelService riskModelService)
        {
            _logger = logger;
            _riskModelService = riskModelService;
        }

        /// <summary>
        /// Maps to /api/risk-model/getAll
        /// <br />
        /// Returns every risk model in the database
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns list of risk models</response>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, SupplyChainUser, PolicyUser, ProjectUser, IncidentUser, IssueUser, RiskUser, ReadOnly")]
        [Route("/api/risk-model/getAll")]
        public async Task<ActionResult<List<dynamic>>> GetAll(CancellationToken cancellationToken)
        {
            // The roles that read or create risks, which name a risk model (RisksController's Filter and Create).
            try
            {
                IEnumerable<dynamic> list = await _riskModelService.GetAll(cancellationToken);
                return Ok(list);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskModelController.GetAll");
                // The problem arguments are detail, instance, status, title and type. Only the
                // message and the 400 status are filled in.
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Maps to /api/risk-model/getAllByType
        /// <br />
        /// Returns every risk model of the given to risk taxonomy type in the database
        /// </summary>
        /// <param name="strType"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns list of risk models</response>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/risk-model/getAllByType/{strType}")]
        public async Task<ActionResult<List<dynamic>>> GetAllByType(string strType, CancellationToken cancellationToken)
        {
            // strType is passed through as given. Matching it against the taxonomy is left to the
            // service.
            try
            {

                // The route requires a non-empty segment, so strType cannot be empty when bound
                // from the path.
                IEnumerable<dynamic> list = await _riskModelService.GetAllByType(strType, cancellationToken);
                return Ok(list);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskModelController.GetAllByType");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Maps to /api/risk-model with POST request
        /// <br />
        /// Preforms vaildations then creates a new risk model on the databse
        /// </summary>
        /// <param name="rm"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns result data from inserting single Risk Model to database</response>
        [HttpPost]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<RiskModelResponseModel>> Create([FromBody] RiskModelModel rm, CancellationToken cancellationToken)
        {
            // Without the ApiController attribute, invalid bodies are not rejected automatically.
            // This explicit check returns 400 with the ModelState errors.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                RiskModelResponseModel rmcreated = await _riskModelService.Create(rm, cancellationToken);
                return Ok(rmcreated);
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Risk Model Validation failed");
                // Service validation failures become 422 with the message as plain content.
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskModelController.Create");

                return Problem(ex.Message, "", 400, "", "");
            }
        }


        /// <summary>
        /// Maps to /api/risk-model with PUT request
        /// <br />
        /// Preforms validations then updates a risk model on the database
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="rm"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns updated risk model</response>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<RiskModelResponseModel>> Update(int ID, [FromBody] RiskModelModel rm, CancellationToken cancellationToken)
        {
            // The body is validated before the route ID is used, so an invalid body gives 400 even
            // for an unknown ID.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {

                // The route ID and body are passed separately. The service decides how they
                // relate.
                RiskModelResponseModel rmUpdated = await _riskModelService.Update(ID, rm, cancellationToken);
                return Ok(rmUpdated);

            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Risk Model Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskModelController.Update");
                return Problem(ex.Message, "", 400, "", "");
            }
        }




        /// <summary>
        /// Maps to /api/risk-model with DELETE request
        /// <br />
        /// Removes the given risk model from the database
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns the result of deleting the risk model</response>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<int>> Delete(int ID, CancellationToken cancellationToken)
        {
            // There is no request body, so there is no ModelState check. Every failure becomes a
            // 400 problem response.
            try
            {
                int rmDeleted = await _riskModelService.Delete(ID, cancellationToken);
                return Ok(rmDeleted);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskModelController.Delete");
                return Problem(ex.Message, "", 400, "", "");
            }
        }



        /// <summary>
        /// Maps to /api/risk-model/find/{id} with GET request
        /// <br />
        /// Returns the given risk model
        /// </summary>
        /// <param name="intID"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns single risk model that was selected</response>
        [HttpGet("find/{intID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        public async Task<ActionResult<RiskModelResponseModel>> Find(int intID, CancellationToken cancellationToken)
        {
            try
            {
                // The result may be null. Ok(null) produces 204 No Content through the default
                // formatters, not 404.
                RiskModelResponseModel? model = await _riskModelService.Find(intID, cancellationToken);
                return Ok(model);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskModelController.Find");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Maps to /api/risk-model/clearMatrix/{intID}
        /// <br />
        /// clears the associated matrix to the model and replaces it with a fresh blank n x n matrix
        /// </summary>
        /// <param name="intID"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns the result of clearing the matrix</response>
        [HttpGet("clearMatrix/{intID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<bool>> ClearMatrix(int intID, CancellationToken cancellationToken)
        {
            // This endpoint is a GET that changes data. Only Administrators are allowed to call
            // it.
            try
            {
                // The service both clears and rebuilds the matrix. The bool is returned unchanged.
                bool result = await _riskModelService.ClearMatrix(intID, cancellationToken);
                return Ok(result);
            }
            catch (System.Exception ex)
            {
                _logger.LogError(ex, "Error in RiskModelController.ClearMatrix");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

    }
}
