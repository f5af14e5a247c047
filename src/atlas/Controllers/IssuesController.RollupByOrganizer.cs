/*
 * Serves an authorized GET endpoint that turns a module name into the identifier field, display
 * field and collection name the issue service needs to build an issue rollup by organizer, and
 * returns the service's list as 200 or a 400 for unknown modules and thrown errors.
 */
using System.Collections.Concurrent;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using AutoMapper;
using Asp.Versioning;

namespace atlas.Controllers
{
    public partial class IssuesController : Controller
    {
        /// <summary>
        /// GetIssueRollupByOrganizer
        /// </summary>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, Maintainer, IssueUser, ReadOnly")]
        [Route("getIssueRollupByOrganizer/{strModule}")]
        public async Task<ActionResult<IEnumerable<IssueRollupResponseModel>>> GetIssueRollupByOrganizer(string strModule)
        {
            try
            {
                // The match is exact and case-sensitive, so "SecurityPlans" or "Components" fall
                // through to the unsupported branch.
                if (strModule == "securityplans") {
                    var list = await _issueService.GetIssueRollupByOrganizer("SecurityPlanId", "SystemName", "SecurityPlans", strModule);
                    return  Ok(list);
                } else if (strModule == "components") {
                    var list = await _issueService.GetIssueRollupByOrganizer("ComponentId", "Title", "Components", strModule);
                    return  Ok(list);
                } else {
                    // Any value other than the two lowercase names lands here.
                    return BadRequest("ERROR: Unsupported module.  API only accepts securityplans or components.");
                }
            }
            catch (Exception e)
            {
                // Any exception, including service failures, is logged in full and then returned
                // to the caller as a 400 carrying only its message.
                _logger.LogError(e, "Error in IssuesController.GetIssueRollupByOrganizer");
                return BadRequest(e.Message);
            }
        }
    }
}
