/*
 * Provides create, read, update and delete operations for file tag records through the data
 * repository, stamping audit fields with the user from the request context. The constructor
 * requires a non-empty user name and keeps the request context for all later calls on the
 * instance. Create and Update copy the same three fields from the input model and persist with
 * AddOrUpdate, while lookups filter Read results by Id. A missing id makes Update return null and
 * Delete throw, so callers must handle both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
namespace Atlas.Application.Services
{
    public class FileTagService : IFileTagService
    {
        //Constructors

        /// <summary>
        /// Instantiate an instance of FileTagService
        /// </summary>
        /// <param name="dataRepository"></param>
        /// <param name="requestContextAccessor"></param>
        public FileTagService(IAtlasDataRepository dataRepository, RequestContextAccessor requestContextAccessor)
        {
            if (string.IsNullOrEmpty(requestContextAccessor.RequestContext.UserName))
            {
                throw new ArgumentException("UserName in the request context cannot be null or empty", nameof(requestContextAccessor));
            }

            _dataRepository = dataRepository;
            // The same context object is reused by every method of this instance, so its UserId is
            // the one stamped on all creates and updates.
            _requestContext = requestContextAccessor.RequestContext;
        }

        //Methods

        public async Task<List<FileTags>> GetList(CancellationToken cancellationToken)
        {
            return await _dataRepository.Read<FileTags>(cancellationToken: cancellationToken).ToListAsync(cancellationToken);
        }

        public async Task<FileTags> Create(FileTagCreateModel record, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(record, nameof(record));

            // Only Title, TagType and OscalRequired come from the model; creation time is taken in
            // UTC and the creator from the captured context.
            var fileTag = new FileTags
            {
                Title = record.Title,
                TagType = record.TagType,
                OscalRequired = record.OscalRequired,
                DateCreated = DateTime.UtcNow,
                CreatedById = _requestContext.UserId
            };

            await _dataRepository.AddOrUpdate(fileTag, cancellationToken);

            return fileTag;

        }

        public async Task<FileTags> Update(int id, FileTagCreateModel record, CancellationToken cancellationToken)
        {
            ArgumentNullException.ThrowIfNull(record, nameof(record));

            var userId = _requestContext.UserId;

            var fileTag = await _dataRepository.Read<FileTags>(cancellationToken: cancellationToken)
            .FirstOrDefaultAsync(x => x.Id == id, cancellationToken);

            // A missing id yields null rather than an exception, unlike Delete.
            if (fileTag == null)
            {
                //file tag with the given ID does not exist.
                return null;
            }

            fileTag.Title = record.Title;
            fileTag.TagType = record.TagType;
            fileTag.OscalRequired = record.OscalRequired;
            // Only the last-updated audit fields are stamped here; DateCreated and CreatedById are
            // left as stored.
            fileTag.DateLastUpdated = DateTime.UtcNow;
            fileTag.LastUpdatedById = userId;

            await _dataRepository.AddOrUpdate(fileTag, cancellationToken);

            return fileTag;
        }

        public async Task<int> Delete(int id, CancellationToken cancellationToken)
        {
            // The Id filter matches at most one record per id, so the OrderBy only gives
            // FirstOrDefault an ordered query and does not change which record is found.
            var fileTag = await _dataRepository.Read<FileTags>(cancellationToken: cancellationToken)
            .Where(x => x.Id == id)
            .OrderBy(x => x.Id)
            .FirstOrDefaultAsync(cancellationToken);

            // A missing id raises ArgumentException with the id in the message, rather than
            // returning a default.
            if (fileTag == null)
            {
                //file tag with the given ID does not exist.
                throw new ArgumentException($"File Tag with the given ID {id} does not exist.");
            }

            await _dataRepository.Delete(fileTag, cancellationToken);
            // The returned value is the deleted entity's Id, which equals the requested id.
            return fileTag.Id;
        }

        public async Task<FileTags> Find(int id, CancellationToken cancellationToken)
        {
            // Returns null when no record has the given id.
            return await _dataRepository.Read<FileTags>(cancellationToken: cancellationToken).FirstOrDefaultAsync(x => x.Id == id, cancellationToken);
        }

        #region Private Fields

        private readonly IAtlasDataRepository _dataRepository;
        private readonly Application.Entities.RequestContext _requestContext;

        #endregion
    }
}
