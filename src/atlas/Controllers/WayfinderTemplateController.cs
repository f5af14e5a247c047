/*
 * Exposes authorized HTTP endpoints that create, update, delete, fetch and filter wayfinder
 * templates, handing each operation to IWayfinderTemplateService and holding no state between
 * requests beyond the injected logger, mapper and service. Each action awaits the service and
 * wraps the outcome in an HTTP result. Any unexpected exception is logged and turned into a
 * problem response with status 400. For no data, GetById and GetAll answer 200 with a null body,
 * while Filter answers 404 only when the service hands back no query at all.
 */
using System;
using AutoMapper;
using Atlas.Application.Interfaces;
using Atlas.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using System.Linq;
using atlas.Helpers;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Models;

namespace atlas.Controllers
{
	/// <summary>
	/// Applied at class level, so every action below rejects unauthenticated requests before its
	/// body runs.
	/// </summary>
	[Authorize]
	[Route("/api/wayfinderTemplate")]
    public class WayfinderTemplateController : Controller
    {
		private readonly ILogger<WayfinderTemplateController> _logger;
		private readonly IMapper _mapper;
		private readonly IWayfinderTemplateService _wayfinderTemplateService;

		public WayfinderTemplateController(ILogger<WayfinderTemplateController> logger, IMapper mapper, IWayfinderTemplateService wayfinderTemplateService)
		{
			_logger = logger;
			_mapper = mapper;
			_wayfinderTemplateService = wayfinderTemplateService;
		}

		[HttpPost]
		[Route("/api/wayfinderTemplate")]
		public async Task<ActionResult<WayfinderTemplateResponseModel>> Create([FromBody] WayfinderTemplateCreateModel template)
		{
			// Checked first so a body that fails binding or validation never reaches the service.
			if (ModelState.IsValid == false)
			{
				return BadRequest(ModelState);
			}
			try
			{
				WayfinderTemplateResponseModel result = await _wayfinderTemplateService.CreateWayfinderTemplate(template);

				return Ok(result);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in WayfinderTemplateController.Create");
				// Problem's arguments are detail, instance, status, title and type, so the
				// exception message becomes the detail text and every failure, whatever its cause,
				// reports status 400.
				return Problem(e.Message, "", 400, "", "");
			}
		}

		[HttpPut]
		[Route("/api/wayfinderTemplate")]
		public async Task<ActionResult<WayfinderTemplateResponseModel>> Update([FromBody] WayfinderTemplateUpdateModel template)
		{
			if (ModelState.IsValid == false)
			{
				return BadRequest(ModelState);
			}
			try
			{
				WayfinderTemplateResponseModel result = await _wayfinderTemplateService.UpdateWayfinderTemplate(template);

				return Ok(result);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in WayfinderTemplateController.Update");
				return Problem(e.Message, "", 400, "", "");
			}
		}

		[HttpDelete("{id}")]
		public async Task<ActionResult<int>> Delete(int id)
		{
			// The only thing that can fail here is binding the route id to an int, for example
			// "/api/wayfinderTemplate/abc".
			if (ModelState.IsValid == false)
			{
				return BadRequest(ModelState);
			}
			try
			{
				bool result = await _wayfinderTemplateService.Delete(id);
				// The service's boolean selects the reply: true echoes the deleted id with 200,
				// false gives 404.
				if (result == true)
				{
					return Ok(id);
				}
				else
				{
					return NotFound();
				}
			}
			catch (UnauthorizedAccessException)
			{
				// This clause must stay above the general Exception catch, which the compiler
				// would otherwise reject as unreachable, and it turns a service-side permission
				// refusal into 401 instead of 400.
				return Unauthorized("User is not authorized to delete this Wayfinder Template record: " + id);
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in WayfinderTemplateController.Delete");
				return Problem(e.Message, "", 400, "", "");
			}
		}

		[HttpGet]
		[Route("/api/wayfinderTemplate/getById/{id}")]
		public async Task<ActionResult<WayfinderTemplateResponseModel>> GetById(int id, CancellationToken cancellationToken)
		{
			try
			{
				WayfinderTemplateResponseModel query = await _wayfinderTemplateService.GetWayfinderTemplateById(id);
				if (query == null)
				{
					// A missing template is reported as 200 with a null body rather than 404, so
					// callers must test the payload.
					return Ok(null);
				}
				else
				{
					WayfinderTemplateResponseModel result = _mapper.Map<WayfinderTemplateResponseModel>(query);
					return result;
				}
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in WayfinderTemplateController.GetById");
				return Problem(e.Message, "", 400, "", "");
			}
		}

		[HttpGet("/api/wayfinderTemplate/getAll")]
		public async Task<ActionResult<List<WayfinderTemplateResponseModel>>> GetAll()
		{
			try
			{
				// ToListAsync runs the service's query against the database at this point and
				// loads the entities.
				List<Atlas.Models.WayfinderTemplate> query = await _wayfinderTemplateService.GetWayfinderTemplatesForUser().ToListAsync();

				if (query.Count == 0)
				{
					// An empty result also comes back as 200 with a null body, not an empty array.
					return Ok(null);
				}
				else
				{
					List<WayfinderTemplateResponseModel> result = _mapper.Map<List<WayfinderTemplateResponseModel>>(query);
					return result;
				}
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in WayfinderTemplateController.GetAll");
				return Problem(e.Message, "", 400, "", "");
			}
		}

		[HttpPost]
		[Route("/api/wayfinderTemplate/filter")]
		public async Task<ActionResult<WayfinderTemplateResponseModel>> Filter([FromBody] SearchModel searchModel, CancellationToken cancellationToken)
		{
			try
			{
				IQueryable<Atlas.Models.WayfinderTemplate> query =
					_wayfinderTemplateService.GetWayfinderTemplatesBySearch(searchModel);
				// Cancellation is tested once, before any database work; a cancellation during
				// CountAsync throws instead and lands in the general catch as a 400 problem.
				if (cancellationToken.IsCancellationRequested)
				{
					_logger.LogError("WayfinderTemplateController.Filter cancelled");
					return Problem("WayfinderTemplateController.Filter cancelled", "", 400, "", "");
				}
				if (query != null)
				{
					// TotalItems counts the whole filtered query before SortAndPageQuery cuts it,
					// so with 45 matches and a requested page size of 10 the response reports 45
					// while Items holds at most 10.
					PagingResponseModel<WayfinderTemplateResponseModel> result =
						new PagingResponseModel<WayfinderTemplateResponseModel>()
						{
							TotalItems = await query.CountAsync(cancellationToken),
							Items = _mapper.Map<List<WayfinderTemplateResponseModel>>(QueryHelper
								.SortAndPageQuery(query.AsQueryable(), searchModel))
						};

					return Ok(result);
				}
				else
				{
					// Only a null query reaches this branch; a search with no matches still
					// returns 200 with TotalItems 0.
					return NotFound();
				}
			}
			catch (Exception e)
			{
				_logger.LogError(e, "Error in WayfinderTemplateController.Filter");
				return Problem(e.Message, "", 400, "", "");
			}
		}
    }
}
