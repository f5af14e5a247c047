/*
 * Declares the security-plan service contract under atlas.Controllers: record creation, update,
 * rename, validation, deletion and lookup, dashboards, graphs, reports, exports, and queries for
 * risks, ports and protocols, assets and cryptography tied to a plan id. It overlaps the
 * Atlas.Application.Interfaces contract of the same simple name but is a separate type, so a class
 * implementing one does not satisfy the other. Filtering and graphing here take a Search object,
 * and many results are dynamic, so their members are resolved only at runtime.
 */
using System.Dynamic;
using System.Text.Json;
using atlas.Attributes;
using atlas.Extensions;
using atlas.Indexes;
using atlas.Indexes.Results;
using atlas.Models;
using atlas.Queries;
using MassTransit;
using atlas.ViewModels;
using Atlas.ViewModels;
using atlas.Services.Stig.Events;
using HotChocolate;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Task = System.Threading.Tasks.Task;

namespace atlas.Controllers
{
    public interface ISecurityPlanService
    {
        Task<IEnumerable<dynamic>> GanttChart(int intId, CancellationToken cancellationToken = default);
        Task<security_plans> Create([FromBody] SecurityPlanCreateModel d, CancellationToken cancellationToken = default);
        Task<security_plans> Update(int ID, [FromBody] SecurityPlanCreateModel d, CancellationToken cancellationToken = default);
        string Validate(SecurityPlanCreateModel s);
        Task<security_plans> ChangeName(int intID, string strName, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns an int rather than a bool and takes a bAdmin flag, so code written against the
        /// other contract's Delete must change both its arguments and its result handling.
        /// </summary>
        Task<int> Delete(int ID, bool bAdmin, CancellationToken cancellationToken = default);
        Task<security_plans> Find(int intID, CancellationToken cancellationToken = default);
        Task<dynamic> Evidence(int intID);
        Task<IEnumerable<security_plans>> FindByWiz(string strName, CancellationToken cancellationToken = default);
        Task<IEnumerable<security_plans>> FindByServiceNow(string strName, CancellationToken cancellationToken = default);
        Task<IEnumerable<security_plans>> FindByTenable(string strName, CancellationToken cancellationToken = default);
        Task<IEnumerable<security_plans>> FindByJira(string strName, CancellationToken cancellationToken = default);
        Task<security_plans> Get(int intId, CancellationToken cancellationToken = default);
        Task<IEnumerable<dynamic>> GetList(CancellationToken cancellationToken = default);
        Task<dynamic> Dashboard(string strGroupBy, CancellationToken cancellationToken = default);
        Task<dynamic> Report(string strReport, CancellationToken cancellationToken = default);
        Task<dynamic> Schedule(int year, string dvar, CancellationToken cancellationToken = default);
        Task<dynamic> GraphStatusByMonth(int year, CancellationToken cancellationToken = default);
        /// <summary>
        /// EmassExport exists only in this contract.
        /// </summary>
        Task<dynamic> EmassExport(int intID, CancellationToken cancellationToken = default);
        Task<dynamic> MainDashboard(int intYear, CancellationToken cancellationToken);
        Task<ListView<dynamic>> StatusBoard(int intID, string strSearch, int intPage, int pageSize, CancellationToken cancellationToken = default);
        /// <summary>
        /// Search here, SearchModel in the other contract, so the two Filter signatures are not
        /// interchangeable.
        /// </summary>
        Task<ListView<dynamic>> Filter(Search search, CancellationToken cancellationToken);
        Task<IEnumerable<SecurityPlanViewModel>> QueryByCustomField(string strFieldName, string strValue, CancellationToken cancellationToken);
        Task<IEnumerable<dynamic>> GetInheritableList(CancellationToken cancellationToken);
        Task<dynamic> Graph([FromBody] Search s, CancellationToken cancellationToken);
        Task<dynamic> GraphByDate(string strGroupBy, int year, CancellationToken cancellationToken);
        Task<dynamic> UserOpenItemsDays(string strUserId, int intDays, CancellationToken cancellationToken = default);
        Task<decimal> GetComplianceScore(CancellationToken cancellationToken = default);
        Task<dynamic> GetAllCommentsBySecurityPlan(int intId, CancellationToken cancellationToken = default);
        /// <summary>
        /// MegaApi returns the same SecurityPlanAggregateResult type in both contracts.
        /// </summary>
        Task<SecurityPlanAggregateResult> MegaApi(int intId, CancellationToken cancellationToken = default);
        Task<FedRampCisCrmExportViewModel> ExportFedrampCisCrmData(int intId, CancellationToken cancellationToken = default);
        Task<dynamic> GetControlsByStatus(string status, CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns a concrete List rather than an IEnumerable, so results are already in memory
        /// when the task completes.
        /// </summary>
        Task<List<risks>> GetRelatedRisks(int sspId, CancellationToken cancellationToken = default);
        Task<List<portsProtocols>> GetRelatedPPSMs(int sspId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Callers using named arguments must write securtiyPlanId exactly as declared.
        /// </summary>
        Task<IEnumerable<NormalizedAssetViewModel>> GetAssetsForSecurityPlan(int securtiyPlanId, CancellationToken cancellationToken = default);
        Task<IEnumerable<Cryptography>> GetCryptographyForSecurityPlan(int securtiyPlanId, CancellationToken cancellationToken = default);
    }
}
