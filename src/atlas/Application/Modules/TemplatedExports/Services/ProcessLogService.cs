/*
 * Keeps process logs in an in-memory dictionary keyed by Guid and turns them into plain-text
 * reports. CreateProcessLog must run first, because the entry, lookup and report methods find a
 * log by its Guid and throw when it is absent; GetDetailedReport returns a message string instead.
 * Reports are built by string replacement on a fixed template and keep only entries that start
 * with a chosen prefix. SaveProcessLogAsync renders the report to a stream, wraps it as a form
 * file and hands it to the file storage service, which uploads it and then stores it.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Modules.TemplatedExports.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Text;

namespace Atlas.Application.Modules.TemplatedExports.Services
{
    using Atlas.Application.Modules.TemplatedExports.ServicesContracts;

    using Microsoft.Extensions.Logging;

    public class ProcessLogService:IProcessLogService
    {
        private readonly IFileStorageService _fileStorageService;
        private readonly ILogger<ProcessLogService> _logger;
        /// <summary>
        /// PopulateReportTemplate swaps the double-bracket placeholders. The template ends in a
        /// newline, which GetDetailedReport trims but the stream version keeps.
        /// </summary>
        private readonly string _reportTemplate =
            @"Process Log [[Uuid]]
    
Process [[ProcessName]]
[[Description]]
Start Time: [[StartTime]]
Activity:
---------
[[Entries]]
---------
";
        
        /// <summary>
        /// The dictionary is private to this class and no method here removes a log, so each
        /// created log stays for the life of the service instance.
        /// </summary>
        private Dictionary<Guid, ProcessLogBaseModel> _logs = new Dictionary<Guid, ProcessLogBaseModel>();

        public ProcessLogService(ILogger<ProcessLogService> logger, IFileStorageService fileStorageService)
        {
          _logger = logger;
          _fileStorageService = fileStorageService;
        }

        /// <summary>
        /// The default Guid.Empty means a new Guid is generated; a non-empty Guid from the caller
        /// is used as is.
        /// </summary>
        public ProcessLogBaseModel CreateProcessLog(string processName, string description, Guid uuid = new Guid())
        {
            var log = new ProcessLogBaseModel
            {
                Uuid = (uuid == Guid.Empty) ? Guid.NewGuid() : uuid,
                ProcessName = processName,
                Description = description,
                StartTime = DateTime.UtcNow,
                Entries = new List<string>()
            };

            // Dictionary.Add throws ArgumentException if a log with this Guid already exists.
            _logs.Add(log.Uuid, log);

            return log;
        }

        /// <summary>
        /// Populates the report template with the given <paramref name="procLog"/> info.
        /// </summary>
        /// <param name="procLog">Process log to report.</param>
        /// <param name="entryTypes">A comma delimited list of entries to report on. (INFO)(ERROR)(DEBUG)</param>
        /// <returns>Report</returns>
        private string PopulateReportTemplate(ProcessLogBaseModel procLog, string entryTypes = "[INFO],[ERROR],[DEBUG]")
        {
            // Parse the desired entry types
            var desiredPrefixes = !String.IsNullOrWhiteSpace(entryTypes)
                ? entryTypes.Split(',').Select(e => e.Trim()).ToList()
                : new List<string> { "[INFO]" };

            // Filter entries based on the desired prefixes
            var filteredEntries = procLog.Entries
                .Where(line => desiredPrefixes.Any(prefix => line.StartsWith(prefix)))
                .ToList();

            // Entries are matched with case-sensitive StartsWith, so with the default types an
            // entry like "info: x" is dropped. Numbering follows the filtered list, so the first
            // entry kept is "1. ..." even when earlier entries were skipped. An empty result
            // leaves the Entries section blank.
            string reportBody = _reportTemplate
                .Replace("[[ProcessName]]", procLog.ProcessName)
                .Replace("[[Description]]", procLog.Description)
                .Replace("[[StartTime]]", procLog.StartTime.ToString())
                .Replace("[[Uuid]]", procLog.Uuid.ToString())
                .Replace("[[Entries]]",
                    string.Join(
                        Environment.NewLine,
                        filteredEntries.Select((entry, index) => $"{index + 1}. {entry}")
                    )
                );
            
            return reportBody;
        }

        public ProcessLogBaseModel Find(Guid uuid)
        {
            if (_logs.TryGetValue(uuid, out var log))
            {
                return log;
            }

            throw new InvalidOperationException($"ProcLog with UUID {uuid} not found.");
        }

        public void AddEntry(Guid uuid, string entryMessage)
        {
            if (_logs.TryGetValue(uuid, out var log))
            {
                log.Entries.Add(entryMessage);
            }
            else
            {
                throw new InvalidOperationException($"ProcLog with UUID {uuid} not found.");
            }
        }

        public void AddEntries(Guid uuid, IEnumerable<string> entryMessages)
        {
            // Both checks run before the lookup, so a null or empty list throws even when the Guid
            // is unknown. ToList enumerates the input only once.
            ArgumentNullException.ThrowIfNull(entryMessages, nameof(entryMessages));

            var messageList = entryMessages.ToList();
            
            if (messageList.Count == 0)
            {
                throw new ArgumentException("List of messages cannot be empty.", nameof(entryMessages));
            }

            if (_logs.TryGetValue(uuid, out var log))
            {
                // Messages are appended in their given order after any existing entries.
                foreach (var message in messageList)
                {
                    log.Entries.Add(message);
                }
            }
            else
            {
                throw new InvalidOperationException($"ProcLog with UUID {uuid} not found.");
            }
        }

        public string GetDetailedReport(Guid uuid)
        {
            // Unlike Find and AddEntry, this method does not throw; a missing log yields a message
            // string in place of the report.
            if (!_logs.TryGetValue(uuid, out var log))
                return $"No log found for UUID: {uuid}";
            
            return PopulateReportTemplate(log).Trim();
        }

        /// <summary>
        /// Any failure, including an unknown Guid, is logged with its exception. The caller then
        /// gets a new InvalidOperationException that carries only the method name.
        /// </summary>
        public async Task SaveProcessLogAsync(Guid _processLogId, int sspId, string moduleName)
        {
            try
            {
                var processLogFileStream = GetDetailedReportAsMemoryStream(_processLogId);

                using (var processLogMemoryStream = new MemoryStream())
                {
                    // The copy lives in a stream owned by this using block, and both storage calls
                    // sit inside the block while that stream is open.
                    await processLogFileStream.FileStream.CopyToAsync(processLogMemoryStream);

                    // The form field name and the file name are both the report's download name,
                    // and the length is the full length of the copied stream.
                    IFormFile processLogFormFile = new FormFile(
                        processLogMemoryStream,
                        0,
                        processLogMemoryStream.Length,
                        processLogFileStream.FileDownloadName,
                        processLogFileStream.FileDownloadName)
                    {
                        Headers = new HeaderDictionary(),
                        ContentType = processLogFileStream.ContentType
                    };

                    // Its result is passed to SaveFileToStorage, so the upload must complete
                    // before the save.
                    var processLogFile = await _fileStorageService.UploadFile(
                        sspId,
                        moduleName,
                        processLogFormFile,
                        true);

                    await _fileStorageService.SaveFileToStorage(
                        processLogFile,
                        sspId,
                        moduleName,
                        processLogFormFile.Length,
                        processLogFormFile.ContentType);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"Error in {nameof(ProcessLogService)}.{nameof(SaveProcessLogAsync)}");
                throw new InvalidOperationException($"Error in {nameof(ProcessLogService)}.{nameof(SaveProcessLogAsync)}");
            }
        }

        /// <summary>
        /// Throws on a missing log, unlike GetDetailedReport, and keeps the untrimmed report text.
        /// </summary>
        public FileStreamResult GetDetailedReportAsMemoryStream(Guid uuid)
        {
            if (!_logs.TryGetValue(uuid, out var log))
            {
                throw new InvalidOperationException($"No log found for UUID: {uuid}");
            }

            var report = PopulateReportTemplate(log);
            // Encoding.UTF8.GetBytes writes no byte order mark, so the stream holds only the
            // report text.
            var reportBytes = Encoding.UTF8.GetBytes(report);

            // Create an in-memory stream and write the report into it
            var memoryStream = new MemoryStream();
            memoryStream.Write(reportBytes, 0, reportBytes.Length);
            memoryStream.Position = 0; // Reset the stream's position to the beginning so it can be read from the start

            // Define the file name
            var fileName = $"export_log_{DateTime.UtcNow:yyyyMMdd}.txt";

            // The name carries only the UTC date in yyyyMMdd form, so reports made on the same day
            // share a name.
            return new FileStreamResult(memoryStream, "text/plain")
            {
                FileDownloadName = fileName
            };
        }
    }
}
