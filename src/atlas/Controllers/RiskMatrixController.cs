using System.ComponentModel.DataAnnotations;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace atlas.Controllers
{
    /// <summary>
    /// Implementation of Risk Matrix Controller that handles API routes and maps them to the respective Service
    /// </summary>
    [Route("/api/risk-matrix")]
    [Authorize]
    public class RiskMatrixController : Controller
    {
        /// <summary>
        /// Set once by the constructor and never reassigned. Every action logs through this logger
        /// before it returns a problem response.
        /// </summary>
        private readonly ILogger<RiskMatrixController> _logger;
        /// <summary>
        /// All data access goes through this service. The controller only maps its results and
        /// exceptions to HTTP responses.
        /// </summary>
        private readonly IRiskMatrixService _riskMatrixService;

        /// <summary>
        /// Api constructor
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="riskMatrixService"></param>
        public RiskMatrixController(ILogger<RiskMatrixController> logger, IRiskMatrixService riskMatrixService)
        {
            _logger = logger;
            _riskMatrixService = riskMatrixService;
        }

        /// <summary>
        /// Maps to /api/risk-matrix/getAll
        /// <br />
        /// Returns every risk matrix in the database
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns list of risk matrices</response>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/risk-matrix/getAll")]
        public async Task<ActionResult<List<dynamic>>> GetAll(CancellationToken cancellationToken)
        {
            // Any exception ends up as a 400 problem response whose detail is the exception
            // message. This includes an OperationCanceledException raised when the client aborts
            // and the token is cancelled.
            try
            {
                // The element type is dynamic, so the JSON shape of each item depends on whatever
                // objects the service returns.
                IEnumerable<dynamic> list = await _riskMatrixService.GetAll(cancellationToken);
                return Ok(list);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskMatrixController.GetAll");
                // The arguments are detail, instance, status, title and type. Only the detail (the
                // exception message) and the 400 status carry information.
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Maps to /api/risk-matrix/getByModel/{id}
        /// <br />
        /// Return every matrix for the given risk model
        /// </summary>
        /// <param name="intID"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns list of risk matrices</response>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/risk-matrix/getByModel/{intID}")]
        public async Task<ActionResult<List<dynamic>>> GetByModel(int intID, CancellationToken cancellationToken)
        {
            // An intID that matches no model is handled by the service. Any exception it raises
            // becomes a 400 here.
            try
            {
                // The route segment is bound to int. A non-numeric segment does not match the int
                // parameter, so this action is never reached for it.
                IEnumerable<dynamic> list = await _riskMatrixService.GetByModel(intID, cancellationToken);
                return Ok(list);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskMatrixController.GetByModel");
                return Problem(ex.Message, "", 400, "", "");
            }
        }

        /// <summary>
        /// Maps to /api/risk-matrix with POST request
        /// <br />
        /// Preforms validations then creates a new risk matrix on the database
        /// </summary>
        /// <param name="rm"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Retruns result data from inserting single Risk Matrix to database</response>
        [HttpPost]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<RiskMatrixResponseModel>> Create([FromBody] RiskMatrixModel rm, CancellationToken cancellationToken)
        {
            // The class has no ApiController attribute, so model validation is not rejected
            // automatically. Without this check an invalid body would reach the service.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // The validation check runs before the try block, so a bad body always gives 400 with
            // the ModelState errors, never a 422.
            try
            {
                RiskMatrixResponseModel rmcreated = await _riskMatrixService.Create(rm, cancellationToken);

                return Ok(rmcreated);
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Risk Matrix Validation failed");
                // A failure the service raises as a ValidationException is returned as 422 with
                // only the message text.
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskMatrixController.Create");

                return Problem(ex.Message, "", 400, "", "");
            }
        }


        /// <summary>
        /// Maps to /api/risk-matrix/batchCreate
        /// <br />
        /// Preforms validations then creates a list of risk matrices in the database
        /// </summary>
        /// <param name="rms"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Retruns a list of Risk Matrices with id's updated</response>
        [HttpPost]
        [Authorize(Roles = "Administrator")]
        [Route ("/api/risk-matrix/batchCreate")]
        public async Task<ActionResult<RiskMatrixModel[]>> BatchCreate([FromBody] RiskMatrixModel[] rms, CancellationToken cancellationToken)
        {
            // Model validation covers every element of the array. One invalid element rejects the
            // whole batch before the service is called.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // The response is the array the service returns rather than the request array.
                RiskMatrixModel[] insertedmatrices = await _riskMatrixService.BatchCreate(rms, cancellationToken);

                return Ok(insertedmatrices);
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Risk Matrix Validation failed");
                // A validation failure in any element returns 422 for the whole request.
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskMatrixController.BatchCreate");

                return Problem(ex.Message, "", 400, "", "");
            }
        }


        /// <summary>
        /// Maps to /api/risk-matrix with PUT request
        /// <br />
        /// Preforms vaildations then updates a risk matrix on the databse
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="rm"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns updated risk matrix</response>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<RiskMatrixResponseModel>> Update(int ID, [FromBody] RiskMatrixModel rm, CancellationToken cancellationToken)
        {
            // The ID from the route and the body are passed separately. Any check that they agree
            // is left to the service.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                // A missing ID is not mapped to 404 here. Whatever the service throws becomes a
                // 422 or a 400.
                RiskMatrixResponseModel rmUpdated = await _riskMatrixService.Update(ID, rm, cancellationToken);

                return Ok(rmUpdated);
            }
            catch (ValidationException ex)
            {
                _logger.LogInformation(ex, "Risk Matrix Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskMatrixController.Update");

                return Problem(ex.Message, "", 400, "", "");
            }
        }


        /// <summary>
        /// Maps to /api/risk-matrix with DELETE request
        /// <br />
        /// Removes the given risk matrix from the database
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns the result of deleting the risk matrix</response>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<int>> Delete(int ID, CancellationToken cancellationToken)
        {
            // Delete has no body, so there is no model validation step. Only service exceptions
            // are handled.
            try
            {
                // The int from the service is returned unchanged, and the controller attaches no
                // meaning to it.
                int rmDeleted = await _riskMatrixService.Delete(ID, cancellationToken);
                return Ok(rmDeleted);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskMatrixController.Delete");
                return Problem(ex.Message, "", 400, "", "");
            }
        }



        /// <summary>
        /// Maps to /api/risk-matrix/find/{id}
        /// <br />
        /// Returns the given risk matrix
        /// </summary>
        /// <param name="intID"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Return single risk matrix that was selected</response>
        [HttpGet("find/{intID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        public async Task<ActionResult<RiskMatrixResponseModel>> Find(int intID, CancellationToken cancellationToken)
        {
            try
            {
                // The result may be null. Ok(null) is written as 204 No Content by the default
                // output formatters, not as 404.
                RiskMatrixResponseModel? model = await _riskMatrixService.Find(intID, cancellationToken);
                return Ok(model);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in RiskMatrixController.Find");
                return Problem(ex.Message, "", 400, "", "");
            }
        }


        /// <summary>
        /// Maps to /api/risk-matrix/clearMatrixByModel/{id}
        /// <br />
        /// Clears the matrix of the given risk model
        /// </summary>
        /// <param name="intID"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        /// <response code="200">Returns the result of clearing the matrix</response>
        [HttpGet("clearMatrixByModel/{intID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<bool>> ClearMatrixByModel(int intID, CancellationToken cancellationToken)
        {
            try
            {
                // This action clears matrices through the matrix service. The risk-model
                // controller has a separate clear endpoint that goes through the model service.
                bool result = await _riskMatrixService.ClearByModel(intID, cancellationToken);
                return Ok(result);
            }
            catch (System.Exception ex)
            {
                // System.Exception is the same type as the Exception caught elsewhere. Handling
                // here matches the other actions.
                _logger.LogError(ex, "Error in RiskMatrixController.ClearMatrixByModel");
                return Problem(ex.Message, "", 400, "", "");
            }
        }


    }
}
