using atlas.Models;
using atlas.ViewModels;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{

    [Authorize]
    [Route("/api/risk-colors")]
    public class RiskColorController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly Atlas.ServiceContracts.IUserService userSvc;
        private readonly Atlas.ServiceContracts.IValidatorService _validatorService;

        public RiskColorController(ATLASDbContext context, IMapper mapper, Atlas.ServiceContracts.IUserService userSvc
            , Atlas.ServiceContracts.IValidatorService validatorService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            _validatorService = validatorService;
        }

        /// <summary>
        /// Received a request to get all records.
        /// </summary>
        /// <returns>
        ///  RiskColor's collection is returned to the requester. 
        /// </returns>
        [HttpGet]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, RiskUser, ReadOnly")]
        [Route("/api/risk-colors/getAll")]
        public async Task<IEnumerable<object>> GetAll()
        {
            var tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            var colorsToRender = await context.RiskColors.AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .OrderByDescending(s => s.Maximum)
                .Select(s => new { s.Id, s.Color, s.Minimum, s.Maximum })
                .ToListAsync();

            return colorsToRender;
        }

        /// <summary>
        /// Received a request to create a record.
        /// </summary>
        /// <param name="d"> RiskColorCreateModel </param>
        /// <returns>
        /// Success message to the API caller if the record is successfully created.
        /// Error message to the API caller if the record fails to create. 
        /// </returns>
        [HttpPost]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Create([FromBody] RiskColorCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            string result = Validate(d);
            if (result == String.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                var newItem = new RiskColor();
                newItem.IsPublic = d.IsPublic;
                newItem.UUID = Guid.NewGuid().ToString();
                newItem.Color = d.Color;
                newItem.Minimum = d.Minimum;
                newItem.Maximum = d.Maximum;
                newItem.DateCreated = DateTime.Now;
                newItem.DateLastUpdated = DateTime.Now;
                newItem.CreatedById = strUser;
                newItem.LastUpdatedById = strUser;
                newItem.TenantsId = tenantId;

                context.RiskColors.Add(newItem);

                await context.SaveChangesAsync();
                return Ok(newItem);
            }
            return BadRequest(result);
        }

        [HttpPost]
        [Authorize(Roles = "Administrator")]
        [Route("/api/risk-colors/batchCreate")]
        public async Task<IActionResult> BatchCreate([FromBody] RiskColor[] cTypes)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);
            //remove the existing
            List<RiskColor> l = await context.RiskColors.AsNoTracking().Where(x => x.TenantsId == tenantId).ToListAsync();
            context.RiskColors.RemoveRange(l);
            foreach (RiskColor item in cTypes)
            {
                RiskColor newItem = new RiskColor();
                newItem.Color = item.Color;
                newItem.Minimum = item.Minimum;
                newItem.Maximum = item.Maximum;
                newItem.TenantsId = tenantId;
                newItem.CreatedById = strUser;
                newItem.LastUpdatedById = strUser;
                newItem.DateCreated = DateTime.Now;
                newItem.DateLastUpdated = DateTime.Now;
                if (string.IsNullOrEmpty(item.UUID))
                {
                    item.UUID = Guid.NewGuid().ToString();
                }
                newItem.UUID = item.UUID;
                context.RiskColors.Add(newItem);
            }
            try
            {
                await context.SaveChangesAsync();
                return Ok(cTypes);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return StatusCode(500, "An error occurred while saving the record.");
            }
        }

        /// <summary>
        /// Received a request to update a record.
        /// </summary>
        /// <param name="id"> Primary key for which record needs to be updated </param>
        /// <param name="d"> RiskColorCreateModel </param>
        /// <returns>
        /// Success message to the API caller if the record is successfully updated.
        /// Error message to the API caller if the record fails to update. 
        /// </returns>
        [HttpPut("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Update(int ID, [FromBody] RiskColorCreateModel d)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            string result = Validate(d);
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            if (result == String.Empty)
            {
                int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
                string strUser = await userSvc.GetUserIdByUserName(User.Identity.Name);

                RiskColor c = await context.RiskColors.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
                if (c == null)
                {
                    return NotFound();
                }
                c.IsPublic = d.IsPublic;
                c.Color = d.Color;
                c.Minimum = d.Minimum;
                c.Maximum = d.Maximum;
                c.DateLastUpdated = DateTime.Now;
                c.LastUpdatedById = strUser;

                context.RiskColors.Update(c);

                await context.SaveChangesAsync();
                return Ok(d);
            }
            return BadRequest(result);
        }

        /// <summary>
        /// Validate the data provided when creating or updating a record.
        /// </summary>
        /// <param name="r"> RiskColorCreateModel </param>
        /// <returns> 
        /// The validation errors, or an empty string if the data is valid.
        /// </returns>
        [ApiExplorerSettings(IgnoreApi = true)]
        [NonAction]
        public string Validate(RiskColorCreateModel r)
        {
            string errors = string.Empty;
            if (string.IsNullOrEmpty(r.Color.Trim()))
            {
                errors += "Color is required.\n";
            }
            if (r.Minimum < 0)
            {
                errors += "Minimum must be greater than or equal to zero.\n";
            }
            if (r.Maximum < 0)
            {
                errors += "Maximum must be greater than or equal to zero.\n";
            }
            if (r.Minimum >= r.Maximum)
            {
                errors += "Minimum must be less than the Maximum.\n";
            }
            return errors;
        }

        /// <summary>
        /// Received a request to delete a record.
        /// </summary>
        /// <param name="ID"> Primary key for which record needs to be deleted </param>
        /// <returns>
        /// Success message to the API caller if the record is successfully deleted.
        /// Error message to the API caller if the record fails to delete. 
        /// </returns>
        [HttpDelete("{ID}")]
        [Authorize(Roles = "Administrator")]
        public async Task<IActionResult> Delete(int ID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            RiskColor c = await context.RiskColors.Where(x => x.TenantsId == tenantId).Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if (c == null)
            {
                return NotFound();
            }
            context.Remove(c);

            await context.SaveChangesAsync();
            return Ok(ID);
        }

        /// <summary>
        /// Received a request to get a record.
        /// </summary>
        /// <param name="intID"> Primary key for which record needs to be pulled up </param>
        /// <returns>
        /// RiskColor's model is returned to the requester.  
        /// </returns>
        [HttpGet("{intID}")]
        public async Task<IActionResult> Find(int intID)
        {
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);

            RiskColor? c = await context.RiskColors.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy)
               .FirstOrDefaultAsync(d => d.Id == intID && d.TenantsId == tenantId);
            if (c == null)
            {
                return NotFound();
            }
            RiskColorViewModel vm = mapper.Map<RiskColorViewModel>(c);
            return Ok(vm);
        }
    }
}
