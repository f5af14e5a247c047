/*
 * Serves tenant-scoped create, read, update and soft-delete endpoints for OSCAL namespace records,
 * open only to the Administrator role. Every action first resolves the caller's tenant id from the
 * signed-in user name through the user service. It then filters the context's OscalNamespaces set
 * by that id, so a row is reachable only by users of its own tenant. Reads use no-tracking queries
 * and are mapped with AutoMapper. Create runs Validate before writing, and Delete marks the row
 * archived instead of removing it.
 */
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;

namespace atlas.Controllers;

[Authorize(Roles = "Administrator")]
[Route("/api/oscalNamespaces")]
public class OscalNamespacesController(ATLASDbContext context, IMapper mapper, IUserService userSvc) : Controller
{
    private readonly ATLASDbContext context = context;
    private readonly IUserService userSvc = userSvc;
    private readonly IMapper mapper = mapper;

    [ApiExplorerSettings(IgnoreApi = true)]
    [HttpGet]
    [Route("/api/oscalNamespaces/getList")]
    public async Task<ActionResult<List<OscalNamespacesViewModel>>> GetList()
    {
        // User.Identity is dereferenced without a null check; the class-level Authorize attribute
        // admits only authenticated Administrator users.
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name);

        // Fetch the oscalNamespaces list.
        List<Models.oscalNamespaces> oscalnamespaces = await context.OscalNamespaces.AsNoTracking().Where(x => x.TenantsId == tenantId).OrderBy(s => s.Name).ToListAsync();
        // Rows are sorted by Name in the query; a tenant with no namespaces gets an empty list
        // with 200, not NotFound.
        List<OscalNamespacesViewModel> outOscalNamespaces = mapper.Map<List<OscalNamespacesViewModel>>(oscalnamespaces);
        return Ok(outOscalNamespaces);
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    [HttpPost]
    public async Task<ActionResult<OscalNamespacesViewModel>> Create([FromBody] Atlas.Application.Models.OscalNamespacesCreateModel createModel)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // We verify that the submitted record has a name.
        string retVal = Validate(createModel);
        // Validate returns an empty string when the model passes; any other value is the
        // accumulated error text and becomes the 400 body below.
        if (retVal == string.Empty)
        {

            // Set the tenant to the tenant of the logged in user.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name);
            string userId = await userSvc.GetUserIdByUserName(User.Identity!.Name);

            // Create the OSCAL namespace object.
            oscalNamespaces outVal = new()
            {
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                CreatedById = userId,
                UUID = System.Guid.NewGuid().ToString(),
                NamespaceUri = createModel.NamespaceUri,
                Name = createModel.Name
            };

            context.OscalNamespaces.Add(outVal);
            // After SaveChangesAsync the database-generated Id is present on outVal, so the mapped
            // response includes it.
            await context.SaveChangesAsync();

            return Ok(mapper.Map<OscalNamespacesViewModel>(outVal));
        }

        return BadRequest(retVal);
    }


    [HttpPut("{ID}")]
    public async Task<ActionResult<OscalNamespacesViewModel>> Update(int ID, [FromBody] Atlas.Application.Models.OscalNamespacesUpdateModel updateModel)
    {
        if (!ModelState.IsValid)
        {
            return BadRequest(ModelState);
        }

        // The positivity check applies to the body Id, while the record loaded below is chosen by
        // the route ID.
        if (updateModel.Id <= 0)
        {
            return BadRequest("Invalid ID provided for updating the record.");
        }

        // Restrict by the signed in user.
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name);
        // The row is read without tracking; the later Update call attaches it as modified, so
        // SaveChangesAsync writes all of its columns.
        oscalNamespaces? selectedRecord = await context.OscalNamespaces.AsNoTracking().Where(x => x.TenantsId == tenantId && x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
        if (selectedRecord == null)
        {
            return NotFound();
        }

        selectedRecord.NamespaceUri = updateModel.NamespaceUri;
        selectedRecord.Name = updateModel.Name;

        context.OscalNamespaces.Update(selectedRecord);
        await context.SaveChangesAsync();

        // Return the mapped view model.
        OscalNamespacesViewModel outVal = mapper.Map<OscalNamespacesViewModel>(selectedRecord);
        return Ok(outVal);
    }

    [HttpDelete("{ID}")]
    public async Task<IActionResult> Delete(int ID)
    {
        // Restrict by the signed in user.
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name);
        // A tracked query is used because the row is changed below; an ID from another tenant
        // yields 404 just like a missing one.
        oscalNamespaces? selectedRecord = await context.OscalNamespaces.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

        if (selectedRecord == null)
        {
            return NotFound();
        }

        // Soft delete: the row stays in the table with Archived set, and the response body is the
        // ID.
        selectedRecord.Archived = true;

        context.OscalNamespaces.Update(selectedRecord);
        await context.SaveChangesAsync();

        return Ok(ID);
    }

    [HttpGet]
    [Route("{intID}")]
    public async Task<ActionResult<Atlas.Application.Models.OscalNamespacesCreateModel>> Find(int intID)
    {
        // Set the tenant to the tenant of the logged in user.
        int tenantId = await userSvc.GetUserTenantByUserName(User.Identity!.Name);

        // Include loads the CreatedBy navigation for the mapping, and the result is mapped to the
        // create model rather than the view model.
        oscalNamespaces? selectedRecord = await context.OscalNamespaces.AsNoTracking().Include(x => x.CreatedBy).Where(x => x.Id == intID).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
        if (selectedRecord == null)
        {
            return NotFound();
        }

        Atlas.Application.Models.OscalNamespacesCreateModel outVal = mapper.Map<Atlas.Application.Models.OscalNamespacesCreateModel>(selectedRecord);

        return Ok(outVal);
    }

    // Method used by the POST action.
    // Validates the fields of the object passed in.
    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string Validate(Atlas.Application.Models.OscalNamespacesCreateModel createModel)
    {
        // Errors are appended as newline-terminated lines so further checks can add to the same
        // string; a null, empty or whitespace-only Name fails, e.g. "  " trims to empty.
        string returnVal = string.Empty;

        // Ensure that the Name is not blank.
        if (string.IsNullOrEmpty(createModel.Name?.Trim()))
        {
            returnVal += "OSCAL Namespace name is required.\n";
        }

        return returnVal;
    }
}
