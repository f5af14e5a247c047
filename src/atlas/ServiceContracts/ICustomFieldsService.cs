/*
 * Reads custom field definitions and stored values scoped by module and tenant: the definitions
 * for a module, the values attached to one record, and one definition by id.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;

namespace Atlas.ServiceContracts;

public interface ICustomFieldsService
{
    Task<List<customFieldsData>> GetCustomFieldsData(int moduleId, int tenantId, int recordId,
        CancellationToken cancellationToken = default);
    Task<List<customFields>> GetCustomFieldsByModule(int moduleId, int tenantId, CancellationToken cancellationToken = default);
    Task<customFields> GetCustomField(int customFieldId, CancellationToken cancellationToken = default);
}
