/*
 * Exposes HTTP endpoints for reading, creating, updating and deleting policy parameters. Each
 * action delegates to IPolicyParameterService and maps the service result to
 * PolicyParametersViewModel with AutoMapper. Write actions check model state first, then run
 * Validate, which rejects a blank Name. The single-item actions answer a blank name with 400,
 * while the batch actions drop those items and pass the rest to the service. Only Find and
 * GetByPolicy catch exceptions, turning them into a fixed 500 body, and the controller holds no
 * state beyond its two injected dependencies.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Asp.Versioning;
using Atlas.Application.Models;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Both API versions are declared on the class, so every action here answers under version 1.0
    /// and 2.0 alike.
    /// </summary>
    [ApiController]
    [Microsoft.AspNetCore.Mvc.Route("api/policyparameter")]
    [ApiVersion("1.0")]
    [ApiVersion("2.0")]
    public class PolicyParameterController : ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly IPolicyParameterService _policyParameterService;

        public PolicyParameterController(
            IMapper mapper,
            IPolicyParameterService policyParameterService
            )
        {
            _policyParameterService = policyParameterService;
            _mapper = mapper;
        }
        /// <summary>
        /// Validate is marked NonAction and hidden from API Explorer, so it can only be called from
        /// code and is never routed. It returns an empty string for an acceptable name and a
        /// newline-terminated message otherwise. Callers test the result against string.Empty, so
        /// any further check has to append to strError for its failure to be seen.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(string strPolicyName)
        {
            var strError = string.Empty;
            // A name of only spaces trims to empty, so it counts as missing just like an empty
            // or absent one.
            if (string.IsNullOrEmpty(strPolicyName?.Trim()))
            {
                strError += "Parameter Name is required.\n";
            }
            return strError;
        }

        /// <summary>
        /// A caller needs any one of the listed roles. The read actions include ReadOnly, and the
        /// write actions below list the same roles without it.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]
        [HttpGet("{id}")]
        public async Task<ActionResult<PolicyParametersViewModel>> Find(int id)
        {
            try
            {
                var thisPolicyParam = await _policyParameterService.Find(id);
                var model = _mapper.Map<PolicyParametersViewModel>(thisPolicyParam);
                return Ok(model);
            }
            catch (Exception)
            {
                // The exception is not passed to the client, which gets a fixed message with 500
                // in both the status code and the body.
                return StatusCode(500, new { statusCode = 500, message = "A problem has occurred. Please check the server log for details." });
            }
        }

        /// <summary>
        /// Combined with the class route, this serves GET
        /// api/policyparameter/getbyPolicy/{policyId}, and the service result is mapped as a whole
        /// to a list of view models.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser, ReadOnly")]        
        [HttpGet()]
        [Route("getbyPolicy/{policyId}")]
        public async Task<ActionResult<List<PolicyParametersViewModel>>> GetByPolicy(int policyId)
        {
            try
            {
                var thisPolicyParam = await _policyParameterService.GetByPolicy(policyId);
                var model = _mapper.Map<List<PolicyParametersViewModel>>(thisPolicyParam);
                return Ok(model);
            }
            catch (Exception)
            {
                return StatusCode(500, new { statusCode = 500, message = "A problem has occurred. Please check the server log for details." });
            }
        }
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]
        [HttpPost]
        public async Task<ActionResult<PolicyParametersViewModel>> Create([FromBody] PolicyParameterCreateModel policyparam)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Unlike Find, this action has no try/catch, so a service or mapping exception
            // propagates out of the action.
            string strValidation = Validate(policyparam.Name);
            if (strValidation == string.Empty)
            {
                var thisPolicyParam = await _policyParameterService.Create(policyparam);
                var model = _mapper.Map<PolicyParametersViewModel>(thisPolicyParam);
                return Ok(model);
            }
            else
            {
                return BadRequest(strValidation);
            }
        }

        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]        
        [HttpPut("{id}")]
        public async Task<ActionResult<PolicyParametersViewModel>> Update(int id, [FromBody] PolicyParameterUpdateModel newPolicyParam)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            string strValidation = Validate(newPolicyParam.Name);
            // The body's Id must be positive, yet the route id is the one the service receives.
            // This check runs before the name result is looked at, so a body Id of 0 yields the ID
            // message even when the name is also blank.
            if (newPolicyParam.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }

            if (strValidation == string.Empty)
            {
                var existingPolicyParam = await _policyParameterService.Update(id, newPolicyParam);
                // A null from the service is treated as no matching record and answered with 404.
                if (existingPolicyParam == null)
                {
                    return NotFound();
                }
                var model = _mapper.Map<PolicyParametersViewModel>(existingPolicyParam);
                return Ok(model);
            }
            else
            {
                return BadRequest(strValidation);
            }
        }
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]        
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            // The service result is held but not inspected, so every request that gets this far is
            // answered with 200 and the requested id.
            var deleteParam = await _policyParameterService.Delete(id);
            return Ok(id);
        }

        /// <summary>
        /// The leading slash makes this route absolute, so it is not combined with the class
        /// prefix; batchUpdate and batchDelete work the same way.
        /// </summary>
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]        
        [HttpPost()]
        [Route("/api/policyParameter/batchCreate")]
        public async Task<ActionResult<List<PolicyParametersViewModel>>> BatchCreate([FromBody] PolicyParameterCreateModel[] listOfParams)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var listToCreate = new List<PolicyParameterCreateModel>();
            // Items with a blank name are skipped rather than rejected. For example, with three
            // items where the second has Name "", only the first and third reach the service, and
            // the response maps what the service returns for them. An empty or wholly invalid
            // array still calls the service, with an empty list.
            foreach (var param in listOfParams)
            {
                string strValidation = Validate(param.Name);
                if (strValidation == string.Empty)
                {
                    listToCreate.Add(param);
                }

            }
            var list = await _policyParameterService.BatchCreate(listToCreate);
            var model = _mapper.Map<List<PolicyParametersViewModel>>(list);
            return Ok(model);
        }
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]        
        [HttpPost()]
        [Route("/api/policyParameter/batchUpdate")]
        public async Task<ActionResult<List<PolicyParametersViewModel>>> BatchUpdate([FromBody] PolicyParameterUpdateModel[] listOfParams)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            var listToUpdate = new List<PolicyParameterUpdateModel>();
            // The filtering matches BatchCreate: blank names drop out, and no positive-Id check is
            // applied to batch items, unlike in Update.
            foreach (var param in listOfParams)
            {
                string strValidation = Validate(param.Name);
                if (strValidation == string.Empty)
                {
                    listToUpdate.Add(param);
                }
            }
            var list = await _policyParameterService.BatchUpdate(listToUpdate);
            var model = _mapper.Map<List<PolicyParametersViewModel>>(list);
            return Ok(model);
        }
        [Authorize(Roles = "Administrator, GeneralUser, Manager, PolicyUser, SecurityPlanUser, SupplyChainUser, ProjectUser")]        
        [HttpPost()]
        [Route("/api/policyParameter/batchDelete")]
        public async Task<IActionResult> BatchDelete(PolicyParameterUpdateModel[] listOfPolicyParameters)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            // Items go to the service without any name check, and the list the service returns is
            // mapped to view models for the response.
            var list = await _policyParameterService.BatchDelete(listOfPolicyParameters);
            var model = _mapper.Map<List<PolicyParametersViewModel>>(list);
            return Ok(model);
        }

    }
}
