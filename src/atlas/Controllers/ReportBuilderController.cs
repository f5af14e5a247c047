/*
 * An authenticated HTTP API under api/reportbuilder that lists modules and their fields, stores
 * report configurations, generates, previews, aggregates and exports report data, and manages
 * report sharing and subscriptions. Every action passes its work to the injected
 * IReportBuilderService and turns the result or failure into an HTTP response. A full report runs
 * BuildReportQuery and then ApplySelectionToEntityList. A preview runs UpdatePreview and then the
 * same selection step. Apart from the two injected dependencies, the controller keeps no state
 * between requests.
 */
namespace Atlas.Controllers
{
    using Atlas.Application.Interfaces;
    using Atlas.Application.Models;
    using Atlas.ResponseModels;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;
using atlas.ViewModels;

    /// <summary>
    /// Because this class-level attribute is present, every action needs an authenticated user.
    /// Actions with their own Roles attribute also need the user to hold any one of the listed
    /// roles, and both checks must pass. The class derives from Controller without [ApiController],
    /// so invalid request bodies are not rejected automatically. The explicit ModelState checks in
    /// the actions are what return 400 for them.
    /// </summary>
    [Authorize]
    [Route("api/reportbuilder")]
    public class ReportBuilderController : Controller
    {
        /// <summary>
        /// Used only in catch blocks, to log the exception with a message that names the failing
        /// action.
        /// </summary>
        private readonly ILogger<ReportBuilderController> _logger;
        /// <summary>
        /// The single source of report data and persistence. Each endpoint makes one or two calls
        /// on it and adds no logic beyond mapping results to status codes.
        /// </summary>
        private readonly IReportBuilderService _reportBuilderService;

        public ReportBuilderController(IReportBuilderService reportBuilderService, ILogger<ReportBuilderController> logger)
        {
            this._reportBuilderService = reportBuilderService;
            this._logger = logger;
        }

        [HttpGet]
        [Route("getactivemodulelist")]
        public async Task<ActionResult<List<string>>> GetActiveModuleList()
        {
            // If the call succeeds, the list converts implicitly to ActionResult and is returned
            // with 200. If it throws, the exception message goes back to the caller as a 400 body.
            try
            {
                List<string> activeModuleList = await this._reportBuilderService.GetActiveModuleList();
                return activeModuleList;
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.GetActiveModuleList");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpGet]
        [Route("getFieldsWithTypesForModule/{moduleName}")]
        public ActionResult<List<ReportFieldNameWithTypeModel>> GetFieldsWithTypesForModule(string moduleName)
        {
            // A module name that is empty or only whitespace is rejected here, before the service
            // is called.
            if (string.IsNullOrWhiteSpace(moduleName))
            {
                return this.BadRequest("Module name cannot be null or empty.");
            }

            try
            {
                // This service call is synchronous, unlike most others in this controller, so the
                // action itself is not async.
                var fields = this._reportBuilderService.GetFieldsForModule(moduleName);
                return this.Ok(fields);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.GetFieldsWithTypesForModule");
                // This is the only action that reports an unexpected exception as 500. Every other
                // action returns 400 with the exception message.
                return this.StatusCode(500, ex.Message);
            }
        }

        [HttpGet]
        [Route("getModulesWithFormFields")]
        public async Task<ActionResult<List<ReportFieldNameWithTypeModel>?>> GetModulesWithFormFields()
        {
            // The action binds no parameters, so model binding adds no errors to ModelState here.
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid model");
            }

            try
            {
                var modules = await this._reportBuilderService.GetModulesWithFormFields();
                return this.Ok(modules);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.GetModulesWithFormFields");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpPost("create")]
        [Authorize(Roles = "Administrator, Manager, Maintainer, ReportBuilder")]
        public async Task<ActionResult<ReportBuilderConfigResponseModel?>> Create([FromBody] ReportBuilderConfigCreateModel model)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid model");
            }

            try
            {
                // Whatever the service returns goes back wrapped in a 200 result. Any validation
                // or conflict inside the service reaches the client only through a thrown
                // exception, which becomes a 400.
                var response = await this._reportBuilderService.Create(model);
                return this.Ok(response);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.Create");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpPut("update")]
        [Authorize(Roles = "Administrator, Manager, Maintainer, ReportBuilder")]
        public async Task<ActionResult<ReportBuilderConfigResponseModel?>> Update([FromBody] ReportBuilderConfigUpdateModel model)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid model");
            }

            try
            {
                var response = await this._reportBuilderService.Update(model);
                return this.Ok(response);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.Update");
                return this.BadRequest(ex.Message);
            }
        }

        /// <summary>
        /// The :int route constraint means a non-numeric id never matches this route, so such a
        /// request never reaches the action.
        /// </summary>
        [HttpDelete("delete/{id:int}")]
        [Authorize(Roles = "Administrator, Manager, Maintainer, ReportBuilder")]
        public async Task<ActionResult<bool>> Delete(int id)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid id");
            }

