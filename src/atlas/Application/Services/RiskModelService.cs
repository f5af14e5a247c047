/*
 * Provides create, read, update and delete operations for risk models through the data repository.
 * Create and Update call Validate first; it gathers every failed check into one newline-separated
 * string, and any non-empty result is thrown as a ValidationException. New and changed records are
 * stamped with the user and tenant from the request context captured in the constructor. Delete
 * refuses to remove a model that risk records still reference, and removes its RiskMatrix rows
 * before the model itself.
 */
using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.Models;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using OneOf;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Design;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using Atlas.RepositoryContracts;

namespace Atlas.Application.Services
{
    public class RiskModelService : Atlas.Application.Interfaces.IRiskModelService
    {
        private readonly IAtlasDataRepository _dataRepository;

        /// <summary>
        /// Read once at construction, so every call on this instance stamps records with the same
        /// user and tenant.
        /// </summary>
        private readonly Atlas.Application.Entities.RequestContext _requestContext;
        private readonly IMapper _mapper;

        public RiskModelService(IAtlasDataRepository dataRepository, RequestContextAccessor requestContextAccessor, IMapper mapper)
        {
            _dataRepository = dataRepository;
            _requestContext = requestContextAccessor.RequestContext;
            _mapper = mapper;
        }


        public async Task<IEnumerable<object>> GetAll(CancellationToken cancellationToken)
        {

            // Read-only query, so no tracking; each model becomes an anonymous object with four
            // fields, ordered by title.
            var ba = await _dataRepository.Read<RiskModels>().AsNoTracking().OrderBy(s => s.Title).Select(x => new { x.Id, x.Title, x.ModelType, x.Matrix }).ToListAsync();

            return ba;
        }

        public async Task<IEnumerable<object>> GetAllByType(string strType, CancellationToken cancellationToken)
        {

            // Exact string match on ModelType, so "Risk" returns only Risk models.
            var ba = await _dataRepository.Read<RiskModels>().AsNoTracking().Where(x => x.ModelType == strType).OrderBy(s => s.Title).Select(x => new { x.Id, x.Title, x.ModelType, x.Matrix }).ToListAsync();

            return ba;
        }


        public async Task<RiskModelResponseModel> Create([FromBody] RiskModelModel d, CancellationToken cancellationToken)
        {

            // An empty string means all checks passed; otherwise every collected message is thrown
            // together.
            var strError = await Validate(d);
            if (strError == string.Empty)
            {
                int intTenantID = _requestContext.TenantId;
                string strUser = _requestContext.UserId;

                var s = new RiskModels();

                s.IsPublic = d.IsPublic;
                // Each created record gets a fresh GUID string.
                s.UUID = Guid.NewGuid().ToString();
                s.Title = d.Title;
                s.ModelType = d.ModelType;
                s.Matrix = d.Matrix;

                // Creation and last-update fields start identical for a new record.
                s.DateCreated = DateTime.UtcNow;
                s.DateLastUpdated = DateTime.UtcNow;
                s.CreatedById = strUser;
                s.LastUpdatedById = strUser;
                s.TenantsId = intTenantID;

                await _dataRepository.AddOrUpdate(s, cancellationToken);

                return _mapper.Map<RiskModels, RiskModelResponseModel>(s);

            }
            else
            {
                throw new ValidationException(strError);
            }


        }


