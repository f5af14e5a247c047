/*
 * Serves and edits a stored dashboard widget layout for one user, limited to the caller's tenant.
 * GET looks up the layout for the signed-in user's tenant and the given user id. When none exists,
 * GET builds one from the tenant's module flags, saves it and returns it mapped to the view model.
 * PUT copies the widget positions from the request body onto the stored row with that id in the
 * same tenant and saves it. Both actions get the tenant from the signed-in user name through the
 * user service, so a row from another tenant is never read or changed.
 */
using AutoMapper;
using atlas.Models;
using atlas.ViewModels;
using Atlas.Application.Interfaces;
using Atlas.Domain;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action is reached under /api/dashboard, and the route segment after it is the user id
    /// for GET and the row id for PUT.
    /// </summary>
    [Route("/api/dashboard")]
    public class DashboardController : Controller
    {
        /// <summary>
        /// Entity Framework context that both actions read and write dashboard rows and tenants
        /// through.
        /// </summary>
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        /// <summary>
        /// Maps the signed-in user name to a tenant id, and both actions rely on this to filter
        /// rows.
        /// </summary>
        private readonly IUserService userSvc;
        private readonly IConfigService configSvc;

        /// <summary>
        /// All dependencies come from dependency injection, one instance per request.
        /// </summary>
        public DashboardController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IConfigService configService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this.configSvc=configService;
        }

        [HttpGet("{userId}")]
        [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true, Duration = 0)]
        public async Task<IActionResult> Find(string userId)
        {
            // The tenant comes from the authenticated identity, not from the request, so the
            // userId in the path can only select rows inside the caller's tenant.
            int tenantId = await userSvc.GetUserTenantByUserName(this.User.Identity.Name);
            // The read is untracked because this row is only returned, and ordering by Id makes
            // the lowest Id win if one user has more than one row.
            var dashboard = await this.context.DashboardWidgets.AsNoTracking().Where(x => x.TenantsId == tenantId && x.UserId == userId).OrderBy(x => x.Id).FirstOrDefaultAsync();


            // No stored layout yet, so a default one is created and saved on this first request.
            if (dashboard is null)
            {
                var tenant = await this.context.Tenants.AsNoTracking().Where(d => d.Id == tenantId).FirstOrDefaultAsync();

                // Post-increment gives each enabled module the next free position, starting at 0,
                // in the fixed order of the checks below, and disabled modules get -1. For
                // example, if only mAssets and mCases are enabled, then mAssessments is -1,
                // mAssets is 0 and mCases is 1.
                var counter = 0;
                var block = new dashboardWidgets();
                block.TenantsId = tenantId;
                block.UserId = userId;

                if (tenant.mAssessments)
                {
                    block.mAssessments = counter++;
                }
                else
                {
                    block.mAssessments = -1;
                }

                if (tenant.mAssets)
                {
                    block.mAssets = counter++;
                }
                else
                {
                    block.mAssets = -1;
                }

                if (tenant.mCases)
                {
                    block.mCases = counter++;
                }
                else
                {
                    block.mCases = -1;
                }

                if (tenant.mCausalAnalysis)
                {
                    block.mCausalAnalysis = counter++;
                }
                else
                {
                    block.mCausalAnalysis = -1;
                }
                if (tenant.mChanges)
                {
                    block.mChanges = counter++;
                }
                else
                {
                    block.mChanges = -1;
                }
                if (tenant.mSecurityPlans)
                {
                    block.mComponents = counter++;
                }
                else
                {
                    block.mComponents = -1;
                }
                if (tenant.mDataCalls)
                {
                    block.mDataCalls = counter++;
                }
                else
                {
                    block.mDataCalls = -1;
                }
                if (tenant.mExceptions)
                {
                    block.mExceptions = counter++;
                }
                else
                {
                    block.mExceptions = -1;
                }
                if (tenant.mIncidents)
                {
                    block.mIncidents = counter++;
                }
                else
                {
                    block.mIncidents = -1;
                }
                if (tenant.mInterconnections)
                {
                    block.mInterconnections = counter++;
                }
                else
                {
                    block.mInterconnections = -1;
                }

                if (tenant.mIssues)
                {
                    block.mIssues = counter++;
                }
                else
                {
                    block.mIssues = -1;
                }

                if (tenant.mPolicies)
                {
                    block.mPolicies = counter++;
                }
                else
                {
                    block.mPolicies = -1;
                }
                if (tenant.mProjects)
                {
                    block.mProjects = counter++;
                }
                else
                {
                    block.mProjects = -1;
                }
                if (tenant.mRequirements)
                {
                    block.mRequirements = counter++;
                }
                else
                {
                    block.mRequirements = -1;
                }
                if (tenant.mRisks)
                {
                    block.mRisks = counter++;
                }
                else
                {
                    block.mRisks = -1;
                }
                if (tenant.mSecurityPlans)
                {
                    block.mSecurityPlans = counter++;
                }
                else
                {
                    block.mSecurityPlans = -1;
                }
                if (tenant.mSupplyChain)
                {
                    block.mSupplyChain = counter++;
                }
                else
                {
                    block.mSupplyChain = -1;
                }
                if (tenant.mTasks)
                {
                    block.mTasks = counter++;
                }
                else
                {
                    block.mTasks = -1;
                }
                if (tenant.mThreats)
                {
                    block.mThreats = counter++;
                }
                else
                {
                    block.mThreats = -1;
                }

                // Saving writes the new row to the database so the next GET finds it instead of
                // creating another one.
                this.context.DashboardWidgets.Add(block);
                await this.context.SaveChangesAsync();

                // The new row is returned through the view-model mapping, while an existing row
                // below is returned as the entity itself.
                return Ok(mapper.Map<DashboardWidgetViewModel>(block));
            }
            else
            {
                return Ok(dashboard);
            }


        }

        [HttpPut("{id}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> Update(int ID, [FromBody] DashboardWidgetViewModel d)
        {
            // Binding or validation errors on the body are returned as a 400 together with the
            // model state.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }
            else if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            else
            {
                int tenantId = await userSvc.GetUserTenantByUserName(this.User.Identity.Name);
                // The query is tracked, unlike the one in Find, so the changes below are saved.
                // The tenant filter turns a row from another tenant into a 404.
                var dashboard = await this.context.DashboardWidgets.Where(x => x.Id == ID && x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
                if (dashboard is null)
                {
                    return NotFound();
                }

                // Every widget position is overwritten from the body, so a client must send the
                // full layout and not only the changed positions.
                dashboard.mAssessments = d.mAssessments;
                dashboard.mAssets = d.mAssets;
                dashboard.mCases = d.mCases;
                dashboard.mCausalAnalysis = d.mCausalAnalysis;
                dashboard.mChanges = d.mChanges;
                dashboard.mComponents = d.mComponents;
                dashboard.mDataCalls = d.mDataCalls;
                dashboard.mExceptions = d.mExceptions;
                dashboard.mIncidents = d.mIncidents;
                dashboard.mInterconnections = d.mInterconnections;
                dashboard.mIssues = d.mIssues;
                dashboard.mPolicies = d.mPolicies;
                dashboard.mProjects = d.mProjects;
                dashboard.mRequirements = d.mRequirements;
                dashboard.mRisks = d.mRisks;
                dashboard.mSecurityPlans = d.mSecurityPlans;
                dashboard.mSupplyChain = d.mSupplyChain;
                dashboard.mTasks = d.mTasks;
                dashboard.mThreats = d.mThreats;

                // Update marks the whole entity as modified, so every column is written.
                this.context.DashboardWidgets.Update(dashboard);
                await this.context.SaveChangesAsync();

                return Ok(dashboard);
            }
        }

    }
}
