/*
 * Serves tenant-scoped create, read, update and delete endpoints for data records: raw text tagged
 * with a type and a source and attached to a parent module and id. Each action first looks up the
 * caller's tenant id from the user service, and write actions also look up the caller's user id.
 * Reads and edits then touch only rows whose TenantsId matches, and new rows take that tenant.
 * Every create or update payload passes through Validate, which checks required fields and the
 * text's format, before anything is saved.
 */
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using System.Xml;
using atlas.Models;
using atlas.ViewModels;

namespace atlas.Controllers;

[Authorize]
[Route("/api/data")]
public class DataController : Controller
{
    private readonly ATLASDbContext context;
    private readonly IUserService userSvc;
    private readonly ILogger<DataController> _logger;
    /// <summary>
    /// Used only by BatchUpdate to persist its modified records; every other action saves through
    /// the context directly.
    /// </summary>
    private readonly IAtlasDataRepository _repo;
	private readonly AutoMapper.IMapper mapper;
	/// <summary>
	/// Used only by Create, which records an audit entry after the insert succeeds.
	/// </summary>
	private readonly IHistoryService _historyService;

    public DataController(ATLASDbContext context, 
    IUserService userSvc,
    ILogger<DataController> logger,
    IAtlasDataRepository repo,
	AutoMapper.IMapper mapper,
	IHistoryService historyService
    )
	{
        this.context = context;
        this.userSvc = userSvc;
        _logger = logger;
        _repo = repo;
		this.mapper = mapper;
		_historyService = historyService;
    }

	[HttpGet]
	[Route("/api/data/getAllByParent/{intParentID}/{strModule}")]
	public async Task<ActionResult<List<object>>> GetAllByParent(int intParentID, string strModule)
	{
		int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

		var dataList = await context.Data
			.AsNoTracking()
			.Where(x => x.TenantsId == tenantId)
			.Where(x => x.ParentId == intParentID && x.ParentModule == strModule)
			.Select(x => new
			{
				x.DateCreated,
				x.DataSource,
				x.DataType,
				x.Id
			})
			.OrderByDescending(x => x.DateCreated) // Order by descending date
			.ToListAsync();

		// ToListAsync already yields an empty list when nothing matches, so both branches send an
		// empty JSON array in that case.
		if (dataList.Count > 0)
		{
			return Ok(dataList);
		}
		else
		{
			return Ok(new List<object>()); // Return an empty list if no data found
		}
	}

	[HttpPost]
	public async Task<IActionResult> Create([FromBody] DataCreateModel d)
	{
		if (!ModelState.IsValid) return BadRequest(ModelState);
		int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
		string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
		string strValidate = Validate(d);
        if (strValidate != "")
        {
            return BadRequest(strValidate);
        }

        // The tenant and the creator come from the signed-in user, never from the payload, so a
        // client cannot file data under another tenant.
        Data newData = new Data();
        newData.CreatedById = strUser;
        newData.LastUpdatedById = strUser;
        newData.DateCreated = DateTime.UtcNow;
        newData.DateLastUpdated = DateTime.UtcNow;
        newData.IsPublic = false;
		newData.DataSource = d.DataSource;
		newData.DataType = d.DataType;
		newData.RawData = d.RawData;
		newData.ParentId = d.ParentId;
		newData.ParentModule = d.ParentModule;
        //This is the magic that puts the data into the tenant. 
        newData.TenantsId = tenantId;

		context.Data.Add(newData);
        await context.SaveChangesAsync();

		// Create audit log
		await _historyService.CreateAuditLog(
			newData.ParentModule,
			newData.ParentId,
			"Data"
		);

		// After saving, the entity carries its database-generated Id, so the caller learns the new
		// key from this response.
		return Ok(newData);
    }

	[HttpPost]
	[Route("/api/data/batchCreate")]
	public async Task<IActionResult> BatchCreate([FromBody] DataCreateModel[] newArray)
	{
		if (!ModelState.IsValid) return BadRequest(ModelState);
		int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
		string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);


