/*
 * Gathers the assets tied to a security plan and scores how fully the plan's controls are
 * implemented. Asset collection reads the assets parented directly to the plan, then the assets
 * linked through the plan's component mappings, wraps both sets in NormalizedAssetViewModel and
 * returns them as one list. The score averages, across the plan's controlImplementation rows, the
 * share of each row's counts that are fully implemented. Both methods read through the shared
 * _atlasDataRepository, and the asset method maps entities with _mapper.
 */
using Atlas.Application.Interfaces;
using Atlas.Models;
using atlas.Models;
using Atlas.RequestModels;
using Atlas.ResponseModels;
using atlas.ViewModels;
using AutoMapper;
using HotChocolate.Resolvers;
using LinqKit;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Security.Claims;
using System.Text.Json;

namespace Atlas.Application.Services
{
    public sealed partial class SecurityPlanService : ISecurityPlanService
    {
        /// <summary>
        /// Returns the directly linked assets first, followed by the component-linked ones. The two
        /// sets are appended as they are, so an asset reached both ways appears once in each part.
        /// </summary>
        public async Task<IEnumerable<NormalizedAssetViewModel>> GetAssetsForSecurityPlan(int securtiyPlanId, CancellationToken cancellationToken)
        {
            try
            {
                // Raises the command timeout on the shared context to 600 seconds, so the database
                // does not cut the queries below short. The WaitAsync calls still stop waiting
                // after 60 seconds.
                _atlasDataRepository.GetDbContext().Database.SetCommandTimeout(600);
                // ParentId is matched only together with ParentModule "securityplans". Facility
                // and AssetOwner are loaded so the mapper can fill them in.
                var assetView = _mapper.Map<List<AssetResponseModel>>(
                    await _atlasDataRepository.Read<assets>(cancellationToken: cancellationToken)
                    .Include(x => x.Facility)
                    .Include(x => x.AssetOwner)
                    .Where(x => x.ParentId == securtiyPlanId && x.ParentModule == "securityplans")
                    .ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken));

                var softwareInventoriesViewList = _mapper.Map<List<SoftwareInventoryViewModel>>(
                    await _atlasDataRepository.Read<SoftwareInventory>(cancellationToken: cancellationToken)
                        .Where(t => assetView.Select(a => a.Id).Contains(t.ParentHardwareAssetId))
                        .ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken));
                


                var normalizedViewModels = assetView.Select(a => new NormalizedAssetViewModel(a)).ToList();

                // Component ids are loaded into memory first, so the next query can filter
                // AssetMappings with a Contains over that list.
                var componentIds = await _atlasDataRepository.Read<ComponentMappings>(cancellationToken: cancellationToken)
                    .Where(cm => cm.SecurityPlanId == securtiyPlanId)
                    .Select(cm => cm.ComponentId)
                    .ToListAsync(cancellationToken);
                // Joins each mapping to its asset by AssetId and keeps the asset when the
                // mapping's component belongs to the plan. An empty componentIds list yields no
                // assets.
                var assetsOnComponentsView = _mapper.Map<List<AssetResponseModel>>(
                    await _atlasDataRepository.Read<AssetMappings>(cancellationToken: cancellationToken)
                    .Join(
                        _atlasDataRepository.Read<assets>(cancellationToken: cancellationToken),
                        am => am.AssetId,
                        a => a.Id,
                        (am, a) => new { am, a }
                    )
                    .Where(h__TransparentIdentifier0 => componentIds.Contains(h__TransparentIdentifier0.am.ComponentId))
                    .Select(h__TransparentIdentifier0 => h__TransparentIdentifier0.a)
                    .ToListAsync(cancellationToken));


                var softwareInventoriesInComponentAssetsViewList = _mapper.Map<List<SoftwareInventoryViewModel>>(
                    await _atlasDataRepository.Read<SoftwareInventory>(cancellationToken: cancellationToken)
                        .Where(t => assetsOnComponentsView.Select(a => a.Id).Contains(t.ParentHardwareAssetId))
                        .ToListAsync(cancellationToken).WaitAsync(TimeSpan.FromSeconds(60), cancellationToken));

                var componentNormalizedViewModels = assetsOnComponentsView.Select(a => new NormalizedAssetViewModel(a)).ToList();


                var combinedViewModels = new List<NormalizedAssetViewModel>();
                combinedViewModels.AddRange(normalizedViewModels);
                combinedViewModels.AddRange(componentNormalizedViewModels);

                return combinedViewModels;
            }
            catch (Exception ex)
            {
                // Writes a short message to the console, then rethrows with a bare throw so
                // callers still get the original exception and stack trace.
                Console.WriteLine(
                    $"ERROR: SecurityPlanService.GetAssetsForSecurityPlan - see server logs - {ex.Message}. {ex.InnerException}");
                throw;
            }
        }

        /// <summary>
        /// Averages the fully implemented percentage of each row. For example, a row with 3 full, 1
        /// partial and 1 planned gives 3*100/5 = 60, and rows at 60 and 40 give a score of 50.
        /// </summary>
        public async Task<decimal> GetAssetOnPlanScore(int securtiyPlanId, CancellationToken cancellationToken)
        {
            // The percentage is computed in the query. Multiplying by 100m makes the division
            // decimal rather than integer, so a row at 1 of 3 keeps its fraction instead of
            // truncating.
            var items = await _atlasDataRepository.Read<controlImplementation>(cancellationToken: cancellationToken)
                            .Where(i => i.AssetPlanId == securtiyPlanId)
                            .Select(i => new { fullImplementedPercent = i.fullImplementedCount * 100m / (i.fullImplementedCount + i.partialImplementedCount + i.notImplementedCount + i.alternativeImplementedCount + i.plannedImplementedCount) })
                            .ToListAsync().WaitAsync(TimeSpan.FromSeconds(30), cancellationToken);

            // A plan with no implementation rows scores 0 instead of dividing by a zero count.
            if (items == null || items.Count == 0)
            {
                return 0;
            }
            return ((decimal)(items?.Sum(i => i.fullImplementedPercent) / items?.Count()));
        }
    }
}
