/*
 * Produces Emass exports for security plans and components. Eight of the thirteen members return a
 * FileStreamResult built from an aggregate result or security plan plus the EmassExportService
 * FileMetaData, each with an optional cancellation token. The component POA&M export is exposed in
 * pieces that chain by type: GetComponents yields the component list that
 * PopulateComponentNamesForIssues takes along with the POA&M view model, and CreateWorkbook then
 * turns that view model into a workbook through a caller-supplied XlsIO IApplication.
 */
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Security.AccessControl;
using System.Threading.Tasks;
using atlas.Helpers;
using atlas.Models;
using Atlas.RepositoryContracts;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using Atlas.ResponseModels;
using Microsoft.FeatureManagement;
using Atlas.Application.Services;
using Atlas.Services;
using atlas.ViewModels;
using Syncfusion.XlsIO;

namespace Atlas.ServiceContracts;
public interface IEmassExportService
{
    /// <summary>
    /// POA&amp;M export for a security plan aggregate; it also takes the user name, which the SCF,
    /// SAR/SAP and Cybersafe plan exports do not.
    /// </summary>
    Task<FileStreamResult> ExportEmassSspPoams(SecurityPlanAggregateResult data, string strUserName, atlas.Services.EmassExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    /// <summary>
    /// Component counterpart of the plan POA&amp;M export, taking a ComponentAggregateResult and
    /// also the user name.
    /// </summary>
    Task<FileStreamResult> ExportEmassComponentPoams(ComponentAggregateResult data, string strUserName, atlas.Services.EmassExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    /// <summary>
    /// The component POA&amp;M export in steps: the POA&amp;M items among the issues, the selected component,
    /// the items of the selected components given their component, and the workbook of the current user.
    /// </summary>
    List<issues> ApplyFilter(List<issues> issues);
    /// <summary>
    /// Loads components for a tenant and component id; its list is what
    /// PopulateComponentNamesForIssues expects.
    /// </summary>
    Task<List<Components>> GetComponents(int tenantId, int componentId, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes the component list and the POA&amp;M view model and returns no value, so any names it
    /// resolves must land on the passed view model or elsewhere.
    /// </summary>
    Task PopulateComponentNamesForIssues(EmassPoamsExportViewModel poam, List<Components> components, CancellationToken cancellationToken = default);
    /// <summary>
    /// Synchronous, and returns an IActionResult rather than a FileStreamResult; the caller
    /// supplies the XlsIO application the workbook is created in.
    /// </summary>
    IActionResult CreateWorkbook(IApplication application, EmassPoamsExportViewModel poam);
    /// <summary>
    /// Ports-and-protocols export for a plan from view-model rows; the USN variant below shares the
    /// same signature.
    /// </summary>
    Task<FileStreamResult> EmassPPSMExport(security_plans ssp, IEnumerable<PortsProtocolsViewModel> ports, atlas.Services.EmassExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    Task<FileStreamResult> EmassUSNPPSMExport(security_plans ssp, IEnumerable<PortsProtocolsViewModel> ports, atlas.Services.EmassExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    /// <summary>
    /// Hardware and software list export built from the plan and its asset list.
    /// </summary>
    Task<FileStreamResult> ExportEmassHwSwListExport(security_plans sp, IEnumerable<Atlas.Models.assets> assetList, atlas.Services.EmassExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    /// <summary>
    /// The SCF, SAR/SAP and Cybersafe exports all take only the security plan aggregate and the
    /// metadata.
    /// </summary>
    Task<FileStreamResult> ExportEmassSCF(SecurityPlanAggregateResult data, atlas.Services.EmassExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    Task<FileStreamResult> ExportEmassSARSAP(SecurityPlanAggregateResult data, atlas.Services.EmassExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    Task<FileStreamResult> ExportEmassCybersafe(SecurityPlanAggregateResult data, atlas.Services.EmassExportService.FileMetaData fileMetaData, CancellationToken cancellationToken = default);
    /// <summary>
    /// Unlike the other exports, takes only a security plan id and returns a boolean instead of a
    /// file stream.
    /// </summary>
    Task<bool> ExportEmassSlcm(int securityPlanId, CancellationToken cancellationToken = default);
}
