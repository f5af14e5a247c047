/*
 * Two deprecated endpoints that build eMASS Plan of Action and Milestones Excel exports, each
 * scoped to the caller's tenant. GetComponent loads one component, its security plan, the POAMs
 * under it and its children, and their comments, risk mappings and assets. It packs them into a
 * ComponentAggregateResult for the export service and marks the response as deprecated.
 * EmassExport instead loads all of the tenant's issues and filters them through the export
 * service. It then maps them to POAM rows, fills in component names and renders a workbook with a
 * Syncfusion ExcelEngine.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using MediatR;
using Newtonsoft.Json;
using Quartz;
using Atlas.Services;
using ListValue = atlas.Models.ListView<object>;
using Models = atlas.Models;
using AutoMapper;
using Atlas.Application.Interfaces;
using Atlas.ServiceContracts;
using Syncfusion.XlsIO;
using atlas.ViewModels;

namespace atlas.Controllers
{
    public partial class ComponentsController : Controller
    {
        #region Component CRUD Operations

        /// <summary>
        /// Obsolete: Use the aggregate endpoint for better performance.
        /// </summary>
        [Obsolete("Use the aggregate endpoint for better performance.")]
        [HttpGet]
        [Route("component/{intId}", Name = "Get Component Editor")]
        public async Task<object> GetComponent(int intID, [FromServices] IEmassExportService excelService, [FromServices] IIssueService issueService, CancellationToken cancellationToken)
        {
            // The tenant id limits every query below, so records from other tenants never reach
            // the export.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name, cancellationToken);

            // The user name is passed to the export service along with the aggregate, so it is
            // checked here before any data is loaded.
            var username = User.Identity?.Name;
            if (username == null)
            {
                return BadRequest();
            }
            // First throws when no component with this id exists in the caller's tenant. A missing
            // id or an id from another tenant ends the request before any other query runs.
            var component = _context.Components
                .AsNoTracking()
                .Include(x => x.ComponentOwner)
                .Where(x => x.TenantsId == tenantId)
                .First(x => x.Id == intID);

            // System owner information is passed to the excel export process
            var systemOwner = _context
                .SecurityPlans
                .AsNoTracking()
                .Where(x => x.TenantsId == tenantId)
                .Include(x => x.SystemOwner)
                .FirstOrDefault(x => x.Id == component.SecurityPlansId);

            // Use GetAllPOAMsByGrandparent to fetch all POAMs under the component and its children
            var poams = issueService.GetAllPOAMsByGrandparent(intID, "components", cancellationToken).Result;
            // Extract issue IDs from POAMs
            var issueIds = poams.Select(r => (int?)r.Id).ToArray();

            // Load Comments
            var comments = _context.Comments
                                          .AsNoTracking()
                                          .Where(x => x.TenantsId == tenantId &&
                                              issueIds.Contains(x.ParentId) &&
                                              x.ParentModule == "tasks")
                                          .ToList();
            //Load the RiskMappings
            var risks = _context
                .RiskIssueMappings.AsNoTracking()
                .Where(x => x.TenantsId == tenantId && issueIds.Contains(x.IssueId))
                .Include(x => x.Risk)
                .ToList();

            // Load Assets
            var assets = await _context.Assets
                                        .AsNoTracking()
                                        .Where(x => x.ParentId == intID && x.ParentModule == "component")
                                        .Where(x => x.TenantsId == tenantId)
                                        .ToListAsync(cancellationToken);

            // Map the domain entities to the response model
            var responseAssets = _mapper.Map<List<AssetResponseModel>>(assets);

            // Prepare the return object
            var export = new ComponentAggregateResult
            {
                Issues = poams,
                Risks = risks,
                Component = component,
                Comments = comments,
                Assets = responseAssets,
                SecurityPlan = systemOwner
            };

            // The FileMetaData only sets the file name, "EditExcel". How the aggregate becomes the
            // result object is decided inside ExportEmassComponentPoams.
            var result = await excelService.ExportEmassComponentPoams(export, username, new atlas.Services.EmassExportService.FileMetaData { FileName = "EditExcel" }, cancellationToken);
            // A 299 warning code marks a persistent, miscellaneous warning, which lets clients
            // detect the deprecation without parsing the body.
            HttpContext.Response.Headers["Warning"] = "299 - \"Deprecated: This endpoint is obsolete and will be removed in future versions.\"";
            return result;
        }

        /// <summary>
        /// Exports the eMASS Plan of Action and Milestones (POAM) xlsx file based on selected components.
        /// </summary>
        /// <param name="intID">The int identifier.</param>
        /// <returns>Excel file.</returns>
        /// <exception cref="System.Exception"></exception>
        [HttpGet("emassExport/{intID}")]
        [Authorize(Roles = "Administrator, GeneralUser, Manager, SecurityPlanUser, ReadOnly")]
        [Obsolete("This endpoint is deprecated and will be removed in future versions.")]
        public async Task<object> EmassExport([FromServices] IIssueService issueService,
            [FromServices] IEmassExportService excelService, int intID, CancellationToken cancellationToken = default)
        {
            // Unlike GetComponent, this endpoint has no null check on the user name before
            // resolving the tenant.
            var tenantId = await _userSvc.GetUserTenantByUserName(User.Identity.Name);

            // Every issue of the tenant is loaded, not only those under intID, and narrowing
            // happens in the following steps.
            var issues = await issueService.GetIssues(tenantId, cancellationToken);

            // ApplyFilter is the only step that drops issues, and it runs before mapping, so
            // excluded issues never become POAM rows.
            issues = excelService.ApplyFilter(issues);

            var components = await excelService.GetComponents(tenantId, intID, cancellationToken);

            // The mapped POAM rows do not yet carry component names, which is why
            // PopulateComponentNamesForIssues must run after this call.
            var poam = await issueService.MapPoamData(issues, tenantId, cancellationToken);

            // Names come from the components fetched for intID, so rows are labeled only against
            // that component set.
            await excelService.PopulateComponentNamesForIssues(poam, components, cancellationToken);

            // The using declaration disposes the engine when the method returns, so the workbook
            // must be built inside its lifetime.
            using var excelEngine = new ExcelEngine();
            var application = excelEngine.Excel;
            return excelService.CreateWorkbook(application, poam);
        }

        #endregion
    }
}
