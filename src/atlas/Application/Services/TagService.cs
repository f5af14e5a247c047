/*
 * Manages tag records scoped to the tenant of the current request: reads, single and bulk creates
 * and updates, deletes, and lookups by title or by owning object. Every query filters on the
 * TenantId from the request context, and new tags take their tenant and user from it. Each write
 * first runs Validate, then maps the model onto a Tags entity, saves it through the data
 * repository, and only after the save writes an audit entry. Links between tags and other objects
 * live in TagsMapping rows, read here either through the mapping service or straight from the
 * repository.
 */
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.EntityFrameworkCore;
using AutoMapper;

namespace Atlas.Application.Services
{
    public class TagService : ITagService
    {
        private readonly IAtlasDataRepository _dataRepository;
        private readonly RequestContext _requestContext;
        private readonly ITagMappingService _tagMappingService;
        private readonly IHistoryService _historyService;

        /// <summary>
        /// Fails fast with ArgumentException when the request context is missing or has no user
        /// name. Only the inner RequestContext is kept, so tenant and user stay fixed for this
        /// instance's lifetime.
        /// </summary>
        public TagService(IAtlasDataRepository dataRepository, RequestContextAccessor requestContext, ITagMappingService tagMappingService, IHistoryService historyService)
        {
            if (string.IsNullOrEmpty(requestContext.RequestContext?.UserName))
            {
                throw new ArgumentException($"Username in the request context cannot be null or empty", nameof(requestContext));
            }

            _dataRepository = dataRepository;
            _requestContext = requestContext.RequestContext;
            _tagMappingService = tagMappingService;
            _historyService = historyService;
        }

        /// <summary>
        /// Asks the mapping service for the links held by the given parent, then loads the matching
        /// tags in the current tenant. A parent with no mappings yields an empty list, not null.
        /// </summary>
        public async Task<List<Tags>?> GetAllByParent(string parentId, string parentModule, CancellationToken cancellationToken)
        {
            var tenantId = _requestContext.TenantId;

            var tagMappings = await _tagMappingService.GetAllByParent(parentId, parentModule, cancellationToken);

            var tagIds = tagMappings.Select(x => x.TagId).ToList();

            var result = await _dataRepository.Read<Tags>(cancellationToken: cancellationToken)
                .Where(x => tagIds.Contains(x.Id))
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync(cancellationToken: cancellationToken);

            return result;
        }

        public async Task<List<Tags>?> GetList(CancellationToken cancellationToken)
        {
            var tenantId = _requestContext.TenantId;

            var result = await _dataRepository.Read<Tags>(cancellationToken: cancellationToken)
                .Where(x => x.TenantsId == tenantId)
                .ToListAsync(cancellationToken: cancellationToken);

            return result;
        }

        /// <summary>
        /// Validates every record before saving any, so one bad record throws and nothing is
        /// written. The tags are saved in one call, then audited in one batch.
        /// </summary>
        public async Task<List<Tags>> BulkCreate(List<TagCreateModel> records, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(records);

            foreach (var record in records)
            {
                var errorMessage = Validate(record);
                if (errorMessage != string.Empty)
                {
                    throw new ArgumentException(errorMessage);
                }
            }

            var tags = records.Select(CreateTag).ToList();

            await _dataRepository.AddOrUpdate<Tags>(tags, cancellationToken);

            await _historyService.BatchCreateAuditLogs("tags", tags.Select(r => r.Id), "Create", cancellationToken);

            return tags;
        }

        public async Task<Tags?> Create(TagCreateModel record, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(record);

            var errorMessage = Validate(record);
            if (errorMessage != string.Empty)
            {
                throw new ArgumentException(errorMessage);
            }

            var tag = CreateTag(record);

            await _dataRepository.AddOrUpdate(tag, cancellationToken);

            await _historyService.CreateAuditLog("tags", tag.Id, "Create", cancellationToken);

            return tag;
        }

        /// <summary>
        /// Tags whose Id is missing or belongs to another tenant are skipped without error, so the
        /// result can hold fewer items than the input. For example, ids 3, 7 and 9 where 7 is
        /// absent return two tags. Repeated ids in the input make ToDictionary throw before any
        /// update is applied.
        /// </summary>
        public async Task<List<Tags>?> BulkUpdate(List<TagUpdateModel> records, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(records);

            foreach (var record in records)
            {
                var errorMessage = Validate(record);
                if (errorMessage != string.Empty)
                {
                    throw new ArgumentException(errorMessage);
                }
            }

            var recordIds = records.Select(r => r.Id).ToList();

            var tags = await _dataRepository.Read<Tags>(cancellationToken: cancellationToken)
                .Where(x => x.TenantsId == _requestContext.TenantId)
                .Where(x => recordIds.Contains(x.Id))
                .ToListAsync(cancellationToken);

            var recordsById = records.ToDictionary(r => r.Id);

            foreach (var tag in tags)
            {
                if (recordsById.TryGetValue(tag.Id, out var record))
                {
                    UpdateTag(tag, record);
                }
            }

            await _dataRepository.AddOrUpdate<Tags>(tags, cancellationToken);

            await _historyService.BatchCreateAuditLogs("tags", tags.Select(r => r.Id), "Update", cancellationToken);

            return tags;
        }

