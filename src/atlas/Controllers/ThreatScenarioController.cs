using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.ViewModels;


namespace atlas.Controllers
{
    /// <summary>
    /// The class-level Authorize requires a signed-in user for every action; each action then
    /// narrows access by role. ReadOnly users may only call the GET actions.
    /// </summary>
    [Microsoft.AspNetCore.Authorization.Authorize]
    [Route("/api/threatScenarios")]
    public class ThreatScenarioController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IValidatorService _validatorService;


        /// <summary>
        /// All dependencies come from dependency injection; the db context is scoped to the
        /// request, so one instance is shared by all queries in a call.
        /// </summary>
        public ThreatScenarioController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this._validatorService = validatorService;
        }

        /// <summary>
        /// Action to return only the Id and Title for threat scenario when we want to attach to Threat.
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// Sample Request:
        ///
        ///     GET /api/threatScenarios/getAllByParent/{intThreatId}
        /// </remarks>
        /// <response code="200">Returns all threat scenarios for a given threat object.</response>
        /// <response code="400">Bad request and validation has been done in the request.</response>
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
        [Route("/api/threatScenarios/getAllByParent/{intThreatId}")]
        public async Task<ActionResult<List<object>>> GetAllByParent(int intThreatId)
        {
            try
            {
                // The tenant is looked up from the user name on each request, and every query
                // below filters on it so rows from other tenants are never returned.
                int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

                // AsNoTracking is used because the rows are only read. The projection runs in the
                // database, including RiskCount, which becomes a count subquery per scenario
                // rather than loading the linked risks.
                var query = context.ThreatScenarios.AsNoTracking()
                                               .Where(x => x.TenantsId == tenantId)
                                               .Where(t => t.ThreatModelId == intThreatId)
                                               .OrderBy(s => s.Title)
                                               .Select(x => new
                                               {
                                                   Id = x.Id,
                                                   Title = x.Title,
                                                   ThreatType = x.ThreatType,
                                                   ThreatSource = x.ThreatSource,
                                                   DefaultProbability = x.DefaultProbability,
                                                   DefaultImpact = x.DefaultImpact,
                                                   RiskCount = x.RiskInstances.Count
                                               });

                // An empty result is already an empty list, so both branches below return 200 with
                // an empty array when no scenarios match.
                var scenarios = await query.ToListAsync();                                                          
                if (scenarios.Count > 0)
                {
                    return Ok(scenarios);
                }
                else
                {
                    return Ok(new List<object>());
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a database failure, is turned into a 400 carrying only
                // the exception message.
                return BadRequest(ex.Message);
            }

        }


        /// <summary>
        /// Action to return risks attached to a threat scenario only when we want to attach to Risk from given threat scenario.
        /// </summary>
        /// <param name="intScenarioId">an integer identifier for the threat scenario</param>
        /// <returns>A list of linked risks</returns>
        /// <remarks>
        /// Sample Request:
        ///
        ///     GET /api/threatScenarios/getAllRisksByScenario/{intScenarioId}
        /// </remarks>
        /// <response code="200">Returns all attached risks with threat scenario.</response>
        /// <response code="400">Bad request and validation has been done in the request.</response>
        [HttpGet]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
        [Route("/api/threatScenarios/getAllRisksByScenario/{intScenarioId}")]
        public async Task<ActionResult<IEnumerable<RiskByThreatScenarioResponseModel>>> GetAllRisksByScenario(int intScenarioId)
        {
            // With only an int route value, this fails mainly when the value cannot be parsed as
            // an int.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            List<RiskByThreatScenarioResponseModel> returnList;
           
            try
            {
                int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

                // Risks are filtered by tenant as well as scenario, so a scenario id from another
                // tenant yields an empty list, not an error. The highest residual score comes
                // first.
                returnList = await context.Risks.AsNoTracking().Where(x => x.TenantsId == tenantId).Where(t => t.ScenarioId == intScenarioId)
                    .OrderByDescending(s => s.ResidualRiskScore)
                    .Select(x => new RiskByThreatScenarioResponseModel
                    {
                        Id = x.Id,
                        Title = x.Title,
                        RiskStatement = x.RiskStatement,
                        ResidualRisk = x.ResidualRisk,
                        ResidualRiskScore = x.ResidualRiskScore,
                        InherentRiskScore = x.InherentRiskScore,
                        TargetRiskScore = x.TargetRiskScore,
                        Difference = x.Difference,
                        ParentId = x.ParentId,
                        ParentModule = x.ParentModule
                    }).ToListAsync();

                return Ok(returnList);
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
           

        }


        /// <summary>
        /// Create a new threat scenario.
        /// </summary>
        /// <param name="d">The model to be created</param>
        /// <returns>A newly created threat scenario.</returns>
        /// <remarks>
        /// Sample Request:
        ///
        ///     POST /api/threatScenarios
        ///     { 
        ///        "ID": 0,
        ///        "isPublic": true,
        ///        "UUID": "",
        ///        "title": "string",
        ///        "threatType": "string",
        ///        "threatSource": "string",
        ///        "DefaultImpact": "string",
        ///        "DefaultProbability": "string",
        ///        "motivation": "string",
        ///        "vulnerability": "string",
        ///        "assumptions": "string",
        ///        "selectedTactics": "string",
        ///        "selectedMitigations": "string",
        ///        "selectedSourceIDs": "string",
        ///        "selectedTargetIDs": "string",
        ///        "potentialDetections": "string",
        ///        "threatModelID": 0,
        ///        "description": "string",
        ///        "references": "string",
        ///        "notes": "string",
        ///        "exampleScenarios": "string",
        ///        "extendedDetails": "string",
        ///        "LastUpdatedDateTime": "string"
        ///     }
        ///
        /// </remarks>
        /// <response code="200">Returns the newly created threat scenario.</response> 
        /// <response code="400">Bad request and validation has been done in the request.</response> 
        [HttpPost]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser")]
        public async Task<IActionResult> Create([FromBody] ThreatScenarioCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // Validate returns an empty string when nothing is wrong, and the comparison below
            // relies on that exact value.
            string strErrorList = Validate(d);

            if (strErrorList == string.Empty)
            {
                int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

                string strUser = await this.userSvc.GetUserIdByUserName(User.Identity.Name);

                ThreatScenario comp = new ThreatScenario();

                comp.IsPublic = d.IsPublic;
                // The UUID is always generated on the server, so any UUID sent in the body is
                // ignored.
                comp.UUID = Guid.NewGuid().ToString();
                comp.Title = d.Title;
                comp.ThreatType = d.ThreatType;
                comp.ThreatSource = d.ThreatSource;
                comp.DefaultImpact = d.DefaultImpact;
                comp.DefaultProbability = d.DefaultProbability;
                comp.Motivation = d.Motivation;
                comp.Vulnerability = d.Vulnerability;
                comp.Assumptions = d.Assumptions;
                comp.AttackTechniques = d.AttackTechniques;
                comp.PotentialMitigations = d.PotentialMitigations;
                comp.PotentialDetections = d.PotentialDetections;
                comp.ThreatModelId = d.ThreatModelId;
                comp.Description = d.Description;
                comp.References = d.References;
                comp.Notes = d.Notes;
                comp.ExampleScenarios = d.ExampleScenarios;
                comp.SourceUrl = d.SourceUrl;
                comp.TechniqueId = d.TechniqueId;
                comp.Tactic = d.Tactic;
                comp.TacticId = d.TacticId;
                comp.TacticDescription = d.TacticDescription;
                comp.StixId = d.StixId;
                comp.KillChainPhases = d.KillChainPhases;
                // Created and last-updated times use UTC and start out equal on a new record.
                comp.DateCreated = DateTime.UtcNow;
                comp.DateLastUpdated = DateTime.UtcNow;
                comp.CreatedById = strUser;
                comp.LastUpdatedById = strUser;
                // The tenant comes from the signed-in user, never from the request body, so a
                // scenario is always created in the caller's own tenant.
                comp.TenantsId = tenantId;

                context.ThreatScenarios.Add(comp);
                // After SaveChangesAsync the database-generated Id is set on comp, so the returned
                // object carries the new key.
                await context.SaveChangesAsync();

                return Ok(comp);
            }
            else
            {
                return BadRequest(strErrorList);
            }

        }

        /// <summary>
        /// Action to update existing threat scenario.
        /// </summary>
        /// <param name="ID">an integer identifier for threat scenario</param>
        /// <param name="d">New values to update.</param>
        /// <returns>Success or Error message.</returns>
        /// <remarks>
        /// Sample Request:
        ///
        ///     PUT /api/threatScenarios/1
        ///     { 
        ///        "ID": 0,
        ///        "isPublic": true,
        ///        "UUID": "",
        ///        "title": "string",
        ///        "threatType": "string",
        ///        "threatSource": "string",
        ///        "DefaultImpact": "string",
        ///        "DefaultProbability": "string",
        ///        "motivation": "string",
        ///        "vulnerability": "string",
        ///        "assumptions": "string",
        ///        "selectedTactics": "string",
        ///        "selectedMitigations": "string",
        ///        "selectedSourceIDs": "string",
        ///        "selectedTargetIDs": "string",
        ///        "potentialDetections": "string",
        ///        "threatModelID": 0,
        ///        "description": "string",
        ///        "references": "string",
        ///        "notes": "string",
        ///        "exampleScenarios": "string",
        ///        "extendedDetails": "string",
        ///        "LastUpdatedDateTime": "string"
        ///     }
        ///
        /// </remarks>
        /// <response code="200">Returns the submitted values of the updated threat scenario.</response> 
        /// <response code="400">Bad request and validation has been done in the request.</response> 
        [HttpPut("{ID}")]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser")]
        public async Task<IActionResult> Update(int ID, [FromBody] ThreatScenarioCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            string strErrorList = Validate(d);

            // The body's Id must be positive even though the record is found by the route ID, so a
            // request with Id 0 in the body is refused here. Because this check comes after
            // Validate but before its result is read, a missing title and a bad Id together report
            // only the Id error.
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (strErrorList == string.Empty)
            {
                int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

                string strUser = await this.userSvc.GetUserIdByUserName(User.Identity.Name);

                // The lookup is by the route ID and the caller's tenant together, so a scenario
                // that exists under another tenant gives the same 404 as one that does not exist
                // at all.
                var item = await context.ThreatScenarios.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
                if (item == null)
                    return NotFound();

                // Every field is overwritten from the body, so a field left out of the request
                // becomes null or default. UUID, DateCreated, CreatedById and TenantsId are not
                // copied, which keeps the scenario's identity, creator and tenant fixed across
                // updates.
                item.IsPublic = d.IsPublic;
                item.Title = d.Title;
                item.ThreatType = d.ThreatType;
                item.ThreatSource = d.ThreatSource;
                item.DefaultImpact = d.DefaultImpact;
                item.DefaultProbability = d.DefaultProbability;
                item.Motivation = d.Motivation;
                item.Vulnerability = d.Vulnerability;
                item.Assumptions = d.Assumptions;
                item.AttackTechniques = d.AttackTechniques;
                item.PotentialMitigations = d.PotentialMitigations;
                item.PotentialDetections = d.PotentialDetections;
                item.ThreatModelId = d.ThreatModelId;
                item.Description = d.Description;
                item.References = d.References;
                item.Notes = d.Notes;
                item.ExampleScenarios = d.ExampleScenarios;
                item.SourceUrl = d.SourceUrl;
                item.TechniqueId = d.TechniqueId;
                item.Tactic = d.Tactic;
                item.TacticId = d.TacticId;
                item.TacticDescription = d.TacticDescription;
                item.StixId = d.StixId;
                item.KillChainPhases = d.KillChainPhases;
                item.DateLastUpdated = DateTime.UtcNow;
                item.LastUpdatedById = strUser;

                // The item was loaded with tracking, so the changes are already tracked. Update
                // marks every column as modified, so all columns are written back, not only the
                // ones that changed.
                context.ThreatScenarios.Update(item);
                await context.SaveChangesAsync();

                // The response echoes the submitted body, not the stored entity, so the server-set
                // UUID and dates are not returned here.
                return Ok(d);

            }
            else
            {
                return BadRequest(strErrorList);
            }

        }


        /// <summary>
        /// Checks to see if any of the required fields are empty and returns the errors before sending to the db context.
        /// </summary>
        /// <param name="r">Threat scenario which needs to be validated.</param>
        /// <returns>Error or success message</returns>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(ThreatScenarioCreateModel r)
        {
            string strOutput = string.Empty;

            // A title of only spaces counts as missing. Each error ends with a newline so several
            // messages can be joined into one string.
            if (string.IsNullOrWhiteSpace(r.Title))
            {
                strOutput += "Title field is required.\n";
            }

            return strOutput;
        }

        /// <summary>
        /// Deletes threat scenario
        /// </summary>
        /// <param name="ID">an integer identifier for a threat scenario</param>
        /// <returns>Success or Error message.</returns>
        /// <remarks>
        /// Sample Request:
        ///     
        ///     DELETE /api/threatScenarios/1
        ///
        /// </remarks>
        /// <response code="200">Returns success message.</response> 
        /// <response code="400">Bad request and validation has been done in the request.</response> 
        /// <response code="404">If the item is null and not exist in the system.</response> 
        [HttpDelete("{ID}")]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Deletion is scoped to the caller's tenant in the same way as Update, so a user can
            // only remove scenarios of their own tenant.
            var item = await context.ThreatScenarios.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (item == null) return NotFound();

            // Whatever happens to linked risks on delete depends on the model's relationship
            // configuration; SaveChangesAsync is not wrapped in try/catch here, so a database
            // error surfaces as an unhandled exception rather than a 400.
            context.Remove(item);
            await context.SaveChangesAsync();

            return Ok(ID);
        }


        /// <summary>
        /// Gets threat scenario
        /// </summary>
        /// <param name="intID">an integer identifier for an atlas threat scenario</param>
        /// <returns>A complete object of atlas threat scenario.</returns>
        /// <remarks>
        /// Sample Request:
        /// 
        ///     GET /api/threatScenarios/1
        ///
        /// </remarks>
        /// <response code="200">Returns Atlas Threat Scenario model.</response> 
        /// <response code="400">Bad request and validation has been done in the request.</response> 
        /// <response code="404">If the item is null and not exist in the system.</response> 
        [HttpGet("{intID}")]
        [Microsoft.AspNetCore.Authorization.Authorize(Roles = "Administrator, GeneralUser, Manager, ThreatUser, RiskUser, ReadOnly")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await this.userSvc.GetUserTenantByUserName(User.Identity.Name);

            // The creating and last-updating users are loaded so the mapper can fill them into the
            // view model. Id and tenant are matched in one condition, so another tenant's scenario
            // gives 404.
            ThreatScenario item = await context.ThreatScenarios.AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy).Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();

            if (item == null)
                return NotFound();

            // The entity is mapped to a view model before it is returned, so only the fields that
            // the mapping exposes reach the client.
            ThreatScenarioViewModel threatScenarios = mapper.Map<ThreatScenarioViewModel>(item);           
            return Ok(threatScenarios);

        }
    }
}
