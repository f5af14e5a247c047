/*
 * Stores, lists, validates and deletes risk matrix entries that belong to a parent risk model,
 * each with a type, a score and guidance. Every read and write goes through the injected data
 * repository, and AutoMapper turns stored entities into response models. Tenant and user IDs come
 * from the request context, which is captured once in the constructor and stamped onto records on
 * create and update. Create and Update both run Validate first and only write when it returns an
 * empty string. BatchCreate writes each entry without calling Validate.
 */
using System.ComponentModel.DataAnnotations;
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;

namespace Atlas.Application.Services
{
    public class RiskMatrixService : IRiskMatrixService
    {
        private readonly IAtlasDataRepository _dataRepository;
        /// <summary>
        /// Taken from the accessor at construction, so every call on this instance uses the tenant
        /// and user of that one request.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly IMapper _mapper;

        public RiskMatrixService(IAtlasDataRepository dataRepository, RequestContextAccessor requestContextAccessor, IMapper mapper)
        {
            _dataRepository = dataRepository;
            _requestContext = requestContextAccessor.RequestContext;
            _mapper = mapper;
        }

        public async Task<IEnumerable<object>> GetAll(CancellationToken cancellationToken)
        {
            // Sorting by MatrixType and then Score groups all entries of one type and lists them
            // in score order. The projection returns only these seven columns, so the related user
            // records are never loaded.
            var res = await _dataRepository.Read<RiskMatrix>()
                .AsNoTracking()
                .OrderBy(s => s.MatrixType)
                .ThenBy(s => s.Score)
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    x.OverrideTitle,
                    x.MatrixType,
                    x.Guidance,
                    x.Score,
                    x.ParentModelId
                })
                .ToListAsync();

