/*
 * Handles create, read, update, delete and validation for milestone records that belong to a
 * parent item, which is identified by an ID and a module name. Each data method first gets the
 * caller's tenant from the user name through the user service. Every query filters on that tenant,
 * so records of other tenants are never read or changed. Reads use no-tracking queries and map
 * entities to view models with AutoMapper. Create and Update stamp UTC times and the caller's user
 * ID before saving, and neither calls Validate itself.
 */
using atlas.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using atlas.Models;
using AutoMapper;
using Atlas.Application.Interfaces;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using Microsoft.EntityFrameworkCore;
using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Services
{
    public class MilestoneService : IMilestoneService
    {
        private readonly ATLASDbContext _context;
        private readonly IMapper _mapper;
        private readonly IUserService _userSvc;
        private readonly IValidatorService _validatorService;

        public MilestoneService(ATLASDbContext context, IMapper mapper, IUserService userSvc, IValidatorService validatorService)
        {
            _context = context;
            _mapper = mapper;
            _userSvc = userSvc;
            _validatorService = validatorService;
        }

        /// <summary>
        /// Returns the tenant's milestones for one parent, in ascending milestone date order, with
        /// the responsible person loaded. When nothing matches, it returns a new empty list without
        /// mapping.
        /// </summary>
        public async Task<List<MilestoneViewModel>> GetAllByParent(string userName, int intParentID, string strModule)
        {
            List<Milestones> lis;
            int tenantId = await _userSvc.GetUserTenantByUserName(userName);

            List<Milestones> data = await _context.Milestones.AsNoTracking()
                .Include(x => x.ResponsiblePerson)
                .Where(x=>x.TenantsId == tenantId)
                .Where(t => t.ParentId == intParentID && t.ParentModule == strModule)
                .OrderBy(s => s.MilestoneDate)
                .ToListAsync();

            lis = data;
            return lis.Count > 0 ? _mapper.Map<List<MilestoneViewModel>>(lis) : new List<MilestoneViewModel>();
        }

        public async Task<Milestones> Create(string userName, MilestoneCreateModel d)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(userName);
            string strUser = await _userSvc.GetUserIdByUserName(userName);
            // The created and last-updated fields get the same user and the same UTC time. The
            // returned object is the tracked entity after SaveChangesAsync has run.
            Milestones? Obj = new Milestones() {
                  IsPublic = d.IsPublic,                  
                  Title = d.Title,
                  MilestoneDate = d.MilestoneDate,
                  ResponsiblePersonId = d.ResponsiblePersonId,
                  PredecessorStepId = d.PredecessorStepId,
                  Completed = d.Completed,
                  DateCompleted = d.DateCompleted,
                  Notes = d.Notes,
                  ParentID = d.ParentID,
                  ParentModule = d.ParentModule,
                  DateCreated =  DateTime.UtcNow,
                  DateLastUpdated= DateTime.UtcNow,
                  CreatedById = strUser,
                  LastUpdatedById = strUser,
                  TenantsId = tenantId
              };
            _context.Milestones.Add(Obj);
            await _context.SaveChangesAsync();
            return Obj;
        }

        public async Task<bool> Update(string userName, int ID, MilestoneCreateModel d)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(userName);
            string strUser = await _userSvc.GetUserIdByUserName(userName);
            // The tenant filter is applied before the ID match. An ID that belongs to another
            // tenant therefore returns false, just like an ID that does not exist.
            Milestones ? Item = await _context.Milestones.Where(x=>x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync(x => x.Id == ID);
            if (Item is null) return false;
            Item.IsPublic = d.IsPublic;
            Item.Title = d.Title;
            Item.MilestoneDate = d.MilestoneDate;
            Item.ResponsiblePersonId = d.ResponsiblePersonId;
            Item.PredecessorStepId = d.PredecessorStepId;
            Item.Completed = d.Completed;
            Item.DateCompleted = d.DateCompleted;
            Item.Notes = d.Notes;
            Item.ParentID = d.ParentID;
            Item.ParentModule = d.ParentModule;
            // The creation fields are left as they were. Only the last-updated time and user are
            // refreshed.
            Item.DateLastUpdated = DateTime.UtcNow;
            Item.LastUpdatedById = strUser;
            _context.Milestones.Update(Item);
            await _context.SaveChangesAsync();
            return true;
        }

        public async Task<bool> Delete(string userName, int ID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(userName);
            // Uses the same tenant-scoped lookup as Update. If nothing is found, it returns false
            // without removing anything or saving.
            Milestones? Item = await _context.Milestones.Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync(x => x.Id == ID);
            if (Item is null) return false;
            _context.Remove(Item);
            await _context.SaveChangesAsync();
            return true;
        }

        public async Task<MilestoneViewModel?> Find(string userName, int intID)
        {
            int tenantId = await _userSvc.GetUserTenantByUserName(userName);
            // Loads the creator, last updater and responsible person for the detail view. Returns
            // null when the ID does not exist or belongs to another tenant.
            Milestones? x = await _context.Milestones.AsNoTracking().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Include(x => x.ResponsiblePerson).Where(d => d.Id == intID && d.TenantsId == tenantId).FirstOrDefaultAsync();
            return x == null ? null : _mapper.Map<MilestoneViewModel>(x);
        }

        /// <summary>
        /// Collects every problem instead of stopping at the first one, and an empty result means
        /// the model is valid. Any text from the parent check comes first. For example, a blank
        /// title and a default date give "Title is required.\nMilestone date is required.\n".
        /// </summary>
        public string Validate(MilestoneCreateModel r) {
            string strResponse = string.Empty;
            strResponse += _validatorService.ValidateParent(r.ParentID, r.ParentModule);
            // A title that is null or only whitespace counts as missing.
            if (string.IsNullOrEmpty(r.Title?.Trim())) {
                strResponse += "Title is required.\n";
            }
            // An unset DateTime has the default value DateTime.MinValue, so that value is treated
            // as missing.
            if (r.MilestoneDate == DateTime.MinValue) {
                strResponse += "Milestone date is required.\n";
            }
            if (string.IsNullOrEmpty(r.ResponsiblePersonId?.Trim())) {
                strResponse += "Responsible person is required.\n";
            }
            // The completion flag and the completion date must agree. A completed milestone needs
            // a date, and an incomplete one must not have a date.
            if(r.Completed) {
                if(!r.DateCompleted.HasValue) {
                    strResponse += "Date completed is required if the milestone is marked complete";
                }
            } else {
                if (r.DateCompleted.HasValue) {
                    strResponse += "Date completed is not allowed unless the milestone is marked complete";
                }
            }
            return strResponse;
        }
    }
}
