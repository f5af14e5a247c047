/*
 * Serves milestone create, read, update and delete over HTTP under /api/milestones, passing the
 * caller's user name to IMilestoneService with each call. Every action wraps its service call in
 * try/catch, logs any exception and answers with a problem response whose status is 400 and whose
 * detail is the exception message. Create and Update check model binding first and then the
 * service's Validate message before writing anything. Update and Delete turn a false result into
 * 404, and Find turns a null result into 404.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using atlas.Models;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Atlas.ResponseModels;
using atlas.ViewModels;

namespace atlas.Controllers {
    /// <summary>
    /// Applies to every action, so each handler runs only for authenticated callers.
    /// </summary>
    [Authorize]
    [Route("/api/milestones")]
    public class MilestonesController : Controller {
        readonly Microsoft.Extensions.Logging.ILogger<MilestonesController> _logger;
        readonly IMilestoneService _milestoneService;
        public MilestonesController(IMilestoneService milestoneService, Microsoft.Extensions.Logging.ILogger<MilestonesController> logger) { 
            _milestoneService = milestoneService;
            _logger = logger;
        }

        /// <summary>
        /// The leading slash makes this template absolute, so it ignores the class route. For
        /// example, GET /api/milestones/getAllByParent/7/project binds intParentID=7 and
        /// strModule="project".
        /// </summary>
        [HttpGet]
        [Route("/api/milestones/getAllByParent/{intParentID}/{strModule}")]
        public async Task<ActionResult<List< MilestoneViewModel>>> GetAllByParent(int intParentID, String strModule) { 
            try {
                var data = await _milestoneService.GetAllByParent(User.Identity.Name, intParentID, strModule);
                return Ok(data);
            } catch (Exception e) {
                _logger.LogError(e, "Error in MilestonesController.GetAllByParent");
                // The exception message goes back to the client as the detail, with empty
                // instance, title and type.
                return Problem(e.Message, "", 400, "", "");
            } //try catch
        }

        [HttpPost]
        public async Task<IActionResult> Create([FromBody] MilestoneCreateModel d) {
            try {
                // Binding and annotation failures return the ModelState errors before the service
                // is consulted.
                if (!ModelState.IsValid) {
                    return BadRequest(ModelState);
                } //if

                // Validate returns a message, and a null or empty one means the model is accepted.
                var strValidation = _milestoneService.Validate(d);
                if (!string.IsNullOrEmpty(strValidation)) {
                    return BadRequest(strValidation);
                }

                var data = await _milestoneService.Create(User.Identity.Name, d);
                return Ok(data);
            } //try
            catch (Exception e) {
                _logger.LogError(e, "Error in MilestonesController.Create");
                return Problem(e.Message, "", 400, "", "");
            } //try catch
        }//Method:Create

        [Route("{ID}")]
        [HttpPut]
        public async Task<IActionResult> Update(int ID, [FromBody] MilestoneCreateModel d) {
            try {
                if (!ModelState.IsValid) {
                    return BadRequest(ModelState);
                } //if

                // Bodies whose Id is zero or negative are rejected. The record to change is
                // addressed by the route ID that is passed to the service.
                if (d.Id <= 0) {
                    return BadRequest("Invalid ID provided for updating the record.");
                } //if

                var strValidation = _milestoneService.Validate(d);
                if (!string.IsNullOrEmpty(strValidation)) {
                    return BadRequest(strValidation);
                }

                var saved = await _milestoneService.Update(User.Identity.Name, ID, d);
                if (!saved) {
                    return NotFound();
                }

                // Responds with the submitted model as received, not with a record reloaded from
                // the service.
                return Ok(d);
            } //try
            catch (Exception e) {
                _logger.LogError(e, "Error in MilestonesController.Update");
                return Problem(e.Message, "", 400, "", "");
            } //try catch
        }//Method:Update

        [Route("{ID}")]
        [HttpDelete]
        public async Task<IActionResult> Delete(int ID) {
            try {
                var success = await _milestoneService.Delete(User.Identity.Name, ID);

                if (!success) {
                    return NotFound();
                }//if

                // On success the body is just the deleted ID.
                return Ok(ID);
            } //try
            catch (Exception e) {
                _logger.LogError(e, "Error in MilestonesController.Delete");
                return Problem(e.Message, "", 400, "", "");
            } //try catch
        }//Method:Delete

        [Route("{intID}")]
        [HttpGet]
        public async Task<IActionResult> Find(int intID) {
            try {
                var data = await _milestoneService.Find(User.Identity.Name, intID);

                // A null result from the service means no visible record, so the caller gets 404.
                if (data == null) {
                    return NotFound();
                } //if

                return Ok(data);
            } //try
            catch (Exception e) {
                _logger.LogError(e, "Error in MilestonesController.Find");
                return Problem(e.Message, "", 400, "", "");
            } //try catch
        }//Method:Find

    }
}
