/*
 * Stores and serves each user's dashboard layout as integer position fields, one per module, on a
 * dashboardWidgets row kept per tenant and user. Find returns the row for the caller's tenant and
 * the given user id. On first access it creates the row, with positions that follow the modules
 * the tenant has enabled, and saves it before returning it. Update overwrites all positions of an
 * existing row in the caller's tenant with the values sent by the client. Both actions take the
 * tenant from the user service, never from the request.
 */
using atlas.Models;
using Atlas.ServiceContracts;
using Atlas.ResponseModels;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using AutoMapper;
using Atlas.Application.Interfaces;
using atlas.ViewModels;

namespace atlas.Controllers
{
    [Route("/api/dashboard-widgets")]
    public class DashboardWidgetController : Controller
    {
        private readonly ATLASDbContext context;
        private readonly IMapper mapper;
        private readonly IUserService userSvc;
        private readonly IConfigService configSvc;

        public DashboardWidgetController(ATLASDbContext context, IMapper mapper, IUserService userSvc, IConfigService configService)
        {
            this.context = context;
            this.mapper = mapper;
            this.userSvc = userSvc;
            this.configSvc = configService;
        }
        /// <summary>
        /// Caching is switched off so that clients and proxies do not reuse an older layout after
        /// an Update.
        /// </summary>
        [ResponseCache(Location = ResponseCacheLocation.None, Duration = 0, NoStore = true)]
        [HttpGet("{userId}")]
        public async Task<IActionResult> Find(string userId)
        {
            
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            
            // If several rows exist for the same tenant and user, the one with the lowest Id is
            // used.
            var item = await context.DashboardWidgets.AsNoTracking().Where(x => x.TenantsId == tenantId && x.UserId == userId).OrderBy(x => x.Id).FirstOrDefaultAsync();

            // When no row exists yet, a default layout is built and saved, so later calls find it
            // and skip this branch.
            if(item == null)
            {
                // The tenant row supplies the module switches that decide which widgets get a
                // position.
                tenants tenant = await context.Tenants.AsNoTracking().Where(d => d.Id == tenantId).FirstOrDefaultAsync();

                // i is the next free position and counts up only for enabled modules, so the
                // widgets that appear get consecutive positions 0, 1, 2 and so on, in the order of
                // the checks below.
                int i = 0;
                dashboardWidgets dashboardWidget = new dashboardWidgets()
                {
                    TenantsId = tenantId,
                    UserId = userId,
                };

                // Each module gets position i when it is enabled and -1 when it is disabled.
                // Example: a tenant enabling only assessments, cases and changes gets mAssessments
                // 0, mAssets -1, mCases 1, mCausalAnalysis -1 and mChanges 2.
                if (tenant.mAssessments) {
                    dashboardWidget.mAssessments = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mAssessments = -1;
                }
                if (tenant.mAssets) {
                    dashboardWidget.mAssets = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mAssets = -1;
                }
                if (tenant.mCases) {
                    dashboardWidget.mCases = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mCases = -1;
                }
                if (tenant.mCausalAnalysis) {
                    dashboardWidget.mCausalAnalysis = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mCausalAnalysis = -1;
                }
                if (tenant.mChanges) {
                    dashboardWidget.mChanges = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mChanges = -1;
                }
                if (tenant.mSecurityPlans) {
                    dashboardWidget.mComponents = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mComponents = -1;
                }
                if (tenant.mDataCalls) {
                    dashboardWidget.mDataCalls = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mDataCalls = -1;
                }
                if (tenant.mExceptions) {
                    dashboardWidget.mExceptions = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mExceptions = -1;
                }
                if (tenant.mIncidents) {
                    dashboardWidget.mIncidents = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mIncidents = -1;
                }
                if (tenant.mInterconnections) {
                    dashboardWidget.mInterconnections = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mInterconnections = -1;
                }
                if (tenant.mIssues) {
                    dashboardWidget.mIssues = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mIssues = -1;
                }
                if (tenant.mPolicies) {
                    dashboardWidget.mPolicies = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mPolicies = -1;
                }
                if (tenant.mProjects) {
                    dashboardWidget.mProjects = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mProjects = -1;
                }
                if (tenant.mRequirements) {
                    dashboardWidget.mRequirements = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mRequirements = -1;
                }
                if (tenant.mRisks) {
                    dashboardWidget.mRisks = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mRisks = -1;
                }
                if (tenant.mSecurityPlans) {
                    dashboardWidget.mSecurityPlans = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mSecurityPlans = -1;
                }
                if (tenant.mSupplyChain) {
                    dashboardWidget.mSupplyChain = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mSupplyChain = -1;
                }
                if (tenant.mTasks) {
                    dashboardWidget.mTasks = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mTasks = -1;
                }
                if (tenant.mThreats) {
                    dashboardWidget.mThreats = i;
                    i = i + 1;
                }else{
                    dashboardWidget.mThreats = -1;
                }

                // Saving here assigns the new row its Id, which the client needs later to call
                // Update.
                context.DashboardWidgets.Add(dashboardWidget);
                await context.SaveChangesAsync();
                // A new row is mapped to DashboardWidgetViewModel before it is returned, while an
                // existing row is returned as the entity.
                return Ok(mapper.Map<DashboardWidgetViewModel>(dashboardWidget));
            }
            return Ok(item);
       
        }

