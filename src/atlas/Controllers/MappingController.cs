/*
 * Serves reads and writes of control-to-control mapping records, scoped to the caller's tenant.
 * Each action first resolves the tenant id from the authenticated user name through the user
 * service, then filters its query by that id. Read actions use no-tracking queries. They either
 * join mappings with security controls into anonymous rows, or map entities to view models with
 * AutoMapper. Create and Delete change the injected context and save at once.
 */
using atlas.Models;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using atlas.ViewModels;
namespace atlas.Controllers
{
  [Authorize]
  [Route("/api/mappings")]
  public class MappingController: Controller
  {
    private readonly ATLASDbContext context;

    // INJECT SERVICES
    private readonly IUserService userSvc;

    private readonly IMapper _mapper;

    public MappingController(ATLASDbContext context, IUserService userSvc, IMapper mapper)
    {
      this.context = context;
      this.userSvc = userSvc;

      _mapper = mapper;
    }

    [HttpGet]
    [Route("/api/mappings/find/{intMapping}")]
    public async Task<ActionResult<ControlMappingViewModel>> Find(int intMapping, int intControl)
    {
         var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
       
         // Both the mapping id and the control id must match within the tenant, and only the first
         // matching row is returned.
         var record = await context.ControlMappings.AsNoTracking()
           .Where(x => x.TenantsId == tenantId)
           .Where(x => x.MappingId == intMapping && x.ControlId == intControl)
           .FirstOrDefaultAsync();

        var controlMapping = _mapper.Map<ControlMappingViewModel>(record);

        return Ok(controlMapping);
    }

    [HttpGet]
    [Route("/api/mappings/getControlsByMappingWithDetails/{intMapping}")]
    public async Task<ActionResult> GetControlsByMappingWithDetails(int intMapping)
    {
      var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

      // An inner join, so any mapping whose ControlId has no SecurityControls row with that Id is
      // left out of the result.
      var query = this.context.ControlMappings
        .AsNoTracking()
        .Join(this.context.SecurityControls.AsNoTracking(),
          mapping => mapping.ControlId,
          control => control.Id,
          (mapping, control) => new { mapping, control })
        .Where(c => c.mapping.TenantsId == tenantId && c.mapping.MappingId == intMapping)
        .Select(c => new
        {
          Id = c.mapping.Id,
          MappingId = c.mapping.MappingId,
          ControlId = c.mapping.ControlId,
          ControlIdentifier = c.control.ControlId,
          ControlTitle = c.control.Title
        })
        .ToListAsync();

      // query holds the task started by ToListAsync, and awaiting it here yields the list.
      var data = await query;

      return Ok(data);
    }

    [HttpGet]
    [Route("/api/mappings/getControlsByMapping/{intMapping}")]
    public async Task<ActionResult<List<ControlMappingViewModel>>> GetControlsByMapping(int intMapping)
    {
      var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

      // Include loads each mapping's related Control so AutoMapper can fill control details into
      // the view models.
      var records = await context.ControlMappings
        .AsNoTracking()
        .Include(x => x.Control)
        .Where(x => x.TenantsId == tenantId)
        .Where(x => x.MappingId == intMapping)
        .ToListAsync();

      var controlMapping = _mapper.Map<List<ControlMappingViewModel>>(records);

      return Ok(controlMapping);
    }

    [HttpGet]
    [Route("/api/mappings/getMappedControls/{intControl}")]
    public async Task<ActionResult> GetMappedControls(int intControl)
    {
      var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

      var query = this.context.ControlMappings
        .AsNoTracking()
        .Where(x => x.TenantsId == tenantId)
        .Where(x => x.MappingId == intControl) // 'intControl' is the control ID selected (the one we are mapping to)
        .Join(this.context.SecurityControls.AsNoTracking(), // for each record in 'ControlMappings', get the corresponding Control record
          mapping => mapping.ControlId,  // from the 'ControlMappings' collection get the Foreign Key to the mapped control
          control => control.Id,          // Find the one with the same Control ID (which is a key to the Controls table)
          (mapping, control) => new { mapping, control })
        .Where(c => c.mapping.MappingId == intControl)
        .Select(c => new
        {
          Id = c.mapping.Id,
          MappingId = c.mapping.MappingId,
          ControlId = c.mapping.ControlId,
          ControlIdentifier = c.control.ControlId,
          ControlTitle = c.control.Title
        })
        .ToListAsync();

      var listMapping = await query;

      return Ok(listMapping);
    }


