/*
 * Manages mappings that attach a tag to a record identified by a parent module and parent id,
 * offering reads plus single and bulk create, update and delete. Every write goes through the data
 * repository first and only then records an audit entry through the history service, so a write
 * that throws leaves no log entry. The tenant and user stamped onto new and changed rows come from
 * the request context captured once in the constructor. Create and Update look the tag up before
 * touching a mapping, while the bulk methods build rows straight from the models and, for updates,
 * from the rows already stored.
 */
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Atlas.Application.Services
{
    public class TagMappingService : ITagMappingService
    {
        private readonly IAtlasDataRepository _dataRepository;
        /// <summary>
        /// Taken from the accessor once at construction, so every row this instance stamps carries
        /// the tenant and user of that request.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly IHistoryService _historyService;

        public TagMappingService(IAtlasDataRepository dataRepository, RequestContextAccessor requestContextAccessor,
            IHistoryService historyService)
        {
            _dataRepository = dataRepository;
            _requestContext = requestContextAccessor.RequestContext;
            _historyService = historyService;
        }

        public async Task<TagsMapping> Get(int id, CancellationToken cancellationToken)
        {
            // Yields null when no mapping has this id rather than throwing.
            var result =  await _dataRepository
                .Read<TagsMapping>(cancellationToken: cancellationToken)
                .Where(x => x.Id == id)
                .FirstOrDefaultAsync(cancellationToken);

            return result;
        }

        /// <summary>
        /// Returns a deferred query that runs only when enumerated, so callers can add filters or
        /// paging; a row must match both the module and the id.
        /// </summary>
        public IQueryable<TagsMapping> GetAllByParentQuery(string parentId, string parentModule, CancellationToken cancellationToken) =>
            _dataRepository.Read<TagsMapping>(cancellationToken: cancellationToken)
                .Where(x => x.ParentModule == parentModule)
                .Where(x => x.ParentId == parentId);

        public async Task<List<TagsMapping>> GetAllByParent(string parentId, string parentModule, CancellationToken cancellationToken)
        {
            var result =  await GetAllByParentQuery(parentId, parentModule, cancellationToken).ToListAsync(cancellationToken);

            return result;
        }

        public async Task<TagsMapping> Create(TagMappingCreateModel tagMapping, CancellationToken cancellationToken)
        {
            // The tag must exist before anything is built or saved; a missing tag throws
            // ArgumentException, so no row or audit entry is written.
            var tag = await _dataRepository
                .Read<Tags>(cancellationToken: cancellationToken)
                .FirstOrDefaultAsync(x => x.Id == tagMapping.TagId, cancellationToken);

            if (tag is null)
                throw new ArgumentException(
                    message: $"Given tag ID {tagMapping.TagId} in the tag mapping does not exist.",
                    paramName: nameof(tagMapping));

            var tagMappingEntity = BuildTagMapping(tagMapping);

            await _dataRepository.AddOrUpdate(tagMappingEntity, cancellationToken);

            // The audit entry reads the entity's Id after the save call, and it is written only if
            // the save returned without throwing.
            await _historyService.CreateAuditLog("tagsMapping", tagMappingEntity.Id, "Create", cancellationToken);

            return tagMappingEntity;
        }

        public async Task<bool> Delete(int id, CancellationToken cancellationToken)
        {
            // Zero and negative ids, for example 0 or -3, are rejected before any read.
            if (id <= 0)
                throw new ArgumentException($"Invalid tag mapping ID ${id}.", nameof(id));

            var tagMapping = await _dataRepository.ReadRecordForUpdate<TagsMapping>(id, cancellationToken: cancellationToken);

            // A missing mapping returns false with no delete and no audit entry, so false means
            // nothing was removed.
            if (tagMapping is null)
                return false;

            await _dataRepository.Delete(tagMapping, cancellationToken);

            await _historyService.CreateAuditLog("tagsMapping", id, "Delete", cancellationToken);

            return true;
        }

        public async Task<TagsMapping> Update(TagMappingUpdateModel tagMapping, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(tagMapping, nameof(tagMapping));

            // The tag is checked before the mapping is loaded, so a missing tag returns null even
            // when the mapping exists.
            var tag = await _dataRepository
                .Read<Tags>(cancellationToken: cancellationToken)
                .Where(x => x.Id == tagMapping.TagId)
                .FirstOrDefaultAsync(cancellationToken);

            if (tag is null)
                return null;

            var tagMappingEntity = await _dataRepository.ReadRecordForUpdate<TagsMapping>(tagMapping.Id, cancellationToken: cancellationToken);

            // Both failure cases return null, so a caller cannot tell a missing tag from a missing
            // mapping.
            if (tagMappingEntity is null)
                return null;

            // The loaded (tracked) record takes the fields an update may change, so TenantsId,
            // CreatedById and DateCreated stay as stored.
            tagMappingEntity.ParentModule = tagMapping.ParentModule;
            tagMappingEntity.ParentId = tagMapping.ParentId;
            tagMappingEntity.TagId = tagMapping.TagId;
            tagMappingEntity.LastUpdatedById = _requestContext.UserId;
            tagMappingEntity.DateLastUpdated = DateTime.UtcNow;

            await _dataRepository.AddOrUpdate(tagMappingEntity, cancellationToken);

            await _historyService.CreateAuditLog("tagsMapping", tagMappingEntity.Id, "Update", cancellationToken);

            return tagMappingEntity;
        }

        public async Task<List<TagsMapping>> BulkCreate(List<TagMappingCreateModel> tagMappings, CancellationToken cancellationToken)
        {
            // Each model becomes a new row through BuildTagMapping, with tenant, user and
            // timestamps from the current request and no Id set here.
            var records = tagMappings
                .Select(BuildTagMapping)
                .ToList();

            await _dataRepository.AddOrUpdate<TagsMapping>(records, cancellationToken);
            // Audit ids are read from the records after the save call, one entry per created row.
            await _historyService.BatchCreateAuditLogs("tagMappings", records.Select(x => x.Id), "Create", cancellationToken);

            return records;
        }

        public async Task<int> BulkDelete(List<int> ids, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(ids, nameof(ids));

            // Ids with no stored row are skipped, and repeated ids match one row; for ids [4, 9,
            // 12] with 9 missing, two rows are deleted and 2 is returned, and [5, 5] deletes one
            // row.
            var records = await _dataRepository
                .Read<TagsMapping>(cancellationToken: cancellationToken)
                .Where(x => ids.Contains(x.Id))
                .ToListAsync(cancellationToken);

            // With no matching rows, nothing is deleted, no audit entry is written and 0 is
            // returned.
            if (records.Count is 0)
                return 0;

            await _dataRepository.Delete<TagsMapping>(records, cancellationToken);
            // The audit entries use the IDs of the records deleted, so the log lists as many
            // deletions as the returned count.
            await _historyService.BatchCreateAuditLogs("tagsMapping", records.Select(x => x.Id), "Delete", cancellationToken);

            return records.Count;
        }

        public async Task<List<TagsMapping>> BulkUpdate(List<TagMappingUpdateModel> tagMappings, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(tagMappings, nameof(tagMappings));

            var tagMappingIds = tagMappings
                .Select(x => x.Id)
                .ToList();

            var tagMappingEntities = await _dataRepository
                .Read<TagsMapping>(cancellationToken: cancellationToken)
                .Where(x => tagMappingIds.Contains(x.Id))
                .ToListAsync(cancellationToken);

            // Any model whose id has no stored row makes the counts differ, so the whole batch
            // returns null with nothing saved; for three models with one missing id, two rows load
            // and 2 differs from 3. Two models sharing an id also fail, since that id loads one
            // row.
            if (tagMappingEntities.Count != tagMappings.Count)
                return default;

            // Each model becomes a new instance paired with its stored row by Id; the loaded rows
            // are read for their kept fields but not modified.
            var records = tagMappings
                .Select(x => BuildUpdatedTagMapping(x, tagMappingEntities.First(e => e.Id == x.Id)))
                .ToList();

            await _dataRepository.AddOrUpdate<TagsMapping>(records, cancellationToken);
            await _historyService.BatchCreateAuditLogs("tagsMapping", records.Select(x => x.Id), "Update", cancellationToken);

            return records;
        }

        /// <summary>
        /// Returns every mapping that uses the tag, across all parents, or an empty list when none
        /// do.
        /// </summary>
        public async Task<List<TagsMapping>> FindByTagId(int tagId, CancellationToken cancellationToken)
        {
            var result = await _dataRepository
                .Read<TagsMapping>(cancellationToken: cancellationToken)
                .Where(x => x.TagId == tagId)
                .ToListAsync(cancellationToken);

            return result;
        }

        /// <summary>
        /// Builds a row for insertion without an Id; DateCreated and DateLastUpdated each read the
        /// clock separately, so they may differ by a few ticks.
        /// </summary>
        private TagsMapping BuildTagMapping(TagMappingCreateModel tagMapping) =>
            new()
            {
                ParentModule = tagMapping.ParentModule,
                ParentId = tagMapping.ParentId,
                TagId = tagMapping.TagId,
                TenantsId = _requestContext.TenantId,
                CreatedById = _requestContext.UserId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                LastUpdatedById = _requestContext.UserId,
            };

        /// <summary>
        /// Sets only the fields an update may change plus who changed it and when; tenant, creator
        /// and creation date are kept as stored.
        /// </summary>
        private TagsMapping BuildUpdatedTagMapping(TagMappingUpdateModel tagMapping, TagsMapping stored) =>
            new()
            {
                Id = tagMapping.Id,
                ParentModule = tagMapping.ParentModule,
                ParentId = tagMapping.ParentId,
                TagId = tagMapping.TagId,
                TenantsId = stored.TenantsId,
                CreatedById = stored.CreatedById,
                DateCreated = stored.DateCreated,
                LastUpdatedById = _requestContext.UserId,
                DateLastUpdated = DateTime.UtcNow
            };
    }
}