		// Validation runs per item inside the loop, so the first invalid item returns BadRequest
		// before SaveChangesAsync and nothing from the batch is saved; an empty array saves
		// nothing and returns an empty array.
		foreach(var d in newArray)
		{
			string strValidate = Validate(d);
			if (strValidate != "")
			{
				return BadRequest(strValidate);
			}

			Data newData = new Data();
			newData.CreatedById = strUser;
			newData.LastUpdatedById = strUser;
			newData.DateCreated = DateTime.UtcNow;
			newData.DateLastUpdated = DateTime.UtcNow;
			newData.IsPublic = false;
			newData.DataSource = d.DataSource;
			newData.DataType = d.DataType;
			newData.RawData = d.RawData;
			newData.ParentId = d.ParentId;
			newData.ParentModule = d.ParentModule;
			//This is the magic that puts the data into the tenant. 
			newData.TenantsId = tenantId;

			context.Data.Add(newData);
		}

		try
		{
			await context.SaveChangesAsync();
			// Returns the request payload rather than the saved entities, so generated ids are not
			// sent back.
			return Ok(newArray);
		}
		catch (Exception e)
		{
			_logger.LogError(e.ToString());
			// Unlike BatchUpdate, a save failure here gives 500 with the full exception text.
			return StatusCode(500,e.ToString());
		}
	}

	[ApiExplorerSettings(IgnoreApi = true)]
	[NonAction]
	public string Validate(DataCreateModel model)
	{

		string strErrors = "";

		
        // The null-conditional Trim makes null, empty and whitespace-only values all count as
        // missing.
        if (String.IsNullOrEmpty(model.DataType?.Trim()))
        {
            strErrors += "Data Type is required.";

        }

        if (String.IsNullOrEmpty(model.DataSource?.Trim()))
        {
            strErrors += "Data Source is required.";

        }

        if (String.IsNullOrEmpty(model.RawData?.Trim()))
        {
            strErrors += "Raw Data is required.";

        }

        // Format checks run only when all fields are present, and type matching is case-sensitive:
        // "json" or any other type is stored without a format check.
        if (strErrors == "")
        {
            //Let's validate the data types formatting
            if (model.DataType == "JSON")
            {
                if (!IsValidJSON(model.RawData))
                {
                   strErrors += "Invalid JSON data.";
                }
            }
            else if (model.DataType == "XML") {
                if (!IsValidXML(model.RawData))
                {
                    strErrors += "Invalid XML data.";
                }
            }
            else if (model.DataType == "YAML")
            {
                if (!IsValidYAML(model.RawData))
                {
                    strErrors += "Invalid YAML data.";
                }
            }
        }

        return strErrors;

	}


	[ApiExplorerSettings(IgnoreApi = true)]
    public static bool IsValidJSON(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return false;
        }

        try
        {
            // Parse throws on malformed input, and the catch below turns any exception into false.
            _ = System.Text.Json.JsonDocument.Parse(text);
            return true;
        }
        catch
        {
            return false;
        }
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    public static bool IsValidXML(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return false;
        }

        try
        {
			XmlDocument doc = new XmlDocument();
			// LoadXml needs a well-formed document with one root, so "<a/><b/>" fails.
			doc.LoadXml(text);

			return true;
		}
        catch
        {
            return false;
        }
    }

    [ApiExplorerSettings(IgnoreApi = true)]
    public static bool IsValidYAML(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return false;
        }

        // Split the input string into lines
        string[] lines = text.Split('\n');

        // Check for indentation and key-value pair patterns
        foreach (var line in lines)
        {
            var trimmedLine = line.Trim();

            // Check if the line is a key-value pair (key: value)
            if (!string.IsNullOrEmpty(trimmedLine) && trimmedLine.Contains(":"))
            {
                return true;
            }
        }

        // If no valid YAML key-value pairs found, return false
        return false;
    }

    [HttpPut]
    [Route("/api/data/batchUpdate")]
    public async Task<ActionResult<Data>> BatchUpdate([FromBody] DataCreateModel[] dataToUpdate, CancellationToken cancellationToken)
    {


        if (!ModelState.IsValid) return BadRequest(ModelState);

		int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name, cancellationToken);
		string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name, cancellationToken);

        List<Data> updateList = new List<Data>(); 
        
        foreach(var record in dataToUpdate)
		{
			Data data = await context.Data.FindAsync(record.Id);
			// A missing id and another tenant's id get the same message, so the response does not
			// reveal whether the record exists elsewhere.
			if (data == null || data.TenantsId != tenantId)
			{
				return BadRequest($"Unable to find data with ID {record.Id}");
			}

            string strValidate = Validate(record);
            if (strValidate != "")
            {
                return BadRequest(strValidate);

            }

            data.LastUpdatedById = strUser;
            data.DateLastUpdated = DateTime.UtcNow;
			data.DataSource = record.DataSource;
			data.DataType = record.DataType;
			data.RawData = record.RawData;
			data.ParentId = record.ParentId;
			data.ParentModule = record.ParentModule;
			updateList.Add(data);
        }	
			

		try
		{
			await _repo.AddOrUpdate<Data>(updateList, cancellationToken);

			return Ok(updateList);
		}

		catch(Exception ex)
		{
			var strError = $"Unable to update data: {ex.Message}";
			_logger.LogError(strError);
			// Repository failures are reported as 400 carrying only the exception message.
			return BadRequest(strError);
        }
		

	}


	[HttpPut]
    [Route("{ID}")]
    public async Task<IActionResult> Update(int ID,[FromBody] DataCreateModel d)
    {

		if (!ModelState.IsValid) return BadRequest(ModelState);
		// The row to change is picked by the route ID; d.Id only has to be positive and is not
		// compared with it.
		if (d.Id <= 0) {
			return BadRequest("Invalid ID provided for updating the record.");
		}
		int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
		string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

		var data = await context.Data
				.Where(x => x.TenantsId == tenantId)
				.Where(x => x.Id == ID)
				.OrderBy(x => x.Id)
				.FirstOrDefaultAsync();

				
		if (data == null) return NotFound();


        string strValidate = Validate(d);
        if (strValidate != "")
        {
            return BadRequest(strValidate);

        }

        // Only source, type and raw data change here; the parent link and the creator fields stay
        // as stored.
        data.LastUpdatedById = strUser;
        data.DateLastUpdated = DateTime.UtcNow;
		data.DataSource = d.DataSource;
		data.DataType = d.DataType;
		data.RawData = d.RawData;

		// Update marks every property of the tracked entity as modified, so the save writes the
		// whole row.
		context.Data.Update(data);
		await context.SaveChangesAsync();

        // Echoes the request body, not the saved entity.
        return Ok(d);

		
    }

	[HttpDelete]
    [Route("{ID}")]
    public async Task<IActionResult> Delete(int ID)
    {

		int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
		var data = await context.Data
				.Where(x => x.TenantsId == tenantId)
				.Where(x => x.Id == ID)
				.OrderBy(x => x.Id)
				.FirstOrDefaultAsync();


		if (data == null) return NotFound();

		context.Remove(data);
        await context.SaveChangesAsync();

        // Returns the deleted id so the caller can drop it locally; a missing or foreign-tenant id
        // gives 404 above.
        return Ok(ID);


    }


	[HttpGet]
    [Route("{intID}")]
    public async Task<IActionResult> Find(int intID)
    {

		int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
		var data = await context.Data
				.AsNoTracking()
				.Include(x => x.LastUpdatedBy)
				.Include(x => x.CreatedBy)
				.Where(x => x.Id == intID)
				.Where(x => x.TenantsId == tenantId)
				.FirstOrDefaultAsync();


		if (data == null) return NotFound();

		var dataView = mapper.Map<DataViewModel>(data);
        return Ok(dataView);


    }


}
