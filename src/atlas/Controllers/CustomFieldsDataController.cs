/*
 * Returns the stored custom field values of one record in a module, scoped to the caller's tenant,
 * by passing the module, tenant and record id to ICustomFieldsService.
 */
using AutoMapper;
using atlas.Models;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace atlas.Controllers
{

    [Authorize]
    [Route("/api/customFieldsData")]
    public class CustomFieldsDataController : Controller
    {

        private readonly IUserService userSvc;
        private readonly ICustomFieldsService customFieldsService;

        public CustomFieldsDataController(ICustomFieldsService customFieldsService, IUserService userSvc)
        {
            this.customFieldsService = customFieldsService;
            this.userSvc = userSvc;
        }

        [HttpGet("{ID}/{moduleID}")]
        public async Task<IActionResult> Find(int ID, int moduleID)
        {
            int tenantID = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var customFields = await customFieldsService.GetCustomFieldsData(moduleID, tenantID, ID);
            // A null result from the service gives 404, and anything else is returned as is,
            // without view-model mapping.
            if (customFields == null)
            {
                return NotFound();
            }

            return Ok(customFields);
        }
    }
}
