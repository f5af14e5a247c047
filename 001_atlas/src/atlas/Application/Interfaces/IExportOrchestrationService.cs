using atlas.Models;
using Atlas.Application.Modules.TemplatedExports.Models;
using Atlas.Application.Models;

namespace Atlas.Application.Interfaces;

public interface IExportOrchestrationService
{
    /// <summary>
    /// Returns null when no export has the given id.
    /// </summary>
    Task<Exports?> Find(int id, CancellationToken cancellationToken);
    Task<List<Exports>> GetList(CancellationToken cancellationToken);
    /// <summary>
    /// Exports are addressed by a string uuid for most operations, while groups use integer ids.
    /// </summary>
    Task<Exports?> FindByUuid(string uuid, CancellationToken cancellationToken);
    Task<ExportConfig> UpdateExportConfig(string uuid, ExportConfig exportConfig, CancellationToken cancellationToken);
    Task<Exports?> CreateExportConfig(ExportsCreateModel exportRecord, CancellationToken cancellationToken);
    /// <summary>
    /// Links an uploaded file to the export record by the file's string id; returns null when the
    /// uuid matches nothing.
    /// </summary>
    Task<Exports?> UpdateExportFile(string uuid, string fileId, CancellationToken cancellationToken);
    Task<List<ExportDocToken>> GetDocTokensAsync(string uuid, CancellationToken cancellationToken = default);
    Task<Exports?> UpdateExportRecord(string uuid, ExportsUpdateModel exportRecord, CancellationToken cancellationToken);
    /// <summary>
    /// Null return is distinct from an empty list, so callers must check both.
    /// </summary>
    Task<List<ExportTableTokens>?> GetWordTableTagList(string uuid, CancellationToken cancellationToken);
    Task<ExportGroups?> FindGroup(int id, CancellationToken cancellationToken);
    Task<ExportGroups?> CreateExportGroup(ExportGroupsCreateModel exportRecord, CancellationToken cancellationToken);
    Task<List<ExportGroups>> GetGroupList(CancellationToken cancellationToken);
    Task<ExportGroups?> UpdateExportGroup(int Id, ExportGroups exportRecord, CancellationToken cancellationToken);
    Task<List<Exports>> GetExportListByGroup(int GroupId, CancellationToken cancellationToken);
    /// <summary>
    /// Looks up a group by its name rather than its id; returns null when none matches.
    /// </summary>
    Task<ExportGroups?> FindByName(string groupName, CancellationToken cancellationToken);
}
