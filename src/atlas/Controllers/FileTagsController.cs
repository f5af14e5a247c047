/*
 * Serves create, read, update and delete endpoints for file tags, each limited to the caller's
 * tenant. Every action first resolves the tenant from User.Identity.Name through IUserService,
 * then filters FileTags rows by it or stamps new rows with it. Create and Update share Validate,
 * which returns an empty string when the body is acceptable. Writes go straight through
 * SaveChangesAsync. GetList and Find read without tracking and map rows to FileTagResponseModel
 * with AutoMapper.
 */
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using Atlas.Models;
using Atlas.ServiceContracts;
namespace atlas.Controllers;
using Microsoft.IdentityModel.Tokens;

[Authorize]
[Route("/api/filetags")]
public class FileTagsController : Controller
{
    private readonly ATLASDbContext _context;
    private readonly IMapper _mapper;
    /// <summary>
    /// Turns the authenticated user name into the tenant id and the user id that the queries and
    /// audit fields need.
    /// </summary>
    private readonly IUserService _userSvc;

    public FileTagsController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
    {
        _context = context;
        _mapper = mapper;
        _userSvc = userSvc;
    }

    [HttpGet]
    [Route("/api/filetags/getList")]
    public async Task<IEnumerable<FileTagResponseModel>> GetList()
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Reads without tracking because the rows are only mapped and returned; ordering by Title
        // gives an alphabetical list, and a tenant with no tags gets an empty list rather than
        // 404.
        var FileTagList = await _context.FileTags.AsNoTracking().Where(x => x.TenantsId == tenantId).OrderBy(s => s.Title).ToListAsync();
        var FileTagListMV = _mapper.Map<List<FileTagResponseModel>>(FileTagList);
        return FileTagListMV;
    }

    [HttpPost]
    public async Task<IActionResult> Create([FromBody] FileTagCreateModel d)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);

        // Any non-empty result is the newline-joined list of problems and is returned as the 400
        // body.
        string strErrorMessages = Validate(d);

        if (strErrorMessages == string.Empty)
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

            #region Logic
            // Both timestamps come from UtcNow and both user fields name the caller, so a new tag
            // starts with created equal to updated; TenantsId comes from the server, never from
            // the body.
            FileTags r = new FileTags();
            r.IsPublic = d.IsPublic;
            r.Title = d.Title;
            r.TagType = d.TagType;
            r.OscalRequired = d.OscalRequired;
            r.DateCreated = DateTime.UtcNow;
            r.DateLastUpdated = DateTime.UtcNow;
            r.CreatedById = strUser;
            r.LastUpdatedById = strUser;
            r.TenantsId = tenantId;

            _context.FileTags.Add(r);
            await _context.SaveChangesAsync();
            return Ok(r);
            #endregion
        }
        else
        {
            return BadRequest(strErrorMessages);
        }
    }

    [HttpPut("{ID}")]
    public async Task<IActionResult> Update(int ID, [FromBody] FileTagCreateModel d)
    {
        if (!ModelState.IsValid)
            return BadRequest(ModelState);

        string strErrorMessages = Validate(d);

        // The route ID selects the row, while the body's Id only has to be positive: ID=5 with
        // d.Id=0 stops here, and ID=5 with d.Id=9 goes on to edit row 5.
        if (d.Id <= 0)
            return BadRequest("Invalid ID provided for updating the record.");

        if (strErrorMessages == string.Empty)
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

            // The query is tracked so that the edits below are saved; the tenant filter turns
            // another tenant's ID into 404, and DateCreated and CreatedById stay as they were.
            var r = await _context.FileTags.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (r == null) return NotFound();

            r.IsPublic = d.IsPublic;
            r.Title = d.Title;
            r.TagType = d.TagType;
            r.OscalRequired = d.OscalRequired;
            r.DateLastUpdated = DateTime.UtcNow;
            r.LastUpdatedById = strUser;

            _context.FileTags.Update(r);
            await _context.SaveChangesAsync();
            // Echoes the request body, not the stored row.
            return Ok(d);
        }
        else
        {
            return BadRequest(strErrorMessages);
        }
    }
    [ApiExplorerSettings(IgnoreApi = true)]
    [NonAction]
    public string Validate(FileTagCreateModel r)
    {
        // Each failing rule appends its own line, so Title "  " with TagType "" yields both
        // messages, and a valid body yields an empty string.
        string strErrorMessages = string.Empty;
        if (string.IsNullOrEmpty(r.Title.Trim()))
            strErrorMessages += "Title is required.\n";
        if (string.IsNullOrEmpty(r.TagType.Trim()))
            strErrorMessages += "Tag Type is required.\n";
        return strErrorMessages;
    }

    [HttpDelete("{ID}")]
    public async Task<IActionResult> Delete(int ID)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Uses the same tenant-scoped lookup as Update, so a tag belonging to another tenant gets
        // 404 and stays in place.
        var r = await _context.FileTags.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
        if (r == null)
        {
            return NotFound();
        }
        _context.Remove(r);
        await _context.SaveChangesAsync();
        return Ok(ID);
    }

    [HttpGet("{intID}")]
    public async Task<IActionResult> Find(int intID)
    {
        var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

        // Loads the CreatedBy and LastUpdatedBy navigations together with the row before mapping;
        // both the id and the tenant must match, or the caller gets 404.
        var r = await _context.FileTags.Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).AsNoTracking().Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();

        if (r == null)
        {
            return NotFound();
        }
        var m = _mapper.Map<FileTagResponseModel>(r);
        return Ok(m);
    }
}
