/*
 * Serves business impact assessments over HTTP by handing each request to the injected service and
 * wrapping its result in a 200 response. Read actions admit five roles including ReadOnly, while
 * create, update and delete admit the other four. Every action passes the request's cancellation
 * token on to the service, and every action logs any exception and turns it into a 400 response.
 * Create and update first send a ValidationException to a 422 response instead.
 */
#region Imports

using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.ComponentModel.DataAnnotations;

#endregion

namespace Atlas.Controllers
{
	/// <summary>
	/// Any caller must be signed in, and each action's Roles list narrows access further to users
	/// in at least one listed role.
	/// </summary>
	[Authorize]
	[Route("/api/business-impact-assessments")]
	public class BusinessImpactAssessmentController : Controller
	{
		/// <summary>
		/// Does all the data work, so the controller keeps no state of its own between requests.
		/// </summary>
		private readonly IBusinessImpactAssessmentService _bias;
		private readonly ILogger<BusinessImpactAssessmentController> _logger;

		public BusinessImpactAssessmentController(ILogger<BusinessImpactAssessmentController> logger, IBusinessImpactAssessmentService bias)
		{
			_logger = logger;
			_bias = bias;
		}

		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
		[Route("/api/business-impact-assessments/getAllByRisk/{intRiskId}")]
		public async Task<ActionResult<List<BusinessImpactAssessmentResponseModel>>> GetAllByRisk(int intRiskId, CancellationToken cancellationToken)
		{
			try
			{
				List<BusinessImpactAssessmentResponseModel> lst = await _bias.GetAllByRisk(intRiskId, cancellationToken);
				return Ok(lst);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in BusinessImpactAssessmentController.GetAllByRisk");
				// The arguments are detail, instance, status, title and type, giving a
				// problem-details body with status 400 and the exception message as its detail.
				return Problem(e.Message, "", 400, "", "");
			}
		}

		[HttpGet]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
		[Route("/api/business-impact-assessments/getAllByRiskAndType/{intRiskId}/{strType}")]
		public async Task<ActionResult<List<BusinessImpactAssessmentResponseModel>>> GetAllByRiskAndType(int intRiskId, string strType, CancellationToken cancellationToken)
		{
			// The class lacks ApiController, so binding errors are not rejected automatically; a
			// non-numeric risk id such as "abc" adds a model error here and gets a 400 listing the
			// errors.
			if (!ModelState.IsValid)
			{
				return BadRequest(ModelState);
			}

			try
			{
				List<BusinessImpactAssessmentResponseModel> lst = await _bias.GetAllByRiskAndType(intRiskId, strType, cancellationToken);
				return Ok(lst);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in BusinessImpactAssessmentController.GetAllByRiskAndType");
				// Returns the bare message string instead of a problem-details body like the other
				// actions.
				return BadRequest(e.Message);
			}
		}

		[HttpPost]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
		public async Task<ActionResult<BusinessImpactAssessmentResponseModel>> Create([FromBody] BusinessImpactAssessmentModel rm, CancellationToken cancellationToken)
		{
			// Records data-annotation failures on the bound body model, checked by hand for the
			// same reason as above.
			if (!ModelState.IsValid)
			{
				return BadRequest(ModelState);
			}
			try
			{
				var newItem = await _bias.Create(rm, cancellationToken);
				return Ok(newItem);
			}
			catch (ValidationException e)
			{
				// Validation failures thrown by the service are logged only at information level
				// and returned as 422 with their message.
				_logger.LogInformation(e, "Business Impact Assessment validation failed");
				return UnprocessableEntity(e.Message);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in BusinessImpactAssessmentController.Create");
				return Problem(e.Message, "", 400, "", "");
			}
		}

		/// <summary>
		/// Resolves to /api/business-impact-assessments/{ID}, with the ID taken from the path and
		/// the fields from the body.
		/// </summary>
		[HttpPut("{ID}")]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
		public async Task<ActionResult<BusinessImpactAssessmentResponseModel>> Update(int ID, [FromBody] BusinessImpactAssessmentModel rm, CancellationToken cancellationToken)
		{
			if (!ModelState.IsValid)
			{
				return BadRequest(ModelState);
			}

			try
			{
				BusinessImpactAssessmentResponseModel updateItem = await _bias.Update(ID, rm, cancellationToken);
				return Ok(updateItem);
			}
			catch (ValidationException e)
			{
				_logger.LogInformation(e, "Business Impact Assessment Validation failed");
				return UnprocessableEntity(e.Message);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in BusinessImpactAssessmentController.Update");
				return Problem(e.Message, "", 400, "", "");
			}
		}

		[HttpDelete("{ID}")]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser")]
		public async Task<ActionResult<int>> Delete(int ID, CancellationToken cancellationToken)
		{
			try
			{
				int result = await _bias.Delete(ID, cancellationToken);
				// Sends back whatever integer the service returns, unchanged.
				return Ok(result);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in BusinessImpactAssessmentController.Delete");
				return Problem(e.Message, "", 400, "", "");
			}
		}

		/// <summary>
		/// Resolves to /api/business-impact-assessments/find/{intID}.
		/// </summary>
		[HttpGet("find/{intID}")]
		[Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
		public async Task<ActionResult<BusinessImpactAssessmentResponseModel>> Find(int intID, CancellationToken cancellationToken)
		{
			try
			{
				BusinessImpactAssessmentResponseModel find = await _bias.Find(intID, cancellationToken);
				return Ok(find);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in BusinessImpactAssessmentController.Find");
				return Problem(e.Message, "", 400, "", "");
			}
		}
	}
}
