/*
 * Returns the options of a select-type custom field for the caller's tenant, reading them straight
 * from the database context. GetItems lists all options of a field, while GetRequestSelectItems
 * narrows them to one module and drops disabled options unless an option matches the value already
 * stored on the given record.
 */
using Microsoft.AspNetCore.Mvc;
using atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Authorization;

namespace atlas.Controllers
{
    [Authorize()]
    [Route("/api/customFieldsSelectItems")]
    public class CustomFieldsSelectItemsController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IUserService userSvc;

        public CustomFieldsSelectItemsController(ATLASDbContext context, IUserService userSvc)
        {
            this.context = context;
            this.userSvc = userSvc;
        }
        [Authorize]
        [HttpGet]
        [Route("items/{parentId}")]
        public async Task<IActionResult> GetItems(int parentId)
        {

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Options are ordered by Id so that the list order stays stable between calls.
            var items = await context.CustomFieldsSelectItems.AsNoTracking().Where(x => x.parentId == parentId).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).ToListAsync();

            return Ok(items);
            
        }

        [Authorize()]
        [HttpGet]
        [Route("items/{parentId}/{moduleId}/{requestId}")]
        public async Task<IActionResult> GetRequestSelectItems(int parentId, int moduleId, int requestId)
        {

            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var items = await context.CustomFieldsSelectItems.AsNoTracking().Where(x => x.moduleId == moduleId).Where(x => x.parentId == parentId).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).ToListAsync();
            
            // Here parentId is the custom field id and requestId is the record, and the stored
            // values are read to learn the record's current choice.
            var custFieldData = await context.CustomFieldsData.AsNoTracking().Where(x => x.parentId == requestId).Where(x => x.fieldId == parentId).OrderBy(x => x.Id).ToListAsync();

            string currValue = "";

            if(custFieldData.Count > 0){
               // When several value rows exist, the one with the highest Id is taken as the
               // current value.
               currValue = custFieldData[custFieldData.Count - 1].fieldValue;
            }

            List<customFieldsSelectItems> retItems = new();

            foreach(customFieldsSelectItems item in items) {

                // Disabled options stay hidden for new choices, but one equal to the stored value
                // is kept so that an existing record still shows its selection.
                if(!item.disabled || item.fieldValue == currValue){
                    retItems.Add(item);
                }

            }

            return Ok(retItems);
            
        }

    }
}