        /// <summary>
        /// Returns null when the tag does not exist in the current tenant, whereas Delete throws in
        /// the same case.
        /// </summary>
        public async Task<Tags?> Update(TagUpdateModel record, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(record);

            var errorMessage = Validate(record);
            if (errorMessage != string.Empty)
            {
                throw new ArgumentException(errorMessage);
            }

            var tenantId = _requestContext.TenantId;

            var tag = await _dataRepository.Read<Tags>(cancellationToken: cancellationToken).FirstOrDefaultAsync(x => x.Id == record.Id && x.TenantsId == tenantId, cancellationToken);

            if (tag is null)
            {
                return null;
            }

            UpdateTag(tag, record);

            await _dataRepository.AddOrUpdate(tag, cancellationToken);

            await _historyService.CreateAuditLog("tags", tag.Id, "Update", cancellationToken);

            return tag;
        }

        public async Task<int> Delete(int id, CancellationToken cancellationToken)
        {
            var tenantId = _requestContext.TenantId;

            // The tenant filter means an id from another tenant is reported as not existing.
            var tag = await _dataRepository.Read<Tags>(cancellationToken: cancellationToken).Where(x => x.Id == id).Where(x => x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync(cancellationToken);

            if (tag == null)
            {
                throw new ArgumentException($"Tag with the given ID {id} does not exist.");
            }

            await _dataRepository.Delete(tag, cancellationToken);

            await _historyService.CreateAuditLog("tags", tag.Id, "Delete", cancellationToken);

            // Returns the deleted tag's id, so callers can confirm which row was removed.
            return tag.Id;
        }

        public async Task<Tags?> Get(int id, CancellationToken cancellationToken)
        {
            var tenantId = _requestContext.TenantId;

            var result = await _dataRepository.Read<Tags>(cancellationToken: cancellationToken).FirstOrDefaultAsync(x => x.Id == id && x.TenantsId == tenantId, cancellationToken: cancellationToken);

            return result;
        }

        /// <summary>
        /// Matches the title exactly and uses the first tag found in the tenant. Null means no tag
        /// has that title, while an empty list means the tag exists but is linked to nothing.
        /// </summary>
        public async Task<List<TagsMapping>?> FindObjectsByTagName(string name, CancellationToken cancellationToken)
        {
            var tenantId = _requestContext.TenantId;

            var tag = await _dataRepository.Read<Tags>(cancellationToken: cancellationToken).Where(x => x.Title == name).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync(cancellationToken: cancellationToken);
            if (tag is null)
            {
                return null;
            }

            // Mappings are filtered only by tag id; the tenant check comes from the tag lookup
            // above.
            var tagsMappings = await _dataRepository.Read<TagsMapping>(cancellationToken: cancellationToken).Where(x => x.TagId == tag.Id).ToListAsync(cancellationToken: cancellationToken);
            return tagsMappings;
        }

        public async Task<Tags?> FindByName(string name, CancellationToken cancellationToken)
        {
            var tenantId = _requestContext.TenantId;

            var tag = await _dataRepository.Read<Tags>(cancellationToken: cancellationToken).Where(x => x.Title == name).Where(x => x.TenantsId == tenantId).FirstOrDefaultAsync(cancellationToken: cancellationToken);
            return tag;
        }

        /// <summary>
        /// Returns every failure joined into one string, each ending in a newline; an empty string
        /// means the model is valid. Whitespace-only values fail because of Trim. If both fields
        /// are blank, the result is "Title is required.\nTag type is required.\n", and the callers
        /// pass the whole string into one ArgumentException.
        /// </summary>
        public string Validate(TagBaseModel tagModel)
        {
            var errorMessage = string.Empty;

            if (string.IsNullOrEmpty(tagModel.Title?.Trim()))
            {
                errorMessage += "Title is required.\n";
            }

            if (string.IsNullOrEmpty(tagModel.TagType?.Trim()))
            {
                errorMessage += "Tag type is required.\n";
            }

            return errorMessage;
        }

        private Tags CreateTag(TagCreateModel record)
        {
            // UUID is freshly generated, and tenant and creator come from the request context
            // rather than the model. DateCreated and DateLastUpdated each read the clock
            // separately, so they can differ by a few ticks.
            var newTag = new Tags
            {
                Title = record.Title,
                UUID = Guid.NewGuid().ToString(),
                TagType = record.TagType,
                OscalRequired = record.OscalRequired,
                DateCreated = DateTime.UtcNow,
                CreatedById = _requestContext.UserId,
                TagColor = record.TagColor,
                TagTextColor = record.TagTextColor,
                TenantsId = _requestContext.TenantId,
                DateLastUpdated = DateTime.UtcNow,
                LastUpdatedById = _requestContext.UserId
            };

            return newTag;
        }

        /// <summary>
        /// Only editable fields and the last-updated stamp change. UUID, DateCreated, CreatedById
        /// and TenantsId keep their stored values, so an update cannot move a tag to another
        /// tenant.
        /// </summary>
        private void UpdateTag(Tags tag, TagUpdateModel record)
        {
            tag.Title = record.Title;
            tag.TagType = record.TagType;
            tag.OscalRequired = record.OscalRequired;

            tag.DateLastUpdated = DateTime.UtcNow;
            tag.LastUpdatedById = _requestContext.UserId;
            tag.TagType = record.TagType;

            tag.TagColor = record.TagColor;
            tag.TagTextColor = record.TagTextColor;
        }
    }
}