        [HttpPut("{id}")]
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> Update(int ID, [FromBody] DashboardWidgetViewModel d)
        {
            // Ensure the model state is valid
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState); // Return 400 if the model is invalid
            }

            // Ensure the request body carries a valid ID
            if (d.Id <= 0)
            {
                return BadRequest("Invalid ID provided for updating the record.");
            }
            // The row is looked up by the route id together with the caller's tenant, so a row of
            // another tenant gives the same 404 as a missing one.
            int tenantId = await userSvc.GetUserTenantByUserName(User.Identity.Name);
            var existingDashboardWidgets = await context.DashboardWidgets.Where(x => x.Id == ID && x.TenantsId == tenantId).OrderBy(x => x.Id).FirstOrDefaultAsync();
            if(existingDashboardWidgets == null){
                return NotFound();
            }
            // Every position is copied from the body, including -1 values, and nothing is merged
            // with the stored row, so the client has to send the whole layout.
            existingDashboardWidgets.mAssessments = d.mAssessments;
            existingDashboardWidgets.mAssets = d.mAssets;
            existingDashboardWidgets.mCases = d.mCases;
            existingDashboardWidgets.mCausalAnalysis = d.mCausalAnalysis;
            existingDashboardWidgets.mChanges = d.mChanges;
            existingDashboardWidgets.mComponents = d.mComponents;
            existingDashboardWidgets.mDataCalls = d.mDataCalls;
            existingDashboardWidgets.mExceptions = d.mExceptions;
            existingDashboardWidgets.mIncidents = d.mIncidents;
            existingDashboardWidgets.mInterconnections = d.mInterconnections;
            existingDashboardWidgets.mIssues = d.mIssues;
            existingDashboardWidgets.mPolicies = d.mPolicies;
            existingDashboardWidgets.mProjects = d.mProjects;
            existingDashboardWidgets.mRequirements = d.mRequirements;
            existingDashboardWidgets.mRisks = d.mRisks;
            existingDashboardWidgets.mSecurityPlans = d.mSecurityPlans;
            existingDashboardWidgets.mSupplyChain = d.mSupplyChain;
            existingDashboardWidgets.mTasks = d.mTasks;
            existingDashboardWidgets.mThreats = d.mThreats;

            // The entity is already tracked from the query, so SaveChangesAsync writes the copied
            // positions, and the saved entity is then returned.
            context.DashboardWidgets.Update(existingDashboardWidgets);
            await context.SaveChangesAsync();
            return Ok(existingDashboardWidgets);
        }
    }
}
