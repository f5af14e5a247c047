/*
 * Serves the classification type REST API under /api/classificationTypes. Every read starts from
 * the query returned by the service's GetForUser. The controller then adds ordering, projection,
 * grouping, filtering or paging before Entity Framework runs the query asynchronously. Writes are
 * handed whole to the service and need the Administrator role, while reads need only an
 * authenticated user. Service results become response models through AutoMapper or through
 * projections inside the query. Failures come back as HTTP errors carrying the exception message,
 * and most of them are logged first.
 */
using atlas.Helpers;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Microsoft.EntityFrameworkCore;
using MediatR;
using Atlas.ResponseModels;

namespace atlas.Controllers
{
    [Authorize]
    [Route("/api/classificationTypes")]
    public class ClassificationTypesController : Controller
    {
        /// <summary>
        /// Maps service entities to response models for single-record and batch results; the list,
        /// grouping and filter endpoints project inside their queries instead.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly ILogger<ClassificationTypesController> _logger;
        /// <summary>
        /// Supplies the per-user queryable for every read and receives every create, update and
        /// delete.
        /// </summary>
        private readonly IClassificationTypeService _classificationTypeService;

        public ClassificationTypesController(IClassificationTypeService classificationTypeService, IMapper mapper, ILogger<ClassificationTypesController> logger)
        {
            _mapper = mapper;
            _logger = logger;
            _classificationTypeService = classificationTypeService;
        }

