/*
 * Gathers every asset tied to one security plan for the calling user's tenant and returns them in
 * one flat list. Assets come from two sources: those attached to the plan directly, and those
 * reached through the plan's component mappings and then the asset mappings. Each source is mapped
 * to AssetResponseModel and wrapped in a NormalizedAssetViewModel together with its own software
 * inventory rows. All queries run one after another on the shared _context. Any failure is written
 * to the console and rethrown.
 */
using Atlas.Models;
using atlas.Models;
using atlas.ViewModels;
using Atlas.ResponseModels;
using AutoMapper;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Novell.Directory.Ldap;
using Quartz.Impl.AdoJobStore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace atlas.Services;

public sealed partial class SecurityPlanService
{

    /// <summary>
    /// Both the tenant lookup and the RBAC lookup use the current HTTP user's name. Without an HTTP
    /// context, that name is passed on as null.
    /// </summary>
    public async Task<IEnumerable<NormalizedAssetViewModel>> GetAssetsForSecurityPlan(int securtiyPlanId, CancellationToken cancellationToken)
    {
        // Sets a 600-second command timeout on this context instance, so it also applies to any
        // later commands run through the same context.
        _context.Database.SetCommandTimeout(600);

        try
        {
            var e = _rbacService.FindByUser<security_plans>(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken);

            // WaitAsync throws TimeoutException after 600 seconds but only stops the wait, not the
            // lookup itself. The resulting tenantId scopes both asset queries below.
            var tenantId = await _userSvc
                                .GetUserTenantByUserName(_httpContextAccessor.HttpContext?.User.Identity.Name, cancellationToken)
                                .WaitAsync(TimeSpan.FromSeconds(600), cancellationToken)
                                .ConfigureAwait(false);

            // Direct assets are matched on both ParentId and ParentModule, so an asset with the
            // same ParentId under another module is excluded. Facility and AssetOwner are loaded
            // so the mapper can fill them.
            var assetsForComponents = await _context.Assets
                                    .AsNoTracking()
                                    .Include(x => x.Facility)
                                    .Include(x => x.AssetOwner)
                                    .Where(x => x.ParentId == securtiyPlanId && x.ParentModule == "securityplans")
                                    .Where(x => x.TenantsId == tenantId)
                                    .ToListAsync(cancellationToken)
                                    .WaitAsync(TimeSpan.FromSeconds(60), cancellationToken)
                                    .ConfigureAwait(false);
            // The ids of these mapped assets feed the inventory query as an IN list. For example,
            // ids [5, 7] fetch only rows whose ParentHardwareAssetId is 5 or 7, and an empty list
            // fetches none.
            var assetView = _mapper.Map<List<AssetResponseModel>>(assetsForComponents);


            /** Hardware inventories **/
            var softwareInventories = await _context.SoftwareInventory
                .AsNoTracking()
                .Where(t => assetView.Select(a => a.Id).Contains(t.ParentHardwareAssetId))
                .ToListAsync(cancellationToken)
                .WaitAsync(TimeSpan.FromSeconds(60), cancellationToken)
                .ConfigureAwait(false);
            var softwareInventoriesViewList = _mapper.Map<List<SoftwareInventoryViewModel>>(softwareInventories);

            // Each direct asset carries only its own rows from the inventory list fetched for all
            // direct assets. RecordId is the plan id and IsLinkedWithRecord is true, which
            // marks these as attached to the plan itself.
            var dataForAssets = assetView.Select(x =>
            new NormalizedAssetViewModel
            {
                IsLinkedWithRecord = true,
                AssetViewable = x,
                RecordId = securtiyPlanId,
                IsAdditionalAsset = true,
                HardwareInventory = softwareInventoriesViewList.Where(s => s.ParentHardwareAssetId == x.Id).ToList()
            }).ToList();
            /** End Hardware inventories **/

            var componentIds = await _context.ComponentMappings
                                    .AsNoTracking()
                                    .Where(cm => cm.SecurityPlanId == securtiyPlanId)
                                    .Select(cm => cm.ComponentId)
                                    .ToListAsync(cancellationToken)
                                    .ConfigureAwait(false);

            // Include the assets on those components with a filter by tenant id
            var assetsForComponentObjects = await _context.AssetMappings
                                    .AsNoTracking()
                                    .Join(_context.Assets, am => am.AssetId, a => a.Id, (am, a) => new { am, a })
                                    .Where(x => x.a.TenantsId == tenantId && componentIds.Contains(x.am.ComponentId))
                                    .Select(h => h.a)
                                    .ToListAsync(cancellationToken)
                                    .ConfigureAwait(false);
            // The join yields one row per mapping. An asset mapped to two of the plan's components
            // is therefore listed twice. This query and the componentIds query rely only on the
            // command timeout, with no WaitAsync limit.
            var assetsOnComponentsView = _mapper.Map<List<AssetResponseModel>>(assetsForComponentObjects);

            /** Software inventories **/
            var softwareInventoriesForChilds = await _context.SoftwareInventory
                .AsNoTracking()
                .Where(t => assetsOnComponentsView.Select(a => a.Id).Contains(t.ParentHardwareAssetId))
                .ToListAsync(cancellationToken)
                .WaitAsync(TimeSpan.FromSeconds(60), cancellationToken)
                .ConfigureAwait(false);

            // Each component asset gets only its own rows from this list, the same as the direct assets.
            var softwareInventoriesInComponentAssetsViewList = _mapper.Map<List<SoftwareInventoryViewModel>>(softwareInventoriesForChilds);

            // Transform the assets on components in normalized asset view model
            /** Hardware inventories **/
            var dataForAssetsOnComponentsList = assetsOnComponentsView.Select(x =>
                new NormalizedAssetViewModel
                {
                    IsLinkedWithRecord = false,
                    AssetViewable = x,
                    RecordId = 0,
                    IsAdditionalAsset = true,
                    HardwareInventory = softwareInventoriesInComponentAssetsViewList.Where(s => s.ParentHardwareAssetId == x.Id).ToList()
                }).ToList();
            /** End Hardware inventories **/

            // Consolidate the list with only assets within security plan and children assets from components
            var allAssetsForSecurityPlan = new List<NormalizedAssetViewModel>();
            // Direct assets come first, flagged IsLinkedWithRecord with RecordId set to the plan
            // id.
            allAssetsForSecurityPlan.AddRange(dataForAssets);
            // Component assets follow with RecordId 0. An asset that is both attached directly and
            // mapped to a component appears in both parts, since nothing removes duplicates.
            allAssetsForSecurityPlan.AddRange(dataForAssetsOnComponentsList);


            // When the plan has no assets, an empty list is returned rather than null.
            return allAssetsForSecurityPlan;
        }
        catch (Exception ex)
        {
            // Timeouts from WaitAsync and cancellations are also caught here. Concatenating
            // InnerException writes its full ToString text, or nothing when it is null.
            Console.WriteLine("ERROR: SecurityPlanService.GetAssetsForSecurityPlan - see server logs - " + ex.Message + ". " + ex.InnerException);
            // A bare throw rethrows the original exception with its stack trace intact.
            throw;
        }
    }
}
