using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Modules.TemplatedExports.ServicesContracts;

public interface IExportConfigService
{
    Task<FileStreamResult> GenerateExport(int exportId, int sspId, IDictionary<string, string> queryParameters, Guid exportLogUuid = default, CancellationToken cancellationToken = default);
}
