/*
 * Exposes HTTP endpoints that save and read form field values attached to a record of a named
 * module. Every action hands its work to the injected form field value service, and the read
 * actions map the results to response models. Saving reports validation and application failures
 * as 422 and logs any other failure before returning a 400 problem response. The read actions have
 * no error handling of their own.
 */
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.Extensions.Logging;

namespace Atlas.Controllers
{
    using System;

    /// <summary>
    /// All action routes sit under api/formFieldValue. The class has no [ApiController] attribute,
    /// so invalid model state is not rejected automatically and each action checks it itself.
    /// </summary>
    [Route("api/formFieldValue")]
    public class FormFieldValueController : Controller
    {
        private readonly IFormFieldValueService _formFieldValueService;
        private readonly ILogger<FormFieldValueController> _logger;
        private readonly IMapper _mapper;

        public FormFieldValueController(IFormFieldValueService formFieldValueService, ILogger<FormFieldValueController> logger, IMapper mapper)
        {
            _formFieldValueService = formFieldValueService;
            _logger = logger;
            _mapper = mapper;
        }

        [HttpPost]
        [Route("saveFormFields/{recordId}/{moduleName}")]
        public async Task<ActionResult<List<FormFieldValueResponseModel>>> SaveFormFields([FromBody] List<FormFieldValueUpdateModel> formFieldValues, [FromRoute] int recordId, [FromRoute] string moduleName, CancellationToken cancellationToken)
        {
            
            // A route value that cannot bind, such as a non-numeric recordId, leaves ModelState
            // invalid, so the request gets a 400 with the errors before the service is called.
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            try
            {
                // The service result is returned unchanged, while the read actions below map
                // theirs through AutoMapper.
                var result = await _formFieldValueService.ManageFormFieldValuesForRecord(formFieldValues, recordId, moduleName, cancellationToken);
                return Ok(result);
            }
            catch (Microsoft.Rest.ValidationException ex)
            {
                // Validation failures thrown by the service are logged at information level and
                // answered with 422 and the exception message.
                _logger.LogInformation(ex, "Form Field Values Validation failed");
                return UnprocessableEntity(ex.Message);
            }
            catch (ApplicationException ex)
            {
                // Application errors also give 422 but are not logged.
                return UnprocessableEntity(ex.Message);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error in FormFieldValueController.SaveFormFields");
                // Any other failure is logged as an error and returned as a ProblemDetails body
                // with status 400, the exception message as detail and empty title, type and
                // instance.
                return Problem(detail: ex.Message, instance: "", statusCode: 400, title: "", type: "");
            }
        }

        [HttpGet]
        [Route("getFieldValues/{recordId}/{moduleName}/{formId}")]
        public async Task<ActionResult<List<FormFieldValueResponseModel>>> GetFieldValues([FromRoute] int recordId, [FromRoute] string moduleName, [FromRoute] int formId)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // There is no try/catch here, so service exceptions propagate to the ASP.NET Core
            // pipeline.
            var formFieldValues = await _formFieldValueService.GetFormFieldValues(recordId, moduleName, formId);
            return Ok(_mapper.Map<List<FormFieldValueResponseModel>>(formFieldValues));
        }
        
        [HttpGet]
        [Route("getFieldValuesByName/{recordId}/{moduleName}/{renlarenId}")]
        public async Task<ActionResult<List<FormFieldValueResponseModel>>> GetFieldValuesByName([FromRoute] int recordId, [FromRoute] string moduleName, [FromRoute] string renlarenId)
        {
            if (!ModelState.IsValid)
                return BadRequest(ModelState);

            // This follows the same flow as GetFieldValues, but it looks values up by the
            // renlarenId route string instead of a numeric form id.
            var formFieldValues = await _formFieldValueService.GetFormFieldValuesByName(recordId, moduleName, renlarenId);
            return Ok(_mapper.Map<List<FormFieldValueResponseModel>>(formFieldValues));
        }

    }
}