            return res;
        }

        public async Task<IEnumerable<object>> GetByModel(int intID, CancellationToken cancellationToken)
        {
            // The query and projection match GetAll but are limited to the entries of one parent
            // model. An ID with no entries gives an empty list, not an error.
            var res = await _dataRepository.Read<RiskMatrix>()
                .AsNoTracking()
                .Where(x => x.ParentModelId == intID)
                .OrderBy(s => s.MatrixType)
                .ThenBy(s => s.Score)
                .Select(x => new
                {
                    x.Id,
                    x.Title,
                    x.OverrideTitle,
                    x.MatrixType,
                    x.Guidance,
                    x.Score,
                    x.ParentModelId
                })
                .ToListAsync();

            return res;
        }

        public async Task<RiskMatrixResponseModel> Create(RiskMatrixModel d, CancellationToken cancellationToken)
        {
            var validationMessage = Validate(d);
            // Validate returns an empty string only when every check passes, so any message at all
            // blocks the write.
            if (validationMessage == string.Empty)
            {
                int tenantId = _requestContext.TenantId;
                string strUser = _requestContext.UserId;

                var matrix = new RiskMatrix()
                {
                    IsPublic = d.IsPublic,
                    UUID = Guid.NewGuid().ToString(),
                    Title = d.Title,
                    OverrideTitle = d.OverrideTitle,
                    MatrixType = d.MatrixType,
                    Score = d.Score,
                    Guidance = d.Guidance,
                    ParentModelId = d.ParentModelId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = strUser,
                    LastUpdatedById = strUser,
                    TenantsId = tenantId
                };

                await _dataRepository.AddOrUpdate(matrix, cancellationToken);
                return _mapper.Map<RiskMatrixResponseModel>(matrix);
            }
            
            // The exception message is the whole text built by Validate, one line per failed
            // check.
            throw new ValidationException(validationMessage);
        }

        /// <summary>
        /// Entries are written one at a time, in input order, with one AddOrUpdate call each.
        /// </summary>
        public async Task<RiskMatrixModel[]> BatchCreate(RiskMatrixModel[] cTypes, CancellationToken cancellationToken)
        {
            int tenantId = _requestContext.TenantId;
            string strUser = _requestContext.UserId;

            foreach (var m in cTypes)
            {
                RiskMatrix matrix = new();
                matrix.IsPublic = m.IsPublic;
                matrix.Title = m.Title;
                matrix.OverrideTitle = m.OverrideTitle;
                matrix.MatrixType = m.MatrixType;
                matrix.Score = m.Score;
                matrix.Guidance = m.Guidance;
                matrix.ParentModelId = m.ParentModelId;
                matrix.TenantsId = tenantId;
                matrix.CreatedById = strUser;
                matrix.LastUpdatedById = strUser;
                matrix.DateCreated = DateTime.UtcNow;
                matrix.DateLastUpdated = DateTime.UtcNow;
                
                // Generate UUID if not provided
                if (string.IsNullOrEmpty(m.UUID))
                    m.UUID = Guid.NewGuid().ToString();
                    
                matrix.UUID = m.UUID;

                await _dataRepository.AddOrUpdate(matrix, cancellationToken);
            }

            return cTypes;
        }

        public async Task<RiskMatrixResponseModel> Update(int ID, RiskMatrixModel d, CancellationToken cancellationToken)
        {
            string strValidationMessage = Validate(d);
            
            // This check runs before the validation result is looked at, so a non-positive d.Id
            // throws this message even when other fields are also invalid. The record that gets
            // changed is still chosen by the ID parameter.
            if (d.Id <= 0)
            {
                throw new ValidationException("Invalid ID provided for updating the record.");
            }
            
            if (strValidationMessage == string.Empty)
            {
                string strUser = _requestContext.UserId;
                
                // This query has no AsNoTracking, so the entity that is loaded can be changed in
                // place and passed back to AddOrUpdate.
                var updateMatrix = await _dataRepository.Read<RiskMatrix>()
                    .Where(x => x.Id == ID)
                    .OrderBy(x => x.Id)
                    .FirstOrDefaultAsync();

                if (updateMatrix == null)
                {
                    throw new ValidationException("Record not found.");
                }

                // UUID, TenantsId, DateCreated and CreatedById are left unchanged, so only the
                // editable fields and the last-updated stamp move.
                updateMatrix.IsPublic = d.IsPublic;
                updateMatrix.Title = d.Title;
                updateMatrix.OverrideTitle = d.OverrideTitle;
                updateMatrix.MatrixType = d.MatrixType;
                updateMatrix.Score = d.Score;
                updateMatrix.Guidance = d.Guidance;
                updateMatrix.ParentModelId = d.ParentModelId;
                updateMatrix.DateLastUpdated = DateTime.UtcNow;
                updateMatrix.LastUpdatedById = strUser;

                await _dataRepository.AddOrUpdate(updateMatrix, cancellationToken);

                return _mapper.Map<RiskMatrixResponseModel>(updateMatrix);
            }
            else
            {
                throw new ValidationException(strValidationMessage);
            }
        }

        /// <summary>
        /// Every check runs, and failures add up into a single newline-separated string instead of
        /// stopping at the first one. For example, Title "  " and Score 0 give "Title field is
        /// required.\nScore field is required and must be greater than zero.\n".
        /// </summary>
        public string Validate(RiskMatrixModel r)
        {
            string output = string.Empty;
            
            // Validate Title
            if (string.IsNullOrEmpty(r.Title?.Trim()))
            {
                output += "Title field is required.\n";
            }
            
            // Validate MatrixType
            if (string.IsNullOrEmpty(r.MatrixType?.Trim()))
            {
                output += "Matrix Type is required.\n";
            }
            else if (r.MatrixType.Trim().ToUpper() != "CONSEQUENCE" && r.MatrixType.Trim().ToUpper() != "PROBABILITY")
            {
                output += "Matrix Type must be either Consequence or Probability.\n";
            }
            
            // Validate Score - must be positive
            if (r.Score <= 0)
            {
                output += "Score field is required and must be greater than zero.\n";
            }

            // Validate Parent Model
            if (r.ParentModelId == null || r.ParentModelId <= 0)
            {
                output += "Parent Model ID is required.\n";
            }

            return output;
        }

        public async Task<int> Delete(int ID, CancellationToken cancellationToken)
        {
            RiskMatrix? toDelete = await _dataRepository.Read<RiskMatrix>().Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();
            RiskMatrix? matrix = toDelete;

            if (matrix == null)
            {
                throw new ValidationException("Record not found.");
            }
            await _dataRepository.Delete(matrix);
            // On success the ID passed in is returned unchanged.
            return ID;
        }

        public async Task<RiskMatrixResponseModel> Find(int intID, CancellationToken cancellationToken)
        {
            // Both user navigations are included so the mapper can fill in creator and
            // last-updater details in the response.
            var matrix = await _dataRepository.Read<RiskMatrix>()
                .AsNoTracking()
                .Include(x => x.LastUpdatedBy)
                .Include(x => x.CreatedBy)
                .Where(d => d.Id == intID)
                .FirstOrDefaultAsync();

            if (matrix == null)
            {
                throw new ValidationException("Record not found.");
            }

            return _mapper.Map<RiskMatrixResponseModel>(matrix);
        }

        public async Task<bool> ClearByModel(int intID, CancellationToken cancellationToken)
        {
            List<RiskMatrix> matrices = await _dataRepository.Read<RiskMatrix>()
                .AsNoTracking()
                .Where(d => d.ParentModelId == intID)
                .ToListAsync();

            // A model with no entries throws instead of returning false, so the only value ever
            // returned is true.
            if (matrices.Count() == 0)
            {
                throw new ValidationException("No matrix records found for this risk model.");
            }

            // Entries are deleted one by one through the repository, each with its own Delete
            // call.
            foreach (var matrix in matrices)
            {
                await _dataRepository.Delete(matrix);
            }

            return true;
        }
    }
}
