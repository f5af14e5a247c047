using System.Collections.Generic;
using System.Threading;
using atlas.Models;
using Atlas.Application.Models;
using System.Threading.Tasks;

namespace Atlas.Application.Interfaces;

/// <summary>
/// Stores and reads AI audit history entries, keyed by parent id and module name.
/// </summary>
public interface IAiAuditHistoryService
{
    /// <summary>
    ///  Gets the AI audit history with the passed parentId and moduleName
    /// </summary>
    /// <param name="parentId"> Parent model id </param>
    /// <param name="moduleName"> Module name relative to parent model </param>
    /// <returns> List of AI audit history </returns>
    Task<IEnumerable<object>> GetAllByParent(int parentId, string moduleName);
    /// <summary>
    /// Looks up a single entry by its own id.
    /// </summary>
    Task<AiAuditHistory> Find(int cmId);
    Task<AiAuditHistory> Create(AiAuditHistoryModel cm);
    Task<AiAuditHistory> Update(int cmId, AiAuditHistoryModel cm);
    /// <summary>
    /// The bool reports whether the delete succeeded.
    /// </summary>
    Task<bool> Delete(int id, CancellationToken cancellationToken);
}
