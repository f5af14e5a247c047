/*
 * Creates, reads, updates and deletes deliverable records that hang off a parent record named by a
 * parent id and a module name, always within the current request's tenant. The tenant and user
 * come from the request context captured once in the constructor, and every query filters on that
 * tenant id. Reads use no-tracking queries, while Update loads a tracked entity so its edits are
 * saved. Create and BatchCreate stamp the audit fields, Update stamps the upload date only when
 * the linked file changes, and Delete lets only the record's creator or an admin remove it.
 */
#nullable enable
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Application.Services
{
    public class ConMonDeliverableService : IConMonDeliverableService
    {
        private readonly ATLASDbContext _atlasDbContext;
        private readonly RequestContext _requestContext;
        private readonly Microsoft.Extensions.Logging.ILogger<ConMonDeliverableService> _logger;

        #region Constructor
        public ConMonDeliverableService(ATLASDbContext dbContext, RequestContextAccessor requestContextAccessor, Microsoft.Extensions.Logging.ILogger<ConMonDeliverableService> logger)
        {
            _atlasDbContext = dbContext;
            // The request context is read once here, so every tenant filter and audit stamp in
            // this instance uses the same tenant and user.
            _requestContext = requestContextAccessor.RequestContext;
            _logger = logger;
        }
        #endregion

        #region Read Operations
        public async Task<IEnumerable<ConmonDeliverables>> GetAllByParent(int parentId, string moduleName)
        {
            // A row matches only when tenant, ParentId and ParentModule all match, ordered by Id;
            // an unknown parent gives an empty list, not null.
            return await _atlasDbContext.ConmonDeliverables.AsNoTracking().Include(x => x.CreatedBy).Where(x => x.TenantsId == _requestContext.TenantId && x.ParentId == parentId && x.ParentModule == moduleName).OrderBy(x => x.Id).ToListAsync();
        }

        public async Task<IEnumerable<object>> GetAllByParentWithFileDetails(int parentId, string moduleName)
        {
            // The deliverable's FileId holds a blob identifier matched against Blobfiles.BlobId,
            // and three correlated subqueries pull that blob's own Id, FileName and SafeFileName;
            // with no matching blob (for example FileId still null) each takes its default value.
            // CreatedBy is included but does not appear in the projected shape.
            var items = await _atlasDbContext.ConmonDeliverables.AsNoTracking().Include(x => x.CreatedBy).Where(x => x.TenantsId == _requestContext.TenantId && x.ParentId == parentId && x.ParentModule == moduleName).OrderBy(x => x.Id).Select(
                conmonDeliverables => new
                {
                    conmonDeliverables.Id,
                    conmonDeliverables.Description,
                    conmonDeliverables.Activity,
                    conmonDeliverables.Controls,
                    conmonDeliverables.Frequency,
                    conmonDeliverables.Responsibility,
                    conmonDeliverables.LastUploadDate,
                    conmonDeliverables.Tags,
                    FileId = (from blobfiles in _atlasDbContext.Blobfiles
                              where blobfiles.BlobId == conmonDeliverables.FileId
                              select blobfiles.Id).FirstOrDefault(),
                    FileName = (from blobfiles in _atlasDbContext.Blobfiles
                                where blobfiles.BlobId == conmonDeliverables.FileId
                                select blobfiles.FileName).FirstOrDefault(),
                    SafeFileName = (from blobfiles in _atlasDbContext.Blobfiles
                                    where blobfiles.BlobId == conmonDeliverables.FileId
                                    select blobfiles.SafeFileName).FirstOrDefault()
                }).ToListAsync();
            return items;
        }

        async public Task<ConmonDeliverables?> Find(int cmId)
        {
            // Returns null both for an unknown id and for an id owned by another tenant, so
            // callers cannot tell the two apart.
            return await _atlasDbContext.ConmonDeliverables.AsNoTracking().Include(x => x.CreatedBy).Where(x => x.Id == cmId && x.TenantsId == _requestContext.TenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
        }
        #endregion

        #region Create Operations
        async public Task<ConmonDeliverables> Create(ConMonDeliverableModel cm)
        {
            // New records start with no file and no upload date; a file is linked later through
            // Update, which also sets LastUploadDate.
            ConmonDeliverables conmonDeliverables = new ConmonDeliverables()
            {
                ParentID = cm.ParentID,
                ParentModule = cm.ParentModule,
                Description = cm.Description,
                TenantsId = _requestContext.TenantId,
                Activity = cm.Activity,
                Controls = cm.Controls,
                Frequency = cm.Frequency,
                Responsibility = cm.Responsibility,
                FileId = null,
                Tags = cm.Tags,
                LastUploadDate = null
            };
            conmonDeliverables.DateCreated = DateTime.UtcNow;
            conmonDeliverables.CreatedById = _requestContext.UserId;
            conmonDeliverables.DateLastUpdated = DateTime.UtcNow;
            conmonDeliverables.LastUpdatedById = _requestContext.UserId;
            _atlasDbContext.ConmonDeliverables.Add(conmonDeliverables);
            // The entity is returned as it stands after the save, so callers get the stored
            // record.
            await _atlasDbContext.SaveChangesAsync();
            return conmonDeliverables;
        }

        async public Task BatchCreate(string username, ConMonDeliverableModel[] newCMs)
        {
            // The username is checked here, but the records are stamped with the request context's
            // user, not with this argument.
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("username cannot be null or empty");
            }
            if (newCMs == null)
            {
                throw new ArgumentNullException("newCMs cannot be null");
            }
            if (newCMs.Length == 0)
            {
                throw new ArgumentException("newCMs cannot be empty");
            }
            // Every record is only added to the context in this loop and committed by the single
            // save after it, so the batch is written in one SaveChanges call.
            foreach (var newCM in newCMs)
            {
                ConmonDeliverables conmonDeliverables = new ConmonDeliverables();
                conmonDeliverables.ParentID = newCM.ParentID;
                conmonDeliverables.ParentModule = newCM.ParentModule;
                conmonDeliverables.Description = newCM.Description;
                conmonDeliverables.Activity = newCM.Activity;
                conmonDeliverables.Controls = newCM.Controls;
                conmonDeliverables.Frequency = newCM.Frequency;
                conmonDeliverables.Responsibility = newCM.Responsibility;
                conmonDeliverables.Tags = newCM.Tags;
                conmonDeliverables.LastUploadDate = null;
                conmonDeliverables.TenantsId = _requestContext.TenantId;
                conmonDeliverables.DateCreated = DateTime.UtcNow;
                conmonDeliverables.CreatedById = _requestContext.UserId;
                conmonDeliverables.DateLastUpdated = DateTime.UtcNow;
                conmonDeliverables.LastUpdatedById = _requestContext.UserId;
                _atlasDbContext.ConmonDeliverables.Add(conmonDeliverables);
            }
            await _atlasDbContext.SaveChangesAsync();
        }
        #endregion

        #region Update Operations
        async public Task<ConmonDeliverables?> Update(int cmId, ConMonDeliverableModel cm)
        {
            int tenantId = _requestContext.TenantId;
            // This query is tracked, unlike the reads, so the property changes below are picked up
            // by SaveChangesAsync.
            var item = await _atlasDbContext.ConmonDeliverables.Where(x => x.Id == cmId && x.TenantsId == tenantId).FirstOrDefaultAsync();
            if (item == null)
            {
                return null;
            }
            item.ParentID = cm.ParentID;
            item.ParentModule = cm.ParentModule;
            item.Description = cm.Description;
            item.Activity = cm.Activity;
            item.Controls = cm.Controls;
            item.Frequency = cm.Frequency;
            item.Responsibility = cm.Responsibility;
            // The tenant is reassigned to the caller's tenant, so a record cannot be moved to
            // another tenant through the model.
            item.TenantsId = tenantId;
            item.Tags = cm.Tags;
            // LastUploadDate moves only when the file link changes: stored null and model 42 sets
            // both fields, while model 42 against stored 42 leaves the date alone. Clearing the
            // link to null also counts as a change and stamps the date.
            if (cm.FileId != item.FileId)
            {
                item.FileId = cm.FileId;
                item.LastUploadDate = DateTime.UtcNow;
            }
            item.DateLastUpdated = DateTime.UtcNow;
            item.LastUpdatedById = _requestContext.UserId;
            _atlasDbContext.ConmonDeliverables.Update(item);
            await _atlasDbContext.SaveChangesAsync();
            return item;
        }
        #endregion

        #region Delete Operations
        public async Task<bool> Delete(int id, CancellationToken cancellationToken)
        {
            var userId = _requestContext.UserId; //Capture UserId/Username in a variable so that it can be used in a lambda expression
            // The entity is loaded without tracking; Remove below attaches it and marks it
            // deleted.
            var entity = await _atlasDbContext.ConmonDeliverables.AsNoTracking().Include(x => x.CreatedBy).Where(x => x.Id == id && x.TenantsId == _requestContext.TenantId).OrderBy(x => x.Id).FirstOrDefaultAsync(cancellationToken);
            //Check if Record is Found in Database
            if (entity == null)
            {
                _logger.LogWarning("ConMonDeliverableService.Delete: Capability #{Id} not found", id);
                // A missing or other-tenant record throws instead of returning false, so the
                // method either returns true or throws.
                throw new DbUpdateException("Record not found in database");
            }
            //Check if the User has permission to delete the record.
            if (entity.CreatedById == userId || _requestContext.IsAdmin)
            {
                _atlasDbContext.Remove(entity);
                await _atlasDbContext.SaveChangesAsync(cancellationToken);
                return true;
            }
            else
            {
                _logger.LogWarning("Unauthorized Access Attempt (Delete) on Capability #{Id} by {User}", id, _requestContext.UserName);
                // The denied attempt is logged first, then surfaced as UnauthorizedAccessException
                // naming the record id and the user name.
                throw new UnauthorizedAccessException("Unauthorized Access Attempt on Record: " + id + " by " + _requestContext.UserName);
            }
        }
        #endregion
    }
}
