/*
 * Serves HTTP endpoints under /api/properties that read, create, update and delete key/value
 * property rows, each tied to a parent record by id and module name and optionally to a secondary
 * record. Every action first resolves the caller's tenant from the signed-in user name and adds it
 * to each query, so rows of other tenants are neither returned nor changed. Writes stamp the
 * caller's user id and UTC time, and pass through Validate, whose message string must come back
 * empty before anything is saved. Single writes and all reads use the database context directly,
 * while BatchUpdate hands its tracked rows to the repository. Only single creates record an audit
 * entry.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using OneOf;
using atlas.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Atlas.ServiceContracts;
using System.Linq;
using System.Threading;
using Atlas.RepositoryContracts;
using Microsoft.Extensions.Logging;
using Atlas.ResponseModels;
using atlas.ViewModels;


namespace atlas.Controllers
{
    /// <summary>
    /// Authorize makes User.Identity.Name available to every action, and each action relies on it
    /// to look up the tenant and user id.
    /// </summary>
    [Authorize]
    [Route("/api/properties")]
    public class PropertiesController : Controller
    {
        /// <summary>
        /// Used directly for all queries and for saving in every action except BatchUpdate, which
        /// saves through _repo.
        /// </summary>
        private readonly ATLASDbContext context;

        private readonly IUserService userSvc;
        private readonly ILogger<PropertiesController> _logger;
        /// <summary>
        /// Used only by BatchUpdate, to persist the list of changed rows.
        /// </summary>
        private readonly IAtlasDataRepository _repo;
        private readonly IValidatorService _validatorService;
        /// <summary>
        /// Used only by Create, to log an audit entry against the new row's parent.
        /// </summary>
        private readonly IHistoryService _historyService;
        private readonly IMapper _mapper;

        public PropertiesController(ATLASDbContext context, IUserService userSvc, ILogger<PropertiesController> logger, IAtlasDataRepository repo, IValidatorService validatorService, IHistoryService historyService, IMapper mapper)
        {
            this.context = context;
            this.userSvc = userSvc;
            _logger = logger;
            _repo = repo;
            _validatorService = validatorService;
            _historyService = historyService;
            _mapper = mapper;
        }

        [HttpGet]
        [Route("/api/properties/getAllByParent/{intParentID}/{strModule}")]
        public async Task<ActionResult<List<PropertyViewModel>>> GetAllByParent(int intParentID, string strModule)
        {
            // Rows are matched on tenant, parent id and parent module together, so the same parent
            // id under another module or tenant gives nothing.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            List<Properties> propertiesList = await context.Properties
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Where(n => n.ParentId == intParentID && n.ParentModule == strModule)
                .OrderBy(s => s.Key)
                .ToListAsync();

            // An empty match still returns 200 with an empty list rather than 404.
            if (propertiesList.Count > 0)
            {
                var response = _mapper.Map<List<PropertyViewModel>>(propertiesList);

                return Ok(response);
            }
            else
            {
                return Ok(new List<PropertyViewModel>());

            }
        }

        [HttpGet]
        [Route("/api/properties/getAllBySecondary/{intSecondaryID}/{strSecondaryModule}")]
        public async Task<ActionResult<List<PropertyViewModel>>> GetAllBySecondary(int intSecondaryID, string strSecondaryModule)
        {
            try
            {
                // Same shape as GetAllByParent but keyed on the secondary id and module; any
                // failure, including the tenant lookup, is logged and its message returned as a
                // 400.
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                List<Properties> propertiesList = await context.Properties
                    .AsNoTracking()
                    .Where(x => x.TenantsId == tenantId)
                    .Where(n => n.SecondaryId == intSecondaryID && n.SecondaryModule == strSecondaryModule)
                    .OrderBy(s => s.Key)
                    .ToListAsync();


                var response = _mapper.Map<List<PropertyViewModel>>(propertiesList);

                return Ok(response);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in PropertiesController.GetAllBySecondary");
                return BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Route("/api/properties/getAllByPrimaryAndSecondary/{intParentID}/{strModule}/{intSecondaryID}/{strSecondaryModule}")]
        public async Task<IActionResult> GetAllByPrimaryAndSecondary(int intParentID, string strModule, int intSecondaryID, string strSecondaryModule)
        {
            try
            {

                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                // Finds properties that hang off questionnaire instances whose own parent is the
                // given record. For example, with intParentID 7 and strModule "projects", a
                // property with ParentModule "questionnaireinstances" and ParentId 12 is kept only
                // if questionnaire instance 12 has ParentId 7 and ParentModule "projects", and the
                // property's secondary id and module also match.
                var propertiesForQuestionInstances = await context.Properties.AsNoTracking()
                    .Where(x => x.TenantsId == tenantId)
                    .Join(context.QuestionnaireInstances.AsNoTracking(), props => props.ParentId, qi => qi.Id, (props, qi) => new { props, qi })
                    .Where(pqi => pqi.props.ParentModule == "questionnaireinstances" && pqi.qi.ParentId == intParentID && pqi.qi.ParentModule == strModule && pqi.props.SecondaryId == intSecondaryID && pqi.props.SecondaryModule == strSecondaryModule)
                    .Select(propsFinal =>
                        new { propsFinal.props }).ToListAsync();

                // Returns anonymous objects that each wrap the entity in a props member, not
                // PropertyViewModel instances.
                return Ok(propertiesForQuestionInstances);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in PropertiesController.GetAllByPrimaryAndSecondary");
                return BadRequest(ex.Message);
            }
        }

        [HttpPost]
        public async Task<ActionResult<PropertyViewModel>> Create([FromBody] PropertyCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validation runs before any user lookup; a non-empty message skips everything down to
            // the final BadRequest.
            string retStr = Validate(d);
            if (retStr == string.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string? strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                Properties pr = new Properties();
                pr.CreatedById = strUser;
                pr.LastUpdatedById = strUser;
                pr.DateCreated = DateTime.UtcNow;
                pr.DateLastUpdated = DateTime.UtcNow;
                // New rows always start non-public, and the creator and last updater are the same
                // user.
                pr.IsPublic = false;
                pr.Key = d.Key;
                pr.Value = d.Value;
                pr.Label = d.Label;
                pr.OtherAttributes = d.OtherAttributes;
                pr.ParentId = d.ParentId;
                pr.ParentModule = d.ParentModule;
                pr.SecondaryId = d.SecondaryId;
                pr.SecondaryModule = d.SecondaryModule;
                pr.TenantsId = tenantId;

                try
                {

                    context.Properties.Add(pr);
                    // The insert is saved before the audit call, so an audit failure lands in the
                    // catch and returns 500 even though the row is already stored.
                    await context.SaveChangesAsync();

                    await _historyService.CreateAuditLog(pr.ParentModule, pr.ParentId, "Property");

                    // Mapping after SaveChangesAsync lets the view model carry the
                    // database-generated Id.
                    var returnPr = _mapper.Map<PropertyViewModel>(pr);
                    return Ok(returnPr);
                }
                catch (Exception oops)
                {
                    _logger.LogError(oops.ToString());
                    return StatusCode(500, oops.ToString());
                }
            }

            return BadRequest(retStr);


        }
        [HttpPost]
        [Route("/api/properties/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] PropertyCreateModel[] newArray)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Tenant and user are looked up once for the whole batch rather than per item.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string? strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

            foreach (var d in newArray)
            {
                Properties pr = new Properties();
                pr.CreatedById = strUser;
                pr.LastUpdatedById = strUser;
                pr.DateCreated = DateTime.UtcNow;
                pr.DateLastUpdated = DateTime.UtcNow;
                pr.IsPublic = false;
                pr.Key = d.Key;
                pr.Value = d.Value;
                pr.Label = d.Label;
                pr.OtherAttributes = d.OtherAttributes;
                pr.ParentId = d.ParentId;
                pr.ParentModule = d.ParentModule;
                pr.SecondaryId = d.SecondaryId;
                pr.SecondaryModule = d.SecondaryModule;
                pr.TenantsId = tenantId;
                // Each item is validated after its entity is built; the first invalid item returns
                // 400 before SaveChangesAsync, so no row of this request is written.
                string retStr = Validate(d);
                if (retStr != string.Empty)
                {
                    return BadRequest(retStr);
                }
                context.Properties.Add(pr);
            }

            try
            {
                // All items go to the database in a single SaveChangesAsync call. The response
                // echoes the submitted models, not the stored rows.
                await context.SaveChangesAsync();
                return Ok(newArray);
            }
            catch (Exception oops)
            {
                _logger.LogError(oops.ToString());
                return StatusCode(500, oops.ToString());
            }


        }

        [HttpPut]
        [Route("/api/properties/batchUpdate")]
        public async Task<ActionResult<PropertyViewModel>> BatchUpdate([FromBody] PropertyCreateModel[] propertiesToUpdate, CancellationToken cancellationToken)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name, cancellationToken);
            List<atlas.Models.Properties> updatedProperties = new List<atlas.Models.Properties>();

            foreach (var d in propertiesToUpdate)
            {
                // Without AsNoTracking, the loaded row is tracked, so the field changes below are
                // seen as changes to that row. OrderBy gives FirstOrDefaultAsync a defined order.
                var currentProperty = await context.Properties
                    .Where(x => x.TenantsId == tenantId)
                    .Where(x => x.Id == d.Id)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync(cancellationToken);
                // A missing id, or an id owned by another tenant, stops the whole batch with a 400
                // before anything is saved.
                if (currentProperty == null)
                {
                    return BadRequest($"Unable to find property with ID {d.Id}");
                }
                currentProperty.LastUpdatedById = strUser;
                currentProperty.DateLastUpdated = DateTime.UtcNow;

                currentProperty.Key = d.Key;
                currentProperty.Value = d.Value;
                currentProperty.OtherAttributes = d.OtherAttributes;
                currentProperty.Label = d.Label;
                currentProperty.ParentId = d.ParentId;
                currentProperty.ParentModule = d.ParentModule;
                currentProperty.SecondaryId = d.SecondaryId;
                currentProperty.SecondaryModule = d.SecondaryModule;
                // Validation runs after the fields are copied; on failure the request returns
                // before the repository call, so nothing from the batch is persisted here.
                string retStr = Validate(d);
                if (retStr != string.Empty)
                {
                    return BadRequest(retStr);
                }

                updatedProperties.Add(currentProperty);

            }
            try
            {
                // FromT1 selects the collection branch of the OneOf, so all changed rows are
                // passed in one call.
                await _repo.AddOrUpdate<Properties>(OneOf<Properties, IEnumerable<Properties>>.FromT1(updatedProperties), cancellationToken);
                var returnProperties = _mapper.Map<List<PropertyViewModel>>(updatedProperties);
                return Ok(returnProperties);
            }
            catch (Exception oops)
            {
                var errorMessage = $"Unable to update properties: {oops.Message}";
                _logger.LogError(errorMessage);
                return BadRequest(errorMessage);
            }

        }


        [HttpPut("{ID}")]
        public async Task<IActionResult> Update(int ID, [FromBody] PropertyCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);

            }
            // Only the body's Id is checked for being positive; the row to change is found by the
            // route ID.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            atlas.Models.Properties? p = await context.Properties
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (p == null)
            {
                return NotFound();
            }

            string retStr = Validate(d);
            // Unlike BatchUpdate, this path leaves ParentId and ParentModule as stored and changes
            // only key, value, label, other attributes and secondary link.
            if (retStr == string.Empty)
            {
                p.LastUpdatedById = strUser;
                p.DateLastUpdated = DateTime.UtcNow;

                p.Key = d.Key;
                p.Value = d.Value;
                p.Label = d.Label;
                p.OtherAttributes = d.OtherAttributes;
                p.SecondaryId = d.SecondaryId;
                p.SecondaryModule = d.SecondaryModule;

                try
                {
                    context.Properties.Update(p);
                    await context.SaveChangesAsync();

                    // Returns the submitted model rather than the updated entity.
                    return Ok(d);
                }
                catch (Exception oops)
                {
                    _logger.LogError(oops.ToString());
                    return StatusCode(500, oops.ToString());
                }
            }

            return BadRequest(retStr);
        }


        /// <summary>
        /// NonAction stops MVC from routing requests to this public method, and IgnoreApi keeps it
        /// out of the API description.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(PropertyCreateModel p)
        {
            // Messages are appended, so several failures show up together. For example, a Key of "
            // " and a null Value give "Key is required.\nValue is required.\n" after whatever
            // ValidateParent returned. Callers treat only an empty result as valid, so
            // ValidateParent must add nothing for a write to go ahead.
            string retStr = string.Empty;
            retStr += _validatorService.ValidateParent(p.ParentId, p.ParentModule);

            // A missing, empty or blank Key or Value adds its message.
            if (string.IsNullOrEmpty(p.Key?.Trim()))
                retStr += "Key is required.\n";

            if (string.IsNullOrEmpty(p.Value?.Trim()))
                retStr += "Value is required.\n";

            return retStr;
        }

        [HttpDelete("{ID}")]
        public async Task<IActionResult> Delete(int ID)
        {

            // The tenant filter means an id that exists for another tenant gives 404, the same as
            // an unknown id.
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var p = await context.Properties
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == ID)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();

            if (p == null)
            {
                return NotFound();
            }

            // The row is removed with no validation and no audit entry. The response returns the
            // deleted id.
            context.Remove(p);
            await context.SaveChangesAsync();


            return Ok(ID);
        }

    }
}