        /// <summary>
        /// Returns every record in the user's query, sorted by title and projected inside the
        /// query; failures become a 400 with the exception message and are not logged.
        /// </summary>
        [HttpGet]
        [Authorize]
        public async Task<ActionResult<List<ClassificationTypeListResponseModel>>> GetList()
        {
            // Built outside the try, so an exception thrown by GetForUser itself escapes this
            // action instead of becoming a 400.
            var baseQuery = _classificationTypeService.GetForUser();

            try
            {
                var list = await baseQuery
                    .OrderBy(x => x.Title)
                    .Select(x => new ClassificationTypeListResponseModel
                    {
                        Id = x.Id,
                        Title = x.Title,
                        Confidentiality = x.Confidentiality,
                        Identifier = x.Identifier,
                        Family = x.Family,
                        Availability = x.Availability,
                        Integrity = x.Integrity,
                        Description = x.Description
                    })
                    .ToListAsync();

                return Ok(list);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Hands creation to the service, maps the created entity to the response model and returns
        /// it with 200.
        /// </summary>
        [HttpPost]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<ClassificationTypesResponseModel>> Create([FromBody] ClassificationTypeCreateModel classificationType)
        {
            // The class has no [ApiController] attribute, so binding or validation failures are
            // not rejected automatically; each write action checks ModelState itself and answers
            // 400 with the errors.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var createdClassificationType = await _classificationTypeService.Create(classificationType);
                return Ok(_mapper.Map<ClassificationTypesResponseModel>(createdClassificationType));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ClassificationTypesController.Create");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Creates the whole list in one service call and maps the returned collection to an array
        /// of response models.
        /// </summary>
        [HttpPost]
        [Route("/api/classificationTypes/batchCreate")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<List<ClassificationTypesResponseModel>>> BatchCreate([FromBody] List<ClassificationTypeCreateModel> newRecords)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var createdClassificationTypes = await _classificationTypeService.BatchCreate(newRecords);
                return Ok(_mapper.Map<ClassificationTypesResponseModel[]>(createdClassificationTypes));
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ClassificationTypesController.BatchCreate");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Applies the list of updates through the service and returns its BatchRecordCounts
        /// unchanged, with no mapping.
        /// </summary>
        [HttpPost]
        [Route("/api/classificationTypes/batchUpdate")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<BatchRecordCounts>> BatchUpdate([FromBody] List<ClassificationTypeUpdateModel> classificationTypesToUpdate)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            try
            {
                var recordCounts = await _classificationTypeService.BatchUpdate(classificationTypesToUpdate);
                return Ok(recordCounts);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ClassificationTypesController.BatchUpdate");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Searches only the GetForUser query, so an id absent from that query yields 404 the same
        /// as a nonexistent one.
        /// </summary>
        [HttpGet("{recordId}")]
        public async Task<ActionResult<ClassificationTypesResponseModel>> Find(int recordId)
        {
            try
            {
                var query = _classificationTypeService.GetForUser();

                var classificationTypes = await query
                    .Where(x => x.Id == recordId)
                    .FirstOrDefaultAsync();

                if (classificationTypes == null)
                {
                    return NotFound();
                }
                
                return Ok(_mapper.Map<ClassificationTypesResponseModel>(classificationTypes));

            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ClassificationTypesController.Find");
                return BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// Needs Administrator; the record is identified by updateModel.Id, and an Id of zero or
        /// less is rejected with 400 before the service is called.
        /// </summary>
        [HttpPut("{id}")]
        [Authorize(Roles = "Administrator")]
        public async Task<ActionResult<ClassificationTypesResponseModel>> Update(int id, [FromBody] ClassificationTypeUpdateModel updateModel)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            if (updateModel.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            try
            {
                var updatedClassificationType = await _classificationTypeService.Update(updateModel);
                return Ok(_mapper.Map<ClassificationTypesResponseModel>(updatedClassificationType));
            }
            catch (ApplicationException ex)
            {
                // Service failures of this type are logged at Information level, unlike the Error
                // level used in the catch-all below.
                _logger.LogInformation(ex, "Error when updating the asset");

                // Handle specific application exceptions with appropriate status codes
                if (ex.Message.Contains("not found"))
                {
                    // The message test is an ordinal, case-sensitive match, so "Type not found"
                    // gives 404 while "Not Found" falls through to 422.
                    return NotFound(ex.Message);
                }
                else
                {
                    return UnprocessableEntity(ex.Message);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ClassificationTypesController.Update");
                // Any other failure becomes a ProblemDetails body with status 400 and the
                // exception message as its detail.
                return Problem(detail: ex.Message, instance: "", statusCode: 400, title: "", type: "");
            }
        }

        /// <summary>
        /// Kept out of routing and API docs; it delegates to Find and so shares its lookup, its 404
        /// and its error handling.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [Obsolete("Use the Find(recordId) endpoint")]
        [NonAction]
        public async Task<ActionResult<ClassificationTypesResponseModel>> Get(int intID)
        {
            var response = await Find(intID);
            return response;
        }

        /// <summary>
        /// Needs Administrator; the service's boolean result chooses between 200 echoing the
        /// deleted id and 400, and a thrown exception also gives 400 with its message.
        /// </summary>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Delete(int ID)
        {
            try
            {
                var deleted = await _classificationTypeService.Delete(ID);
                if (deleted)
                {
                    return Ok(ID);
                }
                else
                {
                    return BadRequest("Record was not deleted");
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ClassificationTypesController.Delete");
                return BadRequest(ex.Message);
            }
        }
        
        /// <summary>
        /// This Endpoint will return the same results as the GetList endpoint 
        /// but won't be pageable. We need all results so we can export all the 
        /// results to excel
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("export")]
        [Authorize]
        public async Task<ActionResult<List<ClassificationTypeListResponseModel>>> Export()
        {
            // Awaits GetList directly, so it returns the same ordering and projection and the same
            // unlogged 400 on failure.
            var response = await GetList();
            return response;
        }

        /// <summary>
        /// Group the classification types by their family property
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("groupByFamily")]
        [Authorize]
        public async Task<ActionResult<List<ClassificationTypeByFamilyResponseModel>>> GroupByFamily()
        {
            // Obtained before the try, as in GetList, so a failure from GetForUser is not
            // converted to a 400.
            var baseQuery = _classificationTypeService.GetForUser();

            try
            {
                // Null or empty Family values share one group keyed by the description of
                // Levels.NA. For example, families "AC", "AC", null and "" give two rows: AC with
                // Count 2 and the NA description with Count 2, sorted by their family text.
                var list = await baseQuery
                    .GroupBy(x => string.IsNullOrEmpty(x.Family) ? Atlas.Application.Enums.EnumDescriptionHelper<Atlas.Application.Enums.ClassificationTypesEnums.Levels>.GetEnumDescription(Atlas.Application.Enums.ClassificationTypesEnums.Levels.NA) : x.Family)
                    .Select(groups => new ClassificationTypeByFamilyResponseModel()
                    {
                        Family = groups.Key,
                        Count = groups.Count()
                    })
                    .OrderBy(s => s.Family)
                    .ToListAsync();

                return Ok(list);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }


        /// <summary>
        /// Returns one page of matching records; the class-level [Authorize] is its only access
        /// requirement.
        /// </summary>
        [HttpPost]
        [Route("filter")]
        public async Task<ActionResult<PagingResponseModel<ClassificationTypeFilterResponseModel>>> Filter([FromBody] SearchModel search)
        {
            try
            {
                var query = _classificationTypeService.GetForUser();

                // Answers 404 when the service returns no query, before the helpers are called.
                if (query == null)
                {
                    return NotFound();
                }

                // Filtering and the base query narrow the set before counting, so TotalItems
                // counts every match and not just one page.
                query = QueryHelper.FilterQuery(query, search);
                query = QueryHelper.ClassificationTypesBaseQuery(query, search);

                var result = new PagingResponseModel<ClassificationTypeFilterResponseModel>
                {
                    TotalItems = await query.CountAsync()
                };

                // Sorting and paging come only after the count; for example, 45 matches with a
                // page size of 20 still report TotalItems 45, while Items holds at most 20.
                query = QueryHelper.SortAndPageQuery(query, search);

                // CreatedBy is built in the query as the creating user's LastName, a comma and a
                // space, then FirstName, and CreatedById is returned beside it.
                var records = await query
                    .Select(x => new ClassificationTypeFilterResponseModel
                    {
                        Id = x.Id,
                        Title = x.Title,
                        Confidentiality = x.Confidentiality,
                        Availability = x.Availability,
                        Integrity = x.Integrity,
                        Identifier = x.Identifier,
                        Family = x.Family,
                        CreatedBy = x.CreatedBy.LastName + ", " + x.CreatedBy.FirstName,
                        CreatedById = x.CreatedById
                    })
                    .ToListAsync();

                result.Items = records;

                return Ok(result);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in ClassificationTypesController.Filter");
                return BadRequest(ex.Message);
            }
        }
    }
}