            try
            {
                bool success = await this._reportBuilderService.Delete(id);
                // The service signals a missing report by returning false rather than throwing.
                // That case becomes 404, and a true result becomes 200 with a body of true.
                if (!success)
                {
                    return this.NotFound("Report not found");
                }

                return this.Ok(true);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.Delete");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpGet("getReportBuilderConfig/{id:int}")]
        public async Task<ActionResult<ReportBuilderConfigResponseModel?>> GetReportBuilderConfig(int id)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid id");
            }

            try
            {
                var response = await this._reportBuilderService.GetReportBuilderConfig(id);
                // A null configuration means the id matched nothing and is reported as 404.
                if (response == null)
                {
                    return this.NotFound("Report not found");
                }

                return this.Ok(response);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.GetReportBuilderConfig");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpPost("generateReport")]
        public async Task<ActionResult<ReportBuilderReportViewModel?>> GenerateReport([FromBody]ReportBuilderConfigQueryModel queryModel)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid model");
            }

            try
            {
                // The service returns the query rows together with a total count. The count is
                // placed unchanged into TotalCount, while only the rows go through the selection
                // step. A null result set returns 400 without logging, because no exception
                // occurred.
                var (queryResult, totalCount) = await this._reportBuilderService.BuildReportQuery(queryModel);
                if (queryResult == null)
                {
                    return this.BadRequest("Error generating report");
                }

                // The rows are reshaped using the selected fields, module name and grouping
                // fields, all taken from the same query model that built the query.
                var result = await this._reportBuilderService.ApplySelectionToEntityList(queryResult, queryModel.SelectedFields, queryModel.ModuleName, queryModel.GroupingFields);

                var response = new ReportBuilderReportViewModel
                {
                    Data = result,
                    TotalCount = totalCount
                };

                return this.Ok(response);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.GenerateReport");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpPost("aggregateReport")]
        public async Task<ActionResult<List<Dictionary<string, object>>>> AggregateReport([FromBody] ReportBuilderConfigQueryModel queryModel)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid model");
            }

            try
            {
                // The aggregated rows come back as a list of dictionaries and are returned as they
                // are, with no selection step.
                var report = await this._reportBuilderService.AggregateReport(queryModel);
                return this.Ok(report);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.AggregateReport");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpPost("exportReport")]
        public async Task<IActionResult> ExportReport([FromBody] ReportBuilderConfigQueryModel queryModel)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid query model.");
            }

            try
            {
                // The export runs the whole query on the service side and returns ready-made file
                // content.
                var fileContent = await this._reportBuilderService.ExportAllReportData(queryModel);
                // Passing a download name makes the response an attachment called report.csv with
                // a text/csv content type.
                return this.File(fileContent, "text/csv", "report.csv");
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.ExportReport");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpPost("updatePreview")]
        public async Task<ActionResult<ReportBuilderPreviewDataModel?>> UpdatePreview([FromBody] ReportBuilderConfigQueryModel queryModel)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid model");
            }

