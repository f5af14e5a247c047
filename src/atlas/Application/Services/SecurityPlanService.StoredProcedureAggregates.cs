/*
 * Gathers security-plan data through the class's shared _atlasDataRepository: cryptography and
 * ports-and-protocols records, an asset listing built from a stored procedure plus evidence names,
 * wayfinder headers and instances, and joined justification text. Child records are found by a
 * ParentId and ParentModule pair, so one plan's rows are read first and the rows of its components
 * or assets are read in a second query and appended in memory. Failures are logged through _logger
 * or the console and then rethrown, and no method here needs another to be called first.
 */
using Microsoft.EntityFrameworkCore;
using MediatR;
using Microsoft.Extensions.Logging;
using Atlas.RepositoryContracts;
using atlas.Models;
using Atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using atlas.ViewModels;
using CommandType = System.Data.CommandType;
using Newtonsoft.Json;
using Atlas.ResponseModels;
using static Atlas.Utilities.Utility.MarkdownUtils;

namespace Atlas.Application.Services
{
    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        /// <summary>
        /// Returns null straight away when no plan has the given id; the asset, control id, option
        /// comment and evidence comment reads below run only for an existing plan.
        /// </summary>
        public async Task<object> GetAllCommentsBySecurityPlan(int intId, CancellationToken cancellationToken = default)
        {
            try
            {
                security_plans ssp = await _atlasDataRepository.Read<security_plans>().Where(t => t.Id == intId).FirstOrDefaultAsync(cancellationToken);
                if (ssp is null)
                {
                    return null;
                }
                var assetDataAccessLayer = await _atlasDataRepository.Read<NormalizedAssetViewModel>().Where(x => x.ParentId == intId && x.ParentModule == ATOModuleNames.SecurityPlans).ToListAsync();
                // ToList runs this query at once, so the following two queries get a plain list of
                // control ids for their Contains filters.
                var controlIds = _atlasDataRepository.Read<controlImplementation>().Where(x => x.SecurityPlansId == intId).Select(x => x.SecurityControlId).ToList();
                var options = await _atlasDataRepository.Read<ControlOptionComments>().Where(x => controlIds.Contains(x.SecurityControlId) && x.ControlOptionComment != string.Empty).ToListAsync();
                var statementEvidence = await _atlasDataRepository.Read<ControlImplementationEvidence>().Where(x => controlIds.Contains(x.SecurityControlId) && x.AttachmentComments != string.Empty).ToListAsync();

                return null;
            }
            catch (Exception ex)
            {
                // Writes to the console instead of _logger, then rethrows with the original stack
                // trace.
                await Console.Out.WriteAsync("Exception when getting a Security Plan by Id: " + intId + Environment.NewLine + ex.Message.ToString());
                throw;
            }
        }


