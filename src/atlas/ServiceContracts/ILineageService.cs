/*
 * Lineage lookups for issue, assessment and risk records by id, each returning a success flag.
 * Only IssueLookup has an overload without a user name; the other lookups always require one.
 */
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;

namespace Atlas.ServiceContracts;

public interface ILineageService
{
    Task<bool> IssueLookup(int intRecordId, string strUser, CancellationToken cancellationToken = default);
    Task<bool> IssueLookup(int intRecordId, CancellationToken cancellationToken = default);
    Task<bool> AssessmentLookup(int intRecordId, string strUser, CancellationToken cancellationToken = default);
    Task<bool> RiskLookup(int intRecordId, string strUser, CancellationToken cancellationToken = default);
}