    [HttpGet]
    [Route("getControlsByCatID/{intCatalogue}")]
    public async Task<ActionResult> GetControlsByCatID(int intCatalogue)
    {
      var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

      // Only controls of type "Mapping" in the given catalogue are selected, ordered by title.
      var query = this.context.SecurityControls
        .AsNoTracking()
        .Where(x => x.TenantsId == tenantId)
        .Where(x => x.CatalogueID == intCatalogue)
        .Where(x => x.ControlType == "Mapping")
        .Select(x => new
        {
          Id = x.Id,
          Title = x.Title,
          ControlId = x.ControlId,
          CatalogueID = x.CatalogueID

        })
        .OrderBy(m => m.Title)
        .ToListAsync();

      var data = await query;


      var result = new List<Object>();
      // Runs one mappings query per control, filtered by tenant and by MappingId equal to the
      // control's Id. Each non-empty list is added whole, so the response is a list of lists with
      // one inner list per control that has mappings. Controls with no mappings are dropped, and
      // the control fields themselves are not returned.
      foreach (var item in data)
      {
       var query2 = this.context.ControlMappings
          .AsNoTracking()
          .Where(x => x.TenantsId == tenantId)
          .Where(x => x.MappingId == item.Id);

        var data2 = await query2.ToListAsync();

        if(data2.Count > 0)
        {
          result.Add(data2);
        }
      }

      return Ok(result);
    }

    [HttpPost]
    public async Task<ActionResult<ControlMappingViewModel>> Create([FromBody] ControlMappingCreateModel data)
      {
         // Fails with 400 and the validation errors before any tenant lookup or database write.
         if (!ModelState.IsValid)
         {
           return BadRequest(ModelState);
         }

         var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
         var user = await userSvc.GetUserIdByUserName(User.Identity.Name);



         var newRecord = new ControlMapping();
         newRecord.MappingId = data.MappingId;
         newRecord.ControlId = data.ControlId;
         // Tenant and audit fields come from the server-side user lookup, not from the request
         // body.
         newRecord.TenantsId = tenantId;
         newRecord.CreatedById = user;
         newRecord.DateCreated = DateTime.UtcNow;
         newRecord.LastUpdatedById = user;
         newRecord.DateLastUpdated = DateTime.UtcNow;

        // A caller-supplied UUID is kept as given; a null or empty one is replaced with a new GUID
        // string.
        if (string.IsNullOrEmpty(data.UUID))
        {
          newRecord.UUID = Guid.NewGuid().ToString();
        }
        else
        {
          newRecord.UUID = data.UUID;
        }

         context.ControlMappings.Add(newRecord);

         // Saving before mapping means any values the database generates are already on newRecord
         // when the view model is built.
         await context.SaveChangesAsync();


        var controlMapping = _mapper.Map<ControlMappingViewModel>(newRecord);

        return Ok(controlMapping);
    }

    [HttpDelete("{ID}")]
    public async Task<IActionResult> Delete(int ID)
    {
      var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

      // Because the tenant filter is applied, an id that belongs to another tenant is treated as
      // not found rather than deleted.
      var entity = await context.ControlMappings.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
      if (entity == null)
      {
        return NotFound();
      }

      context.Remove(entity);
      await context.SaveChangesAsync();
      // Returns the deleted id, not the removed record.
      return Ok(ID);

    }
  }
}
