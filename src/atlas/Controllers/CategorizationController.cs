/*
 * Serves categorization records over HTTP. All data work goes to the categorization and question
 * services, and the results are mapped to response models with AutoMapper. Any authenticated user
 * can read, list, filter and check names; create, update and delete also need the Administrator or
 * Maintainer role. Most actions wrap the service call in a try block that logs the exception and
 * returns a 400 with its message, so service failures reach clients as bad requests.
 * FindWithDetails uses both services: it loads the categorization first and only then fetches its
 * questions.
 */
using Asp.Versioning;
using atlas.Models;
using AutoMapper;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.FeatureManagement.Mvc;
using Microsoft.FeatureManagement;
using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Logging;
using Atlas.Entities;

namespace atlas.Controllers;

/// <summary>
/// This class-level attribute requires only a signed-in user; the write actions below add role
/// checks on top of it.
/// </summary>
[Authorize]
[Route("/api/categorization")]
public class CategorizationController : Controller
{
    private readonly ICategorizationService _categorizationService;
    private readonly ICategorizationQuestionService _categorizationQuestionService;
    private readonly IMapper _mapper;
    private readonly ILogger<CategorizationController> _logger;

    public CategorizationController(ICategorizationService categorizationService, ICategorizationQuestionService categorizationQuestionService, IMapper mapper, ILogger<CategorizationController> logger)
    {
        _categorizationService = categorizationService;
        _categorizationQuestionService = categorizationQuestionService;
        _mapper = mapper;
        _logger = logger;
    }

    [HttpGet]
    [Route("getList")]
    public async Task<ActionResult<CategorizationNameResponseModel>> GetList()
    {
        try
        {
            // The projection to Id and Name and the sort by Name are added to the query from
            // GetAll before ToListAsync runs it.
            var raw = _categorizationService.GetAll();
            var list = await raw.Select(x => new CategorizationNameResponseModel()
            {
                Id = x.Id,
                Name = x.Name
            })
                .OrderBy(s => s.Name).ToListAsync();
            return Ok(list);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in CategorizationController.GetList");
            return BadRequest(ex.Message);
        }
    }

    [HttpPost]
    [Route("filterCategorizations")]
    public async Task<ActionResult<PagingResponseModel<CategorizationResponseSubModel>>> Filter([FromBody] SearchModel s)
    {
        try
        {
            // Paging and search happen entirely in the service. The paged result is returned as is
            // and converted implicitly to the ActionResult.
            var r = await _categorizationService.Filter(s);
            return r;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in CategorizationController.Filter");
            return BadRequest(ex.Message);
        }
    }


    /// <summary>
    /// The role attribute narrows the class-level rule, so users who are only signed in cannot
    /// create.
    /// </summary>
    [HttpPost]
    [Authorize(Roles = "Administrator, Maintainer")]
    public async Task<ActionResult<CategorizationResponseModel>> Create([FromBody] CategorizationCreateModel categorization)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // A null result from the service counts as a failed create and gets a generic 400.
            var t = await _categorizationService.Create(categorization);

            if (t is not null)
            {
                return Ok(_mapper.Map<CategorizationResponseModel>(t));
            }
            else
            {
                return BadRequest("Could not create Categorization");
            }
        }
        catch (ValidationException v)
        {
            // A ValidationException reports bad input, so it is logged at information level and
            // its message goes back to the client. Any other exception is logged as an error but
            // still returned as a 400.
            _logger.LogInformation(v, "Categorization Validation failed in CategorizationController.Create");
            return BadRequest(v.Message);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in CategorizationController.Create");
            return BadRequest(ex.Message);
        }
    }

    [HttpPut("{id}")]
    [Authorize(Roles = "Administrator, Maintainer")]
    public async Task<ActionResult<CategorizationResponseModel>> Update(int id, [FromBody] CategorizationUpdateModel categorization)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        try
        {
            // The route id is not passed to the service; the record to change is identified from
            // the update model alone.
            var t = await _categorizationService.Update(categorization);

            if (t is not null)
            {
                return Ok(_mapper.Map<CategorizationResponseModel>(t));
            }
            else
            {
                return BadRequest("Could not update Categorization");
            }
        }
        catch (ValidationException v)
        {
            _logger.LogInformation(v, "Categorization Validation failed");
            return BadRequest(v.Message);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in CategorizationController.Update");
            return BadRequest(ex.Message);
        }
    }
    [HttpDelete("{id}")]
    [Authorize(Roles = "Administrator, Maintainer")]
    public async Task<ActionResult<int>> Delete(int id)
    {
        try
        {
            // The service returns false for a missing record, which becomes 404. A
            // DbUpdateException during the delete is also reported as 404 and is not logged.
            bool t = await _categorizationService.Delete(id);
            if (t)
            {
                return Ok(id);
            }

            return NotFound();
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

    [HttpGet("{id}")]
    public async Task<ActionResult<CategorizationResponseModel>> Find(int id)
    {
        try
        {
            var r = await _categorizationService.GetById(id);
            if (r == null)
            {
                return NotFound();
            }

            var s = _mapper.Map<CategorizationResponseModel>(r);
            return Ok(s);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in CategorizationController.Find");
            // Unlike the other actions, a failure here is returned as a problem-details response
            // with status 400, the exception message as detail, and empty instance, title and
            // type.
            return Problem(ex.Message, "", 400, "", "");
        }
    }

    [HttpGet("findWithDetails/{id}")]
    public async Task<ActionResult<CategorizationWithQuestionsResponseModel>> FindWithDetails(int id)
    {
        try
        {
            var r = await _categorizationService.GetById(id);
            if (r == null)
            {
                return NotFound();
            }

            // The questions lookup uses the Id of the loaded record, so it runs only after the
            // categorization is known to exist. The result is mapped to a list of question
            // response models.
            var questionsQuery = _categorizationQuestionService.GetByCategorizationId(r.Id);

            var result = new CategorizationWithQuestionsResponseModel()
            {
                Categorization = _mapper.Map<CategorizationResponseModel>(r),
                Questions = _mapper.Map<List<CategorizationQuestionResponseModel>>(questionsQuery)
            };

            return Ok(result);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in CategorizationController.FindWithDetails");
            return BadRequest(ex.Message);
        }
    }

    /// <summary>
    /// The two FindByName routes differ by the trailing id, which is passed to IsNameInUse along
    /// with the name. Both return a bare boolean and have no try block, so exceptions are not
    /// converted here.
    /// </summary>
    [HttpGet]
    [Route("/api/categorization/findByName/{name}/{id}")]
    public async Task<bool> FindByName(string name, int id)
    {
        var res = await _categorizationService.IsNameInUse(name, id);
        return res;
    }

    [HttpGet]
    [Route("/api/categorization/findByName/{name}")]
    public async Task<bool> FindByName(string name)
    {
        var res = await _categorizationService.IsNameInUse(name);
        return res;
    }
}