        /// <summary>
        /// Raises the command timeout on the shared context to 600 seconds before reading, so the
        /// setting stays on that context for any later command it runs.
        /// </summary>
        public async Task<IEnumerable<Cryptography>> GetCryptographyForSecurityPlan(int securtiyPlanId, CancellationToken cancellationToken = default)
        {
            //these are valid for 10 minutes
            _atlasDataRepository.GetDbContext().Database.SetCommandTimeout(600);

            try
            {
                // WaitAsync stops waiting after 60 seconds and throws TimeoutException, even
                // though the command itself may run for up to 600 seconds.
                List<Cryptography> cryptsOnSSP = await _atlasDataRepository.Read<Cryptography>(null, cancellationToken).Where(t => t.ParentId == securtiyPlanId && t.ParentModule == "securityplans").ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);
                // The projected ComponentId is nullable, so the list is List<int?> and matches the
                // nullable ParentId in the Contains filter on the next line.
                List<int?> componentIds = await _atlasDataRepository.Read<ComponentMappings>(null, cancellationToken).Where(cm => cm.SecurityPlanId == securtiyPlanId).Select(cm => cm.ComponentId).ToListAsync(cancellationToken);
                List<Cryptography> cryptsOnComponents = await _atlasDataRepository.Read<Cryptography>(null, cancellationToken).Where(crypt => componentIds.Contains(crypt.ParentId) && crypt.ParentModule == "components").ToListAsync(cancellationToken);

                // Rows attached to the plan come first, then rows attached to its components;
                // duplicates are not removed.
                var cryptResults = new List<Cryptography>();
                cryptResults.AddRange(cryptsOnSSP);
                cryptResults.AddRange(cryptsOnComponents);

                return cryptResults;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "ERROR: SecurityPlanService.GetCryptographyForSecurityPlan - see server logs - {Message}.{InnerException}", ex.Message, ex.InnerException?.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns a result with ssp set to null and nothing added to assets when the plan does not
        /// exist, so callers must check ssp before using assets.
        /// </summary>
        public async Task<SecurityPlanAggregateResult> MegaApi(int intId, CancellationToken cancellationToken = default)
        {
            SecurityPlanAggregateResult results = new SecurityPlanAggregateResult();

            var locationResponse = await _atlasDataRepository.Read<security_plans>().FirstOrDefaultAsync(x => x.Id == intId);

            if (locationResponse == null)
            {
                _logger.LogError($"Security plan with id {intId} was not found in the database");
                results.ssp = locationResponse;
                return results;
            }

            // IsCloud chooses between the cloud and on-premises stored procedures, and both are
            // called with the plan's Id.
            List<AssetResult> assetResults = locationResponse.IsCloud
                ? await _atlasDataRepository.ReadStoredProcedure(StoredProcedures.SPReadCloudAssetsForSspDetailsView, locationResponse.Id).ToListAsync(cancellationToken)
                : await _atlasDataRepository.ReadStoredProcedure(StoredProcedures.SPReadOnPremAssetsForSspDetailsView, locationResponse.Id).ToListAsync(cancellationToken);

            // Every row's evId is collected, so one evidence query loads the Id, UUID, Name, Hash
            // and CreatedDate of all referenced evidence.
            List<int> evidenceIds = assetResults.Select(s => s.evId).ToList();

            List<EvidenceNameResult> evidenceNames = await _atlasDataRepository
                .Read<evidence>()
                .Where(x => evidenceIds.Contains(x.Id))
                .Select(e => new EvidenceNameResult { Id = e.Id, UUID = e.UUID, Name = e.Name, Hash = e.Hash, DateCreated = e.CreatedDate })
                .ToListAsync(cancellationToken);

            // DistinctBy keeps the first row for each assetId in the order the stored procedure
            // returned it; the remaining rows are then sorted by asset name and, for equal names,
            // by plan name.
            results.assets = assetResults
                .Select(a => new AssetResultWithEvidenceUUIDs(a, evidenceNames.DistinctNonNull(f => new FasterNameResult { Id = f.Id, Name = f.Name, Uuid = f.UUID })))
                .DistinctBy(x => x.assetId)
                .OrderBy(x => x.assetName)
                .ThenBy(x => x.securityPlanName)
                .ToList();

            results.ssp = locationResponse;

            return results;
        }


        public async Task<object> GetControlsByStatus(
                string status,
                CancellationToken cancellationToken = default)
        {
            return null;
        }

        /// <summary>
        /// Plan-level rows come first; asset-level rows are appended only when the plan has assets.
        /// Each of the three queries stops being awaited after 60 seconds.
        /// </summary>
        public async Task<List<portsProtocols>> GetRelatedPPSMs(int sspId, CancellationToken cancellationToken = default)
        {
            List<portsProtocols> portsAndProtocols = await _atlasDataRepository.Read<portsProtocols>(null, cancellationToken).Where(x => x.ParentId == sspId && x.ParentModule == "securityplans").ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);
            List<assets> ssp_assets = await _atlasDataRepository.Read<assets>(null, cancellationToken).Where(x => x.ParentId == sspId && x.ParentModule == "securityplans").ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);
            // With no assets, the plan-level list is returned and the third query is skipped.
            if (ssp_assets.Count == 0)
            {
                return portsAndProtocols;
            }
            var assetIds = ssp_assets.Select(x => x.Id).ToList();
            List<portsProtocols> assetPortsAndProtcols = await _atlasDataRepository.Read<portsProtocols>(null, cancellationToken).Where(x => assetIds.Contains(x.ParentId) && x.ParentModule == "assets").ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken);


            portsAndProtocols.AddRange(assetPortsAndProtcols);
            return portsAndProtocols;
        }

        private static string StatementJustification(string CJustification, string IJustification, string AJustification)
        {
            string returns = string.Empty;
            if (!string.IsNullOrEmpty(CJustification))
            {
                returns += CJustification;
            }
            if (!string.IsNullOrEmpty(IJustification))
            {
                returns += " " + IJustification;
            }
            if (!string.IsNullOrEmpty(AJustification))
            {
                returns += " " + AJustification;
            }
            return returns;
        }


        public async Task<object> GetWayfindersBySecurityPlan(SearchModel search,
                                            CancellationToken cancellationToken)
        {
            // A null ssp_id becomes -1, which the branches below treat as all plans.
            search.ssp_id ??= -1;
            // All headers, with their sections, and all instances are loaded without tracking, so
            // the in-memory changes made below are never saved.
            var headers = await _atlasDataRepository.Read<WayfinderHeader>(includes: wh => wh.Include(w => w.HeaderSections)).AsNoTracking().ToListAsync();
            var instances = await _atlasDataRepository.Read<WayfinderHeaderInstance>().AsNoTracking().ToListAsync();
            // The predicate starts as true, so each And narrows it and an unchanged predicate
            // matches every instance.
            var instancePredicate = LinqKit.PredicateBuilder.New<WayfinderHeaderInstance>(true);

            // With the exact search text "regerate", only headers marked for regeneration are
            // returned, and every loaded instance gets Regen set to 1 in memory.
            if (search.search == "regerate")
            {
                headers = headers.Where(t => t.MarkForRegeneration == true).ToList();

                foreach (var instance in instances)
                    instance.Regen = 1;

                return new { instances = instances, headers = headers };
            }

            // The remaining branches return only headers not marked for regeneration; the current
            // header is the first of them whose Version equals BuildConfigs.APP_VERSION.
            headers = headers.Where(t => t.MarkForRegeneration == false).ToList();
            WayfinderHeader currentSSPHeader = headers?.FirstOrDefault(t => t.Version == BuildConfigs.APP_VERSION);

            if (currentSSPHeader != null)
            {
                // Once a header matches APP_VERSION, only instances tied to other headers remain,
                // limited to the requested plan unless ssp_id is -1.
                instancePredicate.And(t => t.WayfinderHeaderId != currentSSPHeader.Id);
                if (search.ssp_id != -1)
                {
                    instancePredicate.And(t => t.ParentId == search.ssp_id);
                }

                // for some reason, when ReadStoredProcedure is called, it will loop forever
                // and keep querying the DB - this only happens with this call; the only resolution
                // is to call ReadStoredProcedureAsString INSTEAD, which will bundle and send along
                // an aggregated result as an array of json objects
                string jsonOfFilteredWayfinders = await _atlasDataRepository.ReadStoredProcedureAsString(StoredProcedures.SPFilteredWayfinderRecords, currentSSPHeader.Id);

                if (!string.IsNullOrEmpty(jsonOfFilteredWayfinders))
                {
                    // The whole numbers in the stored procedure's JSON are collected, and an
                    // instance is dropped when its ParentId equals one of them.
                    var filteredIds = System.Text.RegularExpressions.Regex.Matches(jsonOfFilteredWayfinders, @"\d+").Select(m => m.Value).ToList();
                    instancePredicate.And(t => !filteredIds.Contains(t.ParentId.ToString()));
                }

                // This branch does not include ParentHeader, unlike the single-plan branch below.
                instances = await _atlasDataRepository.Read(instancePredicate)
                                                      .ToListAsync()
                                                      .ConfigureAwait(false);

                return new { instances = instances, headers = headers };
            }
            else if (search.ssp_id == -1)
            {
                // With no current header and no plan given, the predicate is still true, so every
                // instance is returned.
                instances = await _atlasDataRepository.Read(instancePredicate)
                                                      .ToListAsync()
                                                      .ConfigureAwait(false);

                return new { instances = instances, headers = headers };
            }
            else
            {
                // With no current header, only the requested plan's instances are returned, each
                // loaded with its ParentHeader.
                instances = await _atlasDataRepository.Read(instancePredicate)
                                                      .Where(t => t.ParentId == search.ssp_id)
                                                      .Include(t => t.ParentHeader)
                                                      .ToListAsync()
                                                      .ConfigureAwait(false);

                return new { instances = instances, headers = headers };
            }
        }
    }
}
