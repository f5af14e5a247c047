/*
 * Declares the contract for managing export records and export groups. Exports are looked up by
 * numeric id or uuid, and groups by id or name. Export configs, files and records can be created
 * and updated, and the document and table tokens of an export can be read by its uuid. Lookups
 * that can miss a record return nullable results.
 */
using atlas.Models;
using Atlas.Application.Modules.TemplatedExports.Models;
using Atlas.Application.Models;

namespace Atlas.Application.Interfaces;

public interface IExportOrchestrationService
{
    Task<atlas.Models.Exports?> Find(int id, CancellationToken cancellationToken);
    Task<List<atlas.Models.Exports>> GetList(CancellationToken cancellationToken);
    Task<atlas.Models.Exports?> FindByUuid(string uuid, CancellationToken cancellationToken);
    /// <summary>
    /// Returns a non-nullable ExportConfig, unlike the record-level updates, which return a
    /// nullable export.
    /// </summary>
    Task<ExportConfig> UpdateExportConfig(string uuid, ExportConfig exportConfig, CancellationToken cancellationToken);
    Task<atlas.Models.Exports?> CreateExportConfig(ExportsCreateModel exportRecord, CancellationToken cancellationToken);
    Task<atlas.Models.Exports?> UpdateExportFile(string uuid, string fileId, CancellationToken cancellationToken);
    /// <summary>
    /// Here cancellationToken defaults, so callers may omit it; the other members require it.
    /// </summary>
    Task<List<ExportDocToken>> GetDocTokensAsync(string uuid, CancellationToken cancellationToken = default);
    Task<atlas.Models.Exports?> UpdateExportRecord(string uuid, ExportsUpdateModel exportRecord, CancellationToken cancellationToken);
    Task<List<ExportTableTokens>?> GetWordTableTagList(string uuid, CancellationToken cancellationToken);
    Task<ExportGroups?> FindGroup(int id, CancellationToken cancellationToken);
    Task<ExportGroups?> CreateExportGroup(ExportGroupsCreateModel exportRecord, CancellationToken cancellationToken);
    Task<List<ExportGroups>> GetGroupList(CancellationToken cancellationToken);
    Task<ExportGroups?> UpdateExportGroup(int Id, ExportGroups exportRecord, CancellationToken cancellationToken);
    Task<List<atlas.Models.Exports>> GetExportListByGroup(int GroupId, CancellationToken cancellationToken);
    Task<ExportGroups?> FindByName(string groupName, CancellationToken cancellationToken);
}
