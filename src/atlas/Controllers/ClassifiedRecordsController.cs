/*
 * Exposes a tenant-scoped REST API for records that attach a classification type and adjusted
 * confidentiality, availability and integrity values to a parent record in a named module. Every
 * action first resolves the caller's tenant through IUserService from the signed-in user name, and
 * every query filters on that tenant, so a record from another tenant reads as not found. Create
 * and Update copy the same request model field by field, stamp the acting user and UTC time,
 * ensure a UUID, save through ATLASDbContext and return the record mapped by AutoMapper to
 * ClassifiedRecordsViewModel. Reads use no-tracking queries since nothing is written back.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Atlas.Application.Models;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using System.Collections.Generic;
using atlas.ViewModels;

namespace atlas.Controllers
{
    /// <summary>
    /// Authorize on the class means every action needs an authenticated user, which is why
    /// User.Identity.Name is read below without a check.
    /// </summary>
    [Authorize]
    [Route("api/classifiedRecords")]
    public class ClassifiedRecordsController : Controller
    {
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;

        public ClassifiedRecordsController(ATLASDbContext context, IMapper mapper, IUserService userSvc)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
        }

        [HttpPost]
        public async Task<ActionResult<ClassifiedRecordsViewModel>> Create([FromBody] ClassifiedRecordsCreateModel newRecord)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            // TenantsId on the new row comes only from this lookup, never from the request body,
            // so a client cannot place a record in another tenant.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

            // The creation and last-update stamps start equal, so a new record reports its creator
            // as its last updater.
            var record = new ClassifiedRecords()
            {
                ParentRecordId = newRecord.ParentRecordId,
                ParentModule = newRecord.ParentModule,
                ClassificationTypeId = newRecord.ClassificationTypeId,
                AdjustedConfidentiality = newRecord.AdjustedConfidentiality,
                ConfidentialityJustification = newRecord.ConfidentialityJustification,
                AdjustedAvailability = newRecord.AdjustedAvailability,
                AvailabilityJustification = newRecord.AvailabilityJustification,
                AdjustedIntegrity = newRecord.AdjustedIntegrity,
                IntegrityJustification = newRecord.IntegrityJustification,
                HowInfoTypeContained = newRecord.HowInfoTypeContained,
                TenantsId = tenantId,
                DateCreated = DateTime.UtcNow,
                CreatedById = strUser,
                LastUpdatedById = strUser,
                DateLastUpdated = DateTime.UtcNow
            };

            // The initializer never sets UUID, so this fills it with a new GUID string whenever
            // the entity does not already hold one.
            if (string.IsNullOrEmpty(record.UUID))
            {
                record.UUID = Guid.NewGuid().ToString();
            }

            _context.ClassifiedRecords.Add(record);
            await _context.SaveChangesAsync();

            // Mapping runs after the save so the returned model reflects the persisted entity.
            var model = _mapper.Map<ClassifiedRecordsViewModel>(record);
            return Ok(model);
        }

        [HttpPut]
        public async Task<ActionResult<ClassifiedRecordsViewModel>> Update([FromBody] ClassifiedRecordsCreateModel newRecord)
        {
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var strUser = await _userSvc.GetUserIdByUserName(User.Identity.Name);

            // Matching on both tenant and id means an id from another tenant yields 404 instead of
            // an overwrite; the OrderBy only makes the single-row pick deterministic.
            var record = await _context.ClassifiedRecords
                .Where(x => x.TenantsId == tenantId && x.Id == newRecord.Id)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            
            if (record == null)
            {
                return NotFound();
            }

            // TenantsId, CreatedById and DateCreated are left untouched, so an update keeps the
            // original owner and creation stamp.
            record.ParentRecordId = newRecord.ParentRecordId;
            record.ParentModule = newRecord.ParentModule;
            record.ClassificationTypeId = newRecord.ClassificationTypeId;
            record.AdjustedConfidentiality = newRecord.AdjustedConfidentiality;
            record.ConfidentialityJustification = newRecord.ConfidentialityJustification;
            record.AdjustedAvailability = newRecord.AdjustedAvailability;
            record.AvailabilityJustification = newRecord.AvailabilityJustification;
            record.AdjustedIntegrity = newRecord.AdjustedIntegrity;
            record.IntegrityJustification = newRecord.IntegrityJustification;
            record.HowInfoTypeContained = newRecord.HowInfoTypeContained;
            record.LastUpdatedById = strUser;
            record.DateLastUpdated = DateTime.UtcNow;

            // Gives any stored row that lacks a UUID one, so a record carries a UUID after its
            // first update.
            if (string.IsNullOrEmpty(record.UUID))
            {
                record.UUID = Guid.NewGuid().ToString();
            }

            // The entity is already tracked from the query, so Update marks every column modified
            // and the save writes all fields.
            _context.ClassifiedRecords.Update(record);
            await _context.SaveChangesAsync();

            var model = _mapper.Map<ClassifiedRecordsViewModel>(record);
            return Ok(model);
        }

        /// <summary>
        /// The absolute route replaces the controller prefix. The inner join drops any record whose
        /// ClassificationTypeId has no matching type, and results are sorted by type title.
        /// </summary>
        [HttpGet("/api/classifiedRecords/getAllByParent/{parentId}/{module}")]
        public async Task<ActionResult<List<dynamic>>> GetAllByParent(int parentId, string module)
        {
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var classificationData = await (from cr in _context.ClassifiedRecords.AsNoTracking()
                                            join ct in _context.ClassificationTypes.AsNoTracking()
                                            on cr.ClassificationTypeId equals ct.Id
                                            where cr.ParentRecordId == parentId && cr.ParentModule == module && cr.TenantsId == tenantId
                                            orderby ct.Title
                                            select new
                                            {
                                                // Adjustments holds the whole record entity, so each
                                                // item nests the record's adjusted values and
                                                // justifications beside the type's baseline values.
                                                cr.Id,
                                                ct.Availability,
                                                ct.Confidentiality,
                                                ct.Integrity,
                                                ct.Title,
                                                ClassificationTypeId = ct.Id,
                                                TypeDescription = ct.Description,
                                                Adjustments = cr,
                                            }).ToListAsync();
            // Both branches return 200; an empty result is only swapped for a fresh empty list.
            if (classificationData.Count > 0)
            {
                return Ok(classificationData);
            }
            return Ok(new List<dynamic>());            
        }

        [HttpDelete("{recordId}")]
        public async Task<IActionResult> Delete(int recordId)
        {
            // Only rows in the caller's tenant can be found, so another tenant's id returns 404
            // and nothing is deleted.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var record = await _context.ClassifiedRecords
                .Where(x => x.TenantsId == tenantId)
                .Where(x => x.Id == recordId)
                .OrderBy(x => x.Id)
                .FirstOrDefaultAsync();
            if (record == null)
            {
                return NotFound();
            }
            // Removing the tracked entity makes the save issue a hard delete of the row.
            _context.Remove(record);
            await _context.SaveChangesAsync();
            
            return Ok();
        }

        [HttpGet("{intID}")]
        public async Task<ActionResult<ClassifiedRecordsViewModel>> Find(int intID)
        {
            // Returns the bare record, without the classification type join that GetAllByParent
            // performs.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);
            var record = await _context.ClassifiedRecords
                .AsNoTracking()
                .Where(x => x.Id == intID)
                .Where(x => x.TenantsId == tenantId)
                .FirstOrDefaultAsync();

            if (record == null)
            {
                return NotFound();
            }

            var model = _mapper.Map<ClassifiedRecordsViewModel>(record);
            return Ok(model);
        }
    }
}