        public async Task<RiskModelResponseModel> Update(int ID, [FromBody] RiskModelModel d, CancellationToken cancellationToken)
        {

            var strError = await Validate(d);

            // Only the body's Id is checked for being positive; the record loaded and changed is
            // the one named by the ID parameter.
            if (d.Id <= 0)
            {
                throw new ValidationException("Invalid ID provided for updating the record.");
            }

            // Runs only when basic validation passed, and excludes the record being updated, so
            // keeping its own title is allowed while renaming record 5 to a title held by record 7
            // fails.
            if (strError == string.Empty && await _dataRepository.Read<RiskModels>().AnyAsync(x => x.Title == d.Title && x.Id != ID))
            {
                strError += "Title already exists.  Risk model titles must be unique.\n";
            }


            if (strError == string.Empty)
            {
                string strUser = _requestContext.UserId;


                // Tracked query, so the edits below are persisted by AddOrUpdate.
                var s = await _dataRepository.Read<RiskModels>().Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

                if (s is null)
                {
                    throw new ValidationException("Record not found.");
                }


                
                // Only these four fields are copied, so UUID, creator, creation date and tenant
                // stay as stored.
                s.IsPublic = d.IsPublic;              
                s.Title = d.Title;
                s.ModelType = d.ModelType;             
                s.Matrix = d.Matrix;

           
                
                // Update audit fields are refreshed for every successful update.
                s.DateLastUpdated = DateTime.UtcNow;
                s.LastUpdatedById = strUser;

                await _dataRepository.AddOrUpdate(s, cancellationToken);

                return _mapper.Map<RiskModels, RiskModelResponseModel>(s);


            }
            else
            {
                throw new ValidationException(strError);
            }


        }



        /// <summary>
        /// Each failed check appends a message ending in a newline, so the caller sees all failures
        /// at once rather than only the first.
        /// </summary>
        public async Task<string> Validate(RiskModelModel r)
        {
            string strError = string.Empty;

            if (string.IsNullOrWhiteSpace(r.Title))
            {
                strError += "Title field is required.\n";
            }

            if (string.IsNullOrWhiteSpace(r.ModelType))
            {
                strError += "Model Type is required.\n";
            } else if (r.ModelType != "Risk" && r.ModelType != "Opportunity") {
                strError += "Model Type must be either 'Risk' or 'Opportunity'.\n";
            }


            // An Id of 0 marks a new record, and only then is title uniqueness checked here;
            // Update performs its own check that excludes the record itself.
            if (r.Id == 0)
            {
                //make sure key is unique
                var existing = await _dataRepository.Read<RiskModels>().Where(x => x.Title == r.Title).FirstOrDefaultAsync();

                if (existing is not null)
                {
                    strError += "Title already exists.  Risk model titles must be unique.\n";
                }
            }


            return strError;
        }


        public async Task<int> Delete(int ID, CancellationToken cancellationToken)
        {

            var d = await _dataRepository.Read<RiskModels>().Where(x => x.Id == ID).OrderBy(x => x.Id).FirstOrDefaultAsync();

            if (d is null)
            {
                throw new ValidationException("Record not found.");
            }

            //make sure there are no dependent records
            int intCount = await _dataRepository.Read<risks>().Where(x => x.ParentRiskModelId == ID).CountAsync();

            if (intCount > 0)
            {
                throw new ValidationException(intCount.ToString() + " risk records depend on this model.  Unable to to delete the model.");
            }

            //delete any referential data first
            var murders = await _dataRepository.Read<RiskMatrix>().Where(x => x.ParentModelId == ID).ToListAsync();

            foreach (var m in murders)
            {
                await _dataRepository.Delete(m);
            }

            await _dataRepository.Delete(d);

            // Returns the requested ID unchanged once deletion finishes.
            return ID;

        }


        public async Task<RiskModelResponseModel> Find(int intID, CancellationToken cancellationToken)
        {


            // Loads the LastUpdatedBy and CreatedBy related entities together with the model.
            var d = await _dataRepository.Read<RiskModels>().Include(x => x.LastUpdatedBy).Include(x => x.CreatedBy).Where(d => d.Id == intID).FirstOrDefaultAsync();

            if (d is null)
            {
                throw new ValidationException("Record not found.");
            }


            return _mapper.Map<RiskModels, RiskModelResponseModel>(d);



        }

        public async Task<bool> ClearMatrix(int intID, CancellationToken cancellationToken)
        {

            // A missing record throws instead of returning false, so the method only ever returns
            // true.
            var d = await _dataRepository.Read<RiskModels>().Where(d => d.Id == intID).FirstOrDefaultAsync();

            if (d is null)
            {
                throw new ValidationException("Record not found.");
            }

            // Only the Matrix text is blanked; the last-update date and user are not changed here.
            d.Matrix = string.Empty;


            await _dataRepository.AddOrUpdate(d, cancellationToken);

            return true;

        }



    }
}
