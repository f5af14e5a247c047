/*
 * Exposes an authenticated REST API under /api/categorizationQuestion for listing, paging,
 * creating, updating, deleting and looking up categorization questions. Each action gets a
 * queryable or a write method from the injected service, narrows the query with EF Core calls and
 * the FilterQuery/SortAndPageQuery helpers, and maps the entities to response models with
 * AutoMapper. Writes need the Administrator or Maintainer role, while reads need only a signed-in
 * user. Most actions catch exceptions, log them and return 400 with the exception message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Atlas.ResponseModels;
using atlas.Helpers;
using Atlas.Application.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Atlas.Application.Models;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Authorization;

namespace atlas.Controllers
{
	[Authorize]
	[Route("/api/categorizationQuestion")]
	public class CategorizationQuestionController : Controller
	{
		private readonly ICategorizationQuestionService _catQuestionService;
		private readonly IMapper _mapper;
		private readonly ILogger<CategorizationQuestionController> _logger;

		public CategorizationQuestionController(ICategorizationQuestionService catQuestionService, IMapper mapper, ILogger<CategorizationQuestionController> logger)
		{
			_catQuestionService = catQuestionService;
			_mapper = mapper;
			_logger = logger;
		}

		// get list by parent
		[HttpGet]
		[Route("getListByParent/{id}")]
		public async Task<ActionResult<List<CategorizationQuestionListReponseModel>>> GetListByParent(int id)
		{
			try
			{
				var query = _catQuestionService.GetCategorizationQuestions();
				// Profile is loaded eagerly so the mapper can fill profile data from it. An
				// unknown parent id gives 200 with an empty list, not 404.
				query = query.Include(t => t.Profile);
				var items = await query.Where(x => x.CategorizationId == id).OrderBy(s => s.Question).ToListAsync();
				return Ok(_mapper.Map<List<CategorizationQuestionListReponseModel>>(items));
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error in CategorizationQuestionsController.GetListByParent");
				return BadRequest(ex.Message);
			}
		}

		// POST api/categorizationQuestion/filterCategorizationQuestions
		[HttpPost]
		[Route("filterCategorizationQuestions")]
		public async Task<ActionResult<PagingResponseModel<CategorizationQuestionResponseModel>>> Filter([FromBody] SearchModel s)
		{
			try
			{
				var query = _catQuestionService.GetCategorizationQuestions();
				query = query.Include(t => t.Profile);
				// This checks the whole table before filtering. An empty table gives 404, but
				// filters that match nothing give 200 with zero items.
				if (query.Any() == false)
				{
					return NotFound();
				}

				query = query.FilterQuery(s);

				// TotalItems is counted after filtering but before paging. For example, 37 matches
				// with a page size of 10 give TotalItems 37 and ten Items.
				PagingResponseModel<CategorizationQuestionResponseSubModel> result = new()
				{
					TotalItems = await query.CountAsync()
				};

				query = query.SortAndPageQuery(s);

				result.Items = _mapper.Map<List<CategorizationQuestionResponseSubModel>>(await query.ToListAsync());
				return Ok(result);
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error in CategorizationQuestionsController.Filter");
				return BadRequest(ex.Message);
			}
		}

		// POST api/categorizationQuestion
		[HttpPost]
		[Authorize(Roles = "Administrator, Maintainer")]
		public async Task<ActionResult<CategorizationQuestionResponseModel>> Create([FromBody] CategorizationQuestionCreateModel categorizationQuestion)
		{
			// Model validation runs outside the try, so invalid input gets the ModelState error
			// details rather than an exception message.
			if (ModelState.IsValid == false)
			{
				return BadRequest(ModelState);
			}
			try
			{
				var result = await _catQuestionService.Create(categorizationQuestion).ConfigureAwait(false);

				if (result != null)
				{
					return Ok(_mapper.Map<CategorizationQuestionResponseModel>(result));
				}
				else
				{
					// A null result from the service is treated as a failed create.
					return BadRequest("Could not create CategorizationQuestion");
				}
			}
			catch (ValidationException ex)
			{
				// Validation failures from the service are logged at information level and other
				// exceptions at error level. Both still become 400.
				_logger.LogInformation(ex, "CategorizationQuestion validation failed in CategorizationQuestionController.Create");
				return BadRequest(ex.Message);
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error in CategorizationQuestionController.Create");
				return BadRequest(ex.Message);
			}
		}

		// PUT api/categorizationQuestion/2
		[HttpPut("{id}")]
		[Authorize(Roles = "Administrator, Maintainer")]
		[Obsolete("Use Create(CategorizationQuestionUpdateModel instead")]
		public async Task<ActionResult<CategorizationQuestionResponseModel>> Update(int id, [FromBody] CategorizationQuestionUpdateModel categorizationQuestion) => await Update(categorizationQuestion);

		// PUT api/categorizationQuestion
		[HttpPut]
		[Authorize(Roles = "Administrator, Maintainer")]
		public async Task<ActionResult<CategorizationQuestionResponseModel>> Update([FromBody] CategorizationQuestionUpdateModel categorizationQuestion)
		{
			if (ModelState.IsValid == false)
			{
				return BadRequest(ModelState);
			}
			try
			{
				// Ids of zero or below are rejected here, before the service is called.
				if (categorizationQuestion.Id <= 0)
				{
					return BadRequest("Invalid ID provided for updating the record.");
				}

				var result = await _catQuestionService.Update(categorizationQuestion).ConfigureAwait(false);

				if (result != null)
				{
					return Ok(_mapper.Map<CategorizationQuestionResponseModel>(result));
				}
				else
				{
					return BadRequest("Could not update CategorizationQuestion");
				}
			}
			catch (ValidationException ex)
			{
				_logger.LogInformation(ex, "CategorizationQuestion validation failed in CategorizationQuestionController.Update");
				return BadRequest(ex.Message);
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error in CategorizationQuestionController.Update");
				return BadRequest(ex.Message);
			}
		}

		// DELETE api/categorizationQuestion/2
		[HttpDelete("{id}")]
		[Authorize(Roles = "Administrator, Maintainer")]
		public async Task<ActionResult<int>> Delete(int id)
		{
			try
			{
				var result = await _catQuestionService.Delete(id).ConfigureAwait(false);

				if (result)
				{
					return Ok(id);
				}
				else
				{
					// When the service returns false, the record is reported as not found.
					return NotFound();
				}
			}
			catch (DbUpdateException)
			{
				return NotFound("Record not found in the database");
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error in CategorizationController.Delete");
				return BadRequest(ex.Message);
			}
		}

		// GET api/categorizationQuestion/2
		[HttpGet("{id}")]
		public async Task<ActionResult<CategorizationQuestionResponseModel>> Find(int id)
		{
			try
			{
				var query = _catQuestionService.GetCategorizationQuestions();

				query = query.Where(x => x.Id == id);
				// The existence check is a separate query from the load below, so a matching
				// record costs two database round trips.
				if (query.Any() == false)
				{
					return NotFound();
				}

				return Ok(_mapper.Map<CategorizationQuestionResponseModel>(await query.FirstOrDefaultAsync().ConfigureAwait(false)));
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error in CategorizationQuestionController.Find");
				return BadRequest(ex.Message);
			}
		}

		// GET api/categorizationQuestion/findByName/X/0
		[HttpGet]
		[Route("/api/categorizationQuestion/findByName/{questionName}/{id}")]
		public async Task<bool> FindByName(string questionName, int id)
		{
			// The given id is excluded, so a question's own current text does not count as in
			// use when checking during an edit.
			if (await _catQuestionService.IsNameInUse(questionName) == false)
			{
				// If the service reports the text as not in use at all, the per-id query below is
				// skipped. For example, if only record 5 holds text X, a call with X and 5 passes
				// this check, and the query then finds no other record, so it returns false.
				return false;
			}
			return await _catQuestionService.GetCategorizationQuestions().AnyAsync(x => x.Id != id && x.Question == questionName);
		}

		// GET api/categorizationQuestion/findByName/X
		[HttpGet]
		[Route("/api/categorizationQuestion/findByName/{questionName}")]
		public async Task<bool> FindByName(string questionName)
		{
			// Unlike the overload above, nothing is excluded here, so a question's own text counts
			// as in use. These lookups have no try/catch, so exceptions are not turned into 400
			// responses.
			return await _catQuestionService.IsNameInUse(questionName);
		}
	}
}
