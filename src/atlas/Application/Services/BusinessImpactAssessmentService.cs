/*
 * Reads, creates, updates and deletes business impact assessment rows through the data repository,
 * and maps them to response models with AutoMapper. Create and Update share Validate, which
 * gathers every failed rule into one newline-separated message. An empty result is the only signal
 * to go ahead; otherwise a ValidationException carries the whole message. The tenant and user ids
 * stamped on written rows come from the request context captured once in the constructor. Lookups
 * by id throw ValidationException when nothing matches.
 */
using atlas.Models;

using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using MediatR;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Atlas.RepositoryContracts;
using Atlas.Application.Entities;

namespace Atlas.Application.Services
{
    public class BusinessImpactAssessmentService : IBusinessImpactAssessmentService
    {
        private readonly IAtlasDataRepository _dataRepository;
        /// <summary>
        /// Resolved once at construction. Create and Update read TenantId and UserId from it, so
        /// the accessor must yield a non-null context by then.
        /// </summary>
        private readonly RequestContext _requestContext;
        private readonly IMapper _mapper;

        public BusinessImpactAssessmentService(IAtlasDataRepository dataRepository, RequestContextAccessor requestContextAccessor, IMapper mapper)
        {
            _dataRepository = dataRepository;
            _requestContext = requestContextAccessor.RequestContext;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns every assessment for the risk, of any risk type, sorted by Category. A risk id
        /// with no rows gives an empty list.
        /// </summary>
        public async Task<List<BusinessImpactAssessmentResponseModel>> GetAllByRisk(int intRiskId, CancellationToken cancellationToken)
        {
            // AsNoTracking suits this query because the rows are only mapped to response models
            // and never written back here.
            var lstImpacts = await _dataRepository.Read<BusinessImpactAssessments>()
                .AsNoTracking()
                .Where(x => x.RiskId == intRiskId)               
                .OrderBy(s => s.Category)
                .ToListAsync();

            return _mapper.Map<List<BusinessImpactAssessmentResponseModel>>(lstImpacts);
        }

        /// <summary>
        /// Works like GetAllByRisk but also matches RiskType exactly, so a risk with both Inherent
        /// and Current rows returns only the requested set.
        /// </summary>
        public async Task<List<BusinessImpactAssessmentResponseModel>> GetAllByRiskAndType(int intRiskId,string riskType, CancellationToken cancellationToken)
        {
            var lstImpacts = await _dataRepository.Read<BusinessImpactAssessments>(null, cancellationToken)
                .AsNoTracking()
                .Where(x => x.RiskId == intRiskId && x.RiskType==riskType)
                .OrderBy(s => s.Category)
                .ToListAsync(cancellationToken);

            return _mapper.Map<List<BusinessImpactAssessmentResponseModel>>(lstImpacts);
        }

        public async Task<BusinessImpactAssessmentResponseModel> Create([FromBody] BusinessImpactAssessmentModel d, CancellationToken cancellationToken)
        {
            // Validation runs before any context or repository access, so an invalid model touches
            // nothing.
            var strResult = Validate(d);
            if (strResult == string.Empty)
            {
                var intTenantID = _requestContext.TenantId;
                var strUser = _requestContext.UserId;
                var oBusinessImpactAssessments = new atlas.Models.BusinessImpactAssessments();

                oBusinessImpactAssessments.IsPublic = d.IsPublic;
                // UUID is a new random Guid string for each record, separate from the numeric Id.
                oBusinessImpactAssessments.UUID = Guid.NewGuid().ToString();
                oBusinessImpactAssessments.Category = d.Category;
                oBusinessImpactAssessments.Probability = d.Probability;
                oBusinessImpactAssessments.Consequence = d.Consequence;
                oBusinessImpactAssessments.RiskId = d.RiskId;
                oBusinessImpactAssessments.RiskType = d.RiskType;
                oBusinessImpactAssessments.Notes = d.Notes;
                oBusinessImpactAssessments.RiskScore = d.RiskScore;
                // Both audit pairs are set from UtcNow and the current user. DateCreated,
                // CreatedById and TenantsId are set only here, and Update leaves them untouched.
                oBusinessImpactAssessments.DateCreated = DateTime.UtcNow;
                oBusinessImpactAssessments.DateLastUpdated = DateTime.UtcNow;
                oBusinessImpactAssessments.CreatedById = strUser;
                oBusinessImpactAssessments.LastUpdatedById = strUser;
                oBusinessImpactAssessments.TenantsId = intTenantID;

                await _dataRepository.AddOrUpdate(oBusinessImpactAssessments, cancellationToken);

                return _mapper.Map<BusinessImpactAssessmentResponseModel>(oBusinessImpactAssessments);
            }
            else
            {
                throw new ValidationException(strResult);
            }
        }

        /// <summary>
        /// The model's Id must be positive, but the record that is loaded and changed is the one
        /// matching the ID argument, and the two values are not compared.
        /// </summary>
        public async Task<BusinessImpactAssessmentResponseModel> Update(int ID, [FromBody]BusinessImpactAssessmentModel d, CancellationToken cancellationToken)
        {
            // Validation runs first, but the Id check below throws before any validation message
            // is reported. A model with Id 0 and a blank Category therefore yields only the
            // invalid-ID error.
            var strResult = Validate(d);
            if (d.Id <= 0)
            {
                throw new ValidationException("Invalid ID provided for updating the record.");
            }

            if (strResult == string.Empty)
            {
                string strUser = _requestContext.UserId;
                // OrderBy before FirstOrDefaultAsync gives the single-row lookup a defined order.
                var oBusinessImpactAssessments = await _dataRepository.Read<atlas.Models.BusinessImpactAssessments>()
                             .Where(x => x.Id == ID)
                             .OrderBy(x => x.Id)
                             .FirstOrDefaultAsync();
                if (oBusinessImpactAssessments == null)
                {
                    throw new ValidationException("Record not found.");
                }
                // Copies the same editable fields as Create. UUID, the creation stamps and the
                // tenant keep their stored values.
                oBusinessImpactAssessments.IsPublic = d.IsPublic;
                oBusinessImpactAssessments.Category = d.Category;
                oBusinessImpactAssessments.Probability = d.Probability;
                oBusinessImpactAssessments.Consequence = d.Consequence;
                oBusinessImpactAssessments.RiskId = d.RiskId;
                oBusinessImpactAssessments.RiskType = d.RiskType;
                oBusinessImpactAssessments.Notes = d.Notes;
                oBusinessImpactAssessments.RiskScore = d.RiskScore;
                oBusinessImpactAssessments.DateLastUpdated = DateTime.UtcNow;
                oBusinessImpactAssessments.LastUpdatedById = strUser;

                await _dataRepository.AddOrUpdate(oBusinessImpactAssessments, cancellationToken);

                return _mapper.Map<BusinessImpactAssessmentResponseModel>(oBusinessImpactAssessments);
            }
            else 
            { 
                throw new ValidationException(strResult);
            }
        }


        /// <summary>
        /// Returns an empty string when every rule passes; otherwise each failure appends one line.
        /// For example, a blank Category and a RiskScore of 0 give "Category is required.\nRisk
        /// Score must be greater than zero.\n".
        /// </summary>
        public string Validate(BusinessImpactAssessmentModel r)
        {
            var strResult = string.Empty;
            // Trim makes whitespace-only text count as missing, and ?. stops a null value from
            // throwing.
            if (string.IsNullOrEmpty(r.Category?.Trim()))
            {
                strResult += "Category is required.\n";
            }

            if (string.IsNullOrEmpty(r.Probability?.Trim()))
            {
                strResult += "Probability is required.\n";
            }

            if (string.IsNullOrEmpty(r.Consequence?.Trim()))
            {
                strResult += "Consequence is required.\n";
            }

            // RiskId is nullable here, and both null and non-positive values fail.
            if ( r.RiskId == null || r.RiskId <= 0 )
            {
                strResult += "Risk ID is required.\n";
            }

            if (r.RiskScore <= 0)
            {
                strResult += "Risk Score must be greater than zero.\n";
            }

            // RiskType is case-sensitive: only the exact strings Inherent or Current pass, so
            // "inherent" fails. An empty string passes the null check but fails the second check.
            if (r.RiskType == null)
            {
                strResult += "Risk Type is required.\n";
            }
            else if (r.RiskType != "Inherent" && r.RiskType != "Current")
            {
                strResult += "Risk Type must be either Inherent or Current.\n";
            }

            return strResult;
        }

        /// <summary>
        /// Returns the ID it was given once the matching row has been passed to the repository's
        /// Delete. Throws ValidationException when no row has that ID.
        /// </summary>
        public async Task<int> Delete(int ID, CancellationToken cancellationToken)
        {
            var oBusinessImpactAssessments = await _dataRepository.Read<atlas.Models.BusinessImpactAssessments>()
                             .Where(x => x.Id == ID)
                             .OrderBy(x => x.Id)
                             .FirstOrDefaultAsync();

            if (oBusinessImpactAssessments == null)
            {
                throw new ValidationException("Record not found.");
            }
            
            await _dataRepository.Delete(oBusinessImpactAssessments, default);

            return ID;
        }

        /// <summary>
        /// Unlike the list methods, this loads the CreatedBy and LastUpdatedBy navigations along
        /// with the row before mapping.
        /// </summary>
        public async Task<BusinessImpactAssessmentResponseModel> Find(int intID, CancellationToken cancellationToken)
        {
            var oBusinessImpactAssessments = await _dataRepository.Read<atlas.Models.BusinessImpactAssessments>()
                                .Include(x => x.LastUpdatedBy)
                                .Include(x => x.CreatedBy)
                                .FirstOrDefaultAsync(d => d.Id == intID);

            if (oBusinessImpactAssessments == null)
            {
                throw new ValidationException("Record not found.");
            }

            return _mapper.Map<BusinessImpactAssessmentResponseModel>(oBusinessImpactAssessments);
            
        }
    }
}