            try
            {
                // UpdatePreview is called synchronously and returns only rows, with no total
                // count. A null result gives the same 400 message as GenerateReport.
                var previewData = this._reportBuilderService.UpdatePreview(queryModel);
                if (previewData == null)
                {
                    return this.BadRequest("Error generating report");
                }

                // This is the same shaping call that GenerateReport uses, so a preview and a full
                // report show the same fields and grouping for the same query model.
                var selectedData = await this._reportBuilderService.ApplySelectionToEntityList(previewData, queryModel.SelectedFields, queryModel.ModuleName, queryModel.GroupingFields);

                var response = new ReportBuilderPreviewDataModel
                {
                    Data = selectedData
                };

                return this.Ok(response);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.UpdatePreview");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpGet("getAllReports")]
        public async Task<ActionResult<List<ReportSummaryResponseModel?>>> GetAllReports()
        {
            try
            {
                var reports = await this._reportBuilderService.GetReportList();
                // The list converts implicitly to ActionResult, giving 200 with the report
                // summaries.
                return reports;
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.GetAllReports");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpPost("shareReportWithUser")]
        [Authorize(Roles = "Administrator, Manager, Maintainer, ReportBuilder")]
        public async Task<ActionResult<bool>> ShareReportWithUser([FromBody] ReportShareWithUserModel model)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid model");
            }

            try
            {
                // The bool result converts implicitly to ActionResult and is returned with 200
                // whether it is true or false. Unlike Delete, a false result is not mapped to 404.
                var success = await this._reportBuilderService.ShareReportWithUser(model);
                return success;
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.ShareReportWithUser");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpPost("shareReportWithGroup")]
        [Authorize(Roles = "Administrator, Manager, Maintainer, ReportBuilder")]
        public async Task<ActionResult<bool>> ShareReportWithGroup([FromBody] ReportShareWithGroupModel model)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid model");
            }

            try
            {
                // As with user sharing, a false result from the service still returns 200 with
                // false in the body.
                var success = await this._reportBuilderService.ShareReportWithGroup(model);
                return success;
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.ShareReportWithGroup");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpPost("createSubscription")]
        [Authorize(Roles = "Administrator, Manager, Maintainer, ReportBuilder")]
        public async Task<ActionResult<ReportSubscriptionResponseModel?>> CreateSubscription([FromBody] ReportSubscriptionCreateModel model)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid model");
            }

            try
            {
                // The created subscription returned by the service is sent back with 200. Failures
                // arrive only as exceptions.
                var response = await this._reportBuilderService.CreateReportSubscription(model);
                return this.Ok(response);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.CreateSubscription");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpDelete("deleteSubscription/{id:int}")]
        [Authorize(Roles = "Administrator, Manager, Maintainer, ReportBuilder")]
        public async Task<ActionResult<bool>> DeleteSubscription(int id)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid id");
            }

            try
            {
                // The service result is returned with 200 whatever its value, so a caller must
                // read the body to learn whether anything was removed.
                var response = await this._reportBuilderService.DeleteReportSubscription(id);
                return this.Ok(response);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.DeleteSubscription");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpGet("getSubscriptions/{reportBuilderConfigId:int}")]
        [Authorize(Roles = "Administrator, Manager, Maintainer, ReportBuilder")]
        public async Task<ActionResult<List<ReportSubscriptionResponseModel?>>> GetSubscriptions(int reportBuilderConfigId)
        {
            if (!this.ModelState.IsValid)
            {
                return this.BadRequest("Invalid id");
            }

            try
            {
                // The route value identifies the report configuration, not a subscription, and all
                // subscriptions the service returns for it come back together.
                var response = await this._reportBuilderService.GetReportSubscriptions(reportBuilderConfigId);
                return this.Ok(response);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.GetSubscription");
                return this.BadRequest(ex.Message);
            }
        }

        [HttpGet("isReportTitleUnique/{reportTitle}")]
        [Authorize(Roles = "Administrator, Manager, Maintainer, ReportBuilder")]
        public async Task<ActionResult<bool>> IsReportTitleUnique(string reportTitle)
        {
            // The title comes from a route segment. Empty or whitespace-only titles are rejected
            // before the uniqueness lookup.
            if (string.IsNullOrWhiteSpace(reportTitle))
            {
                return this.BadRequest("Report title cannot be null or empty.");
            }

            try
            {
                // The boolean answer always returns 200. A title that is already taken gives
                // false, not an error status.
                var isUnique = await this._reportBuilderService.IsReportTitleUnique(reportTitle);
                return this.Ok(isUnique);
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, "Error in ReportBuilderController.IsReportNameUnique");
                return this.BadRequest(ex.Message);
            }
        }
    }
}
