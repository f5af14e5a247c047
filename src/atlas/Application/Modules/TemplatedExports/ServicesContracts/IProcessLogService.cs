using Atlas.Application.Modules.TemplatedExports.Models;
using Microsoft.AspNetCore.Mvc;

namespace Atlas.Application.Modules.TemplatedExports.ServicesContracts;

public interface IProcessLogService
{
    ProcessLogBaseModel CreateProcessLog(string processName, string description, Guid uuid = new Guid());
    ProcessLogBaseModel Find(Guid uuid);
    void AddEntry(Guid uuid, string entryMessage);
    void AddEntries(Guid uuid, IEnumerable<string> entryMessages);
    string GetDetailedReport(Guid uuid);
    Task SaveProcessLogAsync(Guid _processLogId, int sspId, string moduleName);
    FileStreamResult GetDetailedReportAsMemoryStream(Guid uuid);
}
