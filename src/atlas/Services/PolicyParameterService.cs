/*
 * Manages policy parameter records: reads them by id or by owning policy, creates and updates them
 * one at a time or in batches, and deletes them along with subsystem cleanup. Every write stamps
 * the tenant and user from the request context captured at construction, plus UTC timestamps. The
 * two read methods catch exceptions, log the message and return null or an empty sequence. Updates
 * and deletes first load records through the repository's for-update reads, change or clean them
 * up, then pass them to AddOrUpdate or Delete.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.ServiceContracts;
using Atlas.Application.Entities;
using Atlas.Application.Models;
using Atlas.Application.Services;
using Atlas.Launcher;
using Atlas.RepositoryContracts;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Services
{
    public sealed class PolicyParameterService : IPolicyParameterService
    {
        private readonly IAtlasDataRepository _dataRepository;
        private readonly RequestContext _requestContext;
        private readonly IMapper _mapper;
        private readonly ILogger<PolicyParameterService> _logger;
        private readonly CoreSettings _coreSettings;

        public PolicyParameterService(IAtlasDataRepository dataRepository, 
                                RequestContextAccessor requestContextAccessor,
                                IMapper mapper, 
                                ILogger<PolicyParameterService> logger, 
                                IConfiguration configuration)
        {
            _dataRepository = dataRepository;
            // The request context is read once here, so every write made by this instance uses the
            // tenant and user ids from that moment.
            _requestContext = requestContextAccessor.RequestContext;
            _mapper = mapper;
            _logger = logger;
            _coreSettings = configuration.TakeFrom<CoreSettings>();
        }

        public async Task<PolicyParameters> Find(int id)
        {
            try
            {
                // Yields null both when no row has the id and when the query throws, so callers
                // see the same result for both.
                return await _dataRepository.Read<PolicyParameters>().Where(x => x.Id == id).FirstOrDefaultAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
                return null;
            }
        }

        public async Task<IEnumerable<PolicyParameters>> GetByPolicy(int policyId)
        {
            try
            {
                // The list is fully loaded here; a policy with no parameters gives an empty list.
                return await _dataRepository.Read<PolicyParameters>().Where(x => x.PolicyId == policyId).ToListAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.Message);
            }
            // Reached only after an exception, since a successful query returns above.
            return Enumerable.Empty<PolicyParameters>();
        }

        public async Task<PolicyParameters> Create(PolicyParameterCreateModel policyparam)
        {
            // Each record gets a new UUID. Created and last-updated fields are both set to now and
            // to the current user. Two separate UtcNow calls mean the two dates can differ
            // slightly.
            PolicyParameters newParam = new PolicyParameters()
            {
                UUID = Guid.NewGuid().ToString(),
                PolicyId = policyparam.PolicyId,
                Name = policyparam.Name,
                Value = policyparam.Value,
                Default = policyparam.Default,
                TenantsId = _requestContext.TenantId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                CreatedById = _requestContext.UserId,
                LastUpdatedById = _requestContext.UserId
            };

            await _dataRepository.AddOrUpdate(newParam);
            // The caller gets the same instance that was passed to AddOrUpdate.
            return newParam;
        }

        public async Task<PolicyParameters> Update(int id, PolicyParameterUpdateModel newPolicyParam)
        {
            PolicyParameters oldPolicyParam = await _dataRepository.ReadRecordForUpdate<PolicyParameters>(id);
            // A missing id returns null without writing, which callers can treat as not found.
            if (oldPolicyParam == null)
                return null;

            oldPolicyParam.DateLastUpdated = DateTime.UtcNow;
            oldPolicyParam.LastUpdatedById = _requestContext.UserId;
            oldPolicyParam.Name = newPolicyParam.Name;
            oldPolicyParam.Value = newPolicyParam.Value;
            oldPolicyParam.Default = newPolicyParam.Default;
            // The tenant is replaced with the caller's tenant rather than kept from the stored
            // record. PolicyId and UUID stay as stored.
            oldPolicyParam.TenantsId = _requestContext.TenantId;

            await _dataRepository.AddOrUpdate(oldPolicyParam);
            return oldPolicyParam;
        }

        public async Task<bool> Delete(int id)
        {
            var param = await _dataRepository.ReadRecordForUpdate<PolicyParameters>(id);
            // When the id is unknown, false is returned and no cleanup runs.
            if (param == null)
                return false;

            // Subsystem cleanup for this id, tagged "policyparameters", runs before the record
            // itself is deleted.
            var maintenance = new Maintenance(_dataRepository.GetDbContext());
            maintenance.CleanupSubsystems(id, "policyparameters");

            return await _dataRepository.Delete(param);
        }

        public async Task<IEnumerable<PolicyParameters>> BatchCreate(List<PolicyParameterCreateModel> listOfParams)
        {
            List<PolicyParameters> parameterRecords = new List<PolicyParameters>();

            // Records are only built in this loop. Nothing is saved until the single call below,
            // and an empty input list gives an empty result.
            foreach (PolicyParameterCreateModel param in listOfParams)
            {
                PolicyParameters newParam = new PolicyParameters()
                {
                    UUID = Guid.NewGuid().ToString(),
                    PolicyId = param.PolicyId,
                    Name = param.Name,
                    Value = param.Value,
                    Default = param.Default,
                    TenantsId = _requestContext.TenantId,
                    DateCreated = DateTime.UtcNow,
                    DateLastUpdated = DateTime.UtcNow,
                    CreatedById = _requestContext.UserId,
                    LastUpdatedById = _requestContext.UserId
                };

                parameterRecords.Add(newParam);
            }

            await _dataRepository.AddOrUpdate<PolicyParameters>(parameterRecords);
            return parameterRecords;
        }

        public async Task<IEnumerable<PolicyParameters>> BatchUpdate(List<PolicyParameterUpdateModel> listOfParams)
        {
            var recordsIdsToUpdate = listOfParams.Select(x => x.Id).ToList();
            // All requested ids are loaded in one query instead of one read per id.
            var recordsToUpdate = await _dataRepository.ReadAllRecordsForUpdate<PolicyParameters>(x => recordsIdsToUpdate.Contains(x.Id));

            foreach (var param in listOfParams)
            {
                // An Id with no stored record has no match here and is skipped, so the rest of
                // the batch is still saved.
                PolicyParameters oldParam = recordsToUpdate.Where(x => x.Id == param.Id).FirstOrDefault();
                if (oldParam == null)
                    continue;
                oldParam.DateLastUpdated = DateTime.UtcNow;
                oldParam.LastUpdatedById = _requestContext.UserId;
                oldParam.Name = param.Name;
                oldParam.Value = param.Value;
                oldParam.Default = param.Default;
                oldParam.TenantsId = _requestContext.TenantId;
            }

            // The whole loaded set is saved and returned, in the repository's order rather than
            // the input order. If an Id appears twice, both entries match the same record and the
            // later one wins. For example, entries for Id 5 named "a" then "b" save record 5 as
            // "b".
            await _dataRepository.AddOrUpdate<PolicyParameters>(recordsToUpdate);
            return recordsToUpdate;
        }

        public async Task<IEnumerable<PolicyParameters>> BatchDelete(PolicyParameterUpdateModel[] listOfParams)
        {
            var recordsIdsToDelete = listOfParams.Select(x => x.Id).ToList();
            var recordsToDelete = await _dataRepository.ReadAllRecordsForUpdate<PolicyParameters>(x => recordsIdsToDelete.Contains(x.Id));

            if (recordsToDelete is not null)
            {
                foreach (var record in recordsToDelete)
                {
                    // A new Maintenance is built for each record over the repository's DbContext,
                    // and each record's cleanup runs before the one batch delete below.
                    var maintenance = new Maintenance(_dataRepository.GetDbContext());
                    var cleanupCount = maintenance.CleanupSubsystems(record.Id, "policyparameters");
                }

                await _dataRepository.Delete<PolicyParameters>(recordsToDelete);
            }
            // Returns the records that were loaded for deletion, or whatever null the repository
            // read produced.
            return recordsToDelete;
        }
    }
}
