/*
 * Manages export templates and export groups stored through the data repository, and reads the
 * Word templates those exports point to. List methods return only Active rows, while the Find
 * methods match by id, UUID or name without that filter. Create and update methods stamp audit
 * fields from the request context, and check an export's JSON config with ValidateExportConfig
 * before storing it. Updates read the row once to resolve its Id, then fetch it again with
 * ReadRecordForUpdate, change it and save it with AddOrUpdate. Two scanning methods download the
 * linked .docx template and collect the tokens between the start and end delimiters, which default
 * to "<" and ">".
 */
using atlas.Models;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Modules.TemplatedExports.Models;
using Atlas.Models;
using Atlas.RepositoryContracts;
using AutoMapper;
using LinqKit;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Syncfusion.DocIO.DLS;
using Syncfusion.XlsIO;
using System.Text.RegularExpressions;

namespace Atlas.Application.Services;

// Atlas.Exports (the OSCAL export namespace) would otherwise hide the model of that name here.
using Exports = atlas.Models.Exports;


/// <summary>
/// Failures are handled in more than one way. Some methods return null after logging.
/// UpdateExportConfig logs and throws a generic InvalidOperationException. The scanning methods and
/// UpdateExportRecord throw directly, so callers must handle both nulls and exceptions.
/// </summary>
public class ExportOrchestrationService : IExportOrchestrationService
{
    private readonly ILogger<ExportOrchestrationService> _logger;
    private readonly IAtlasDataRepository _dataRepository;
    private readonly IFileStorageService _fileStorageService;
    private readonly RequestContext _requestContext;
    /// <summary>
    /// The scanning methods look for these in their escaped form, "\&lt;" and "\&gt;", inside the
    /// default pattern, and swap in the configured delimiters there.
    /// </summary>
    private const string StartTokenDefault = "<";
    private const string EndTokenDefault = ">";

    public ExportOrchestrationService(ILogger<ExportOrchestrationService> logger, 
        IAtlasDataRepository dataRepository,
        IFileStorageService fileStorageService,
        RequestContextAccessor requestContextAccessor)
    {
        _logger = logger;
        _dataRepository = dataRepository;
        _fileStorageService = fileStorageService;
        // The request context is taken once when the service is built. Its UserId fills
        // CreatedById and LastUpdatedById, and its TenantId fills TenantsId on new records.
        _requestContext = requestContextAccessor.RequestContext;
    }

    /// <summary>
    /// Returns one entry per table in the template, in document order, with the tokens found in
    /// that table's cells. It throws when the export, its file id or a .docx name is missing.
    /// </summary>
    public async Task<List<ExportTableTokens>> GetWordTableTagList(string uuid, CancellationToken cancellationToken)
    {
        List<ExportTableTokens> TableTokens = new List<ExportTableTokens>();
        // The lazy ".*?" stops at the first closing delimiter. For the text "<A> and <B>" this
        // gives two matches, "<A>" and "<B>", rather than one match spanning both, and each match
        // keeps its delimiters.
        string regexSearchStr = @"\<(.*?)\>";
        atlas.Models.Exports exportRecordFromDb = await FindByUuid(uuid, cancellationToken);
        if (exportRecordFromDb == null)
        {
            _logger.LogError("Error in FindByUuid - record not found");
            throw new InvalidOperationException("Error in ExportOrchestrationService.GetTableTagList - record not found.");
        }
        if (exportRecordFromDb.FilesId == null)
        {
            _logger.LogError("Error in retrieving template - file not found");
            throw new InvalidOperationException("Error in ExportOrchestrationService.GetTableTagList - template not found.");
        }
        // GetFile returns the stored file's metadata. Its ParentId, ParentModule,
        // TrustedStorageName and FileHash are what DownloadFile needs later to fetch the content.
        files fileObj = await _fileStorageService.GetFile(exportRecordFromDb.FilesId);

        // This passes whenever ".docx" appears anywhere in the display name, not only at its end.
        if (!fileObj.TrustedDisplayName.Contains(".docx"))
        {
            _logger.LogError("Error in retrieving template - template is not .docx. type");
            throw new InvalidOperationException("Error in TemplatedExportsController.GetTableTagList - template is not .docx type.");
        }

        // get start and end delimiter here
        if (!string.IsNullOrEmpty(exportRecordFromDb.ExportConfig))
        {
            // Only StartDelimiter and EndDelimiter are read here. A config that sets neither
            // leaves the default "<" and ">" pattern.
            ExportConfig exportConfigObj = JsonConvert.DeserializeObject<ExportConfig>(exportRecordFromDb.ExportConfig);
            if (!string.IsNullOrEmpty(exportConfigObj.StartDelimiter))
            {
                // The configured delimiter is escaped before it replaces "\<" in the pattern, so a
                // delimiter such as "{{" or "[" is matched as plain text.
                // Replace swaps every "\<" in the pattern, so a start delimiter is applied before
                // the end one.
                regexSearchStr = regexSearchStr.Replace(@"\" + StartTokenDefault, Regex.Escape(exportConfigObj.StartDelimiter));
            }
            if (!string.IsNullOrEmpty(exportConfigObj.EndDelimiter))
            {
                // Replacing "\>" runs after the start delimiter is in place; an escaped start
                // delimiter containing ">" has no "\>", so it is left as it is.
                regexSearchStr = regexSearchStr.Replace(@"\" + EndTokenDefault, Regex.Escape(exportConfigObj.EndDelimiter));
            }
        }

        Stream docStream = await _fileStorageService.DownloadFile(fileObj.ParentId, fileObj.ParentModule, fileObj.TrustedStorageName, fileObj.FileHash);
        // The whole template is loaded into memory as a DocIO document before its tables are
        // walked.
        WordDocument wordDocument = new WordDocument(docStream, Syncfusion.DocIO.FormatType.Docx);


        int sectionIdx = 0;
        // The table index runs across all sections and is not reset per section. If section 1 has
        // two tables (offsets 0 and 1), the first table of section 2 gets offset 2.
        int tableIdx = 0;
        foreach (WSection section in wordDocument.Sections)
        {
            foreach (WTable table in section.Tables)
            {
                // Tags are collected per table in reading order, row by row, cell by cell,
                // paragraph by paragraph. Repeats are kept, so a token used twice appears twice.
                List<string> tableTagList = new List<string>();
                foreach (WTableRow row in table.Rows)
                {
                    foreach (WTableCell cell in row.Cells)
                    {
                        foreach (WParagraph para in cell.Paragraphs)
                        {
                            // Matching runs on each paragraph's text separately, so a token whose
                            // delimiters sit in different paragraphs is not found. Each match pass
                            // is given a 30-second timeout.
                            string paraText = para.Text;
                            MatchCollection coll = Regex.Matches(paraText, regexSearchStr, RegexOptions.None, TimeSpan.FromMilliseconds(30000));
                            foreach (Match m in coll)
                            {
                                tableTagList.Add(m.Value);
                            }
                        }
                    }
                }
                // An entry is added for every table, even one with no tags, in which case
                // TableTags is an empty list.
                ExportTableTokens newTableEntity = new ExportTableTokens();
                newTableEntity.TableOffset = tableIdx;
                newTableEntity.TableTags = tableTagList;
                // An empty or missing table title is reported as "Not Specified".
                newTableEntity.TableName = !string.IsNullOrEmpty(table.Title) ? table.Title : "Not Specified";
                TableTokens.Add(newTableEntity);
                tableIdx += 1;
            }
            sectionIdx += 1;
        }


        return TableTokens;
    }

    public async Task<List<Exports>> GetList(CancellationToken cancellationToken)
    {
        // Inactive exports are excluded, and the list is materialised before it is returned.
        IQueryable<Exports> query = _dataRepository.Read<Exports>(cancellationToken: cancellationToken).Where(x => x.Active);
        List<Exports> exportRecords = await query.ToListAsync(cancellationToken);
        return exportRecords;
    }

    public async Task<List<Exports>> GetExportListByGroup(int GroupId, CancellationToken cancellationToken)
    {
        // Both conditions must hold: the export belongs to the given group and is Active.
        IQueryable<Exports> query = _dataRepository.Read<Exports>(cancellationToken: cancellationToken).
            Where(x => x.GroupId.Equals(GroupId)).
            Where(x => x.Active);
        List<Exports> exportRecords = await query.ToListAsync(cancellationToken);
        return exportRecords;
    }

    public async Task<List<ExportGroups>> GetGroupList(CancellationToken cancellationToken)
    {
        IQueryable<ExportGroups> query = _dataRepository.Read<ExportGroups>(cancellationToken: cancellationToken).Where(x => x.Active);
        List<ExportGroups> exportGroupRecords = await query.ToListAsync(cancellationToken);
        return exportGroupRecords;
    }

    /// <summary>
    /// Exact name match, returning the first hit or null. Inactive groups are not filtered out
    /// here.
    /// </summary>
    public async Task<ExportGroups?> FindByName(string groupName, CancellationToken cancellationToken)
    {
        ExportGroups? exportGroup = await _dataRepository.Read<ExportGroups>(cancellationToken: cancellationToken).FirstOrDefaultAsync(x => x.Name == groupName, cancellationToken);
        return exportGroup;
    }
    public async Task<ExportGroups?> FindGroup(int id, CancellationToken cancellationToken)
    {
        ExportGroups? exportGroup = await _dataRepository.Read<ExportGroups>(cancellationToken: cancellationToken).FirstOrDefaultAsync(x => x.Id == id, cancellationToken);
        return exportGroup;
    }
    public async Task<Exports?> Find(int id, CancellationToken cancellationToken)
    {
        Exports? exportRecord = await _dataRepository.Read<Exports>(cancellationToken: cancellationToken).FirstOrDefaultAsync(x => x.Id == id, cancellationToken);      
        return exportRecord;
    }

    public async Task<Exports?> FindByUuid(string uuid, CancellationToken cancellationToken)
    {
        Exports? entity = await _dataRepository.Read<Exports>(cancellationToken: cancellationToken).FirstOrDefaultAsync(x => x.UUID == uuid, cancellationToken);        
        return entity;
    }

    /// <summary>
    /// Returns null when no export has the UUID. It throws when the incoming config fails
    /// validation, before any field is changed.
    /// </summary>
    public async Task<Exports?> UpdateExportRecord(string uuid, ExportsUpdateModel exportRecord, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(uuid);
        ArgumentNullException.ThrowIfNull(exportRecord);

        Exports? entity = await _dataRepository.Read<Exports>(cancellationToken: cancellationToken).Where(x => x.UUID == uuid).FirstOrDefaultAsync(cancellationToken);
        if (entity == null) return null;
        // The first query only resolves the Id. The row that is changed and saved is the one
        // returned here.
        Exports exportRecordFromDb = await _dataRepository.ReadRecordForUpdate<Exports>(entity.Id, cancellationToken: cancellationToken);
        // A null or empty ExportConfig is not deserialised; the null object skips validation below
        // and is stored as an empty string.
        ExportConfig? exportConfigObj = string.IsNullOrEmpty(exportRecord.ExportConfig) ? null : JsonConvert.DeserializeObject<ExportConfig>(exportRecord.ExportConfig);

        // validate inbound config object
        if (!string.IsNullOrEmpty(exportRecord.ExportConfig))
        {           
            // An empty result means the config passed every check. Otherwise the message holds one
            // line per failed check.
            string validationResults = ValidateExportConfig(exportConfigObj);
            if (validationResults != string.Empty)
            {
                throw new InvalidOperationException(validationResults);
            }
        }

        // Every editable field is overwritten from the model, including with nulls if the model
        // holds them. FilesId is left untouched.
        exportRecordFromDb.Active = exportRecord.Active;
        exportRecordFromDb.IsPublic = exportRecord.IsPublic;
        exportRecordFromDb.Name = exportRecord.Name;
        exportRecordFromDb.Version = exportRecord.Version;
        exportRecordFromDb.GroupId = exportRecord.GroupId;
        exportRecordFromDb.Description = exportRecord.Description;
        // Newtonsoft serialises a null object as the text "null", so a missing config is stored as
        // an empty string. Otherwise the re-serialised object is stored rather than the incoming
        // text.
        exportRecordFromDb.ExportConfig = JsonConvert.SerializeObject(exportConfigObj) != "null" ? JsonConvert.SerializeObject(exportConfigObj) : string.Empty;
        exportRecordFromDb.DateLastUpdated = DateTime.UtcNow;
        exportRecordFromDb.LastUpdatedById = _requestContext.UserId;
        await _dataRepository.AddOrUpdate(exportRecordFromDb, cancellationToken);
        return exportRecordFromDb;
    }
    /// <summary>
    /// Returns null when no group has the Id. Otherwise it copies Active, IsPublic, Name and
    /// Description onto the stored group and stamps the audit fields.
    /// </summary>
    public async Task<ExportGroups?> UpdateExportGroup(int Id, ExportGroups exportRecord, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(Id);
        ArgumentNullException.ThrowIfNull(exportRecord);

        ExportGroups? entity = await _dataRepository.Read<ExportGroups>(cancellationToken: cancellationToken).Where(x => x.Id == Id).FirstOrDefaultAsync(cancellationToken);
        if (entity == null) return null;
        
        ExportGroups exportGroupRecordFromDb = await _dataRepository.ReadRecordForUpdate<ExportGroups>(entity.Id, cancellationToken: cancellationToken);

        exportGroupRecordFromDb.Active = exportRecord.Active;
        exportGroupRecordFromDb.IsPublic = exportRecord.IsPublic;
        exportGroupRecordFromDb.Name = exportRecord.Name;
        exportGroupRecordFromDb.Description = exportRecord.Description;

        exportGroupRecordFromDb.DateLastUpdated = DateTime.UtcNow;
        exportGroupRecordFromDb.LastUpdatedById = _requestContext.UserId;
        await _dataRepository.AddOrUpdate(exportGroupRecordFromDb, cancellationToken);
        return exportGroupRecordFromDb;
    }

    /// <summary>
    /// Replaces only the ExportConfig column of the export with this UUID. It throws when the UUID
    /// is unknown or validation fails, after the catch below has converted the exception.
    /// </summary>
    public async Task<ExportConfig?> UpdateExportConfig(string uuid, ExportConfig exportConfig, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(exportConfig);
        try
        {
            string user = _requestContext.UserId;
            Exports? entity = await _dataRepository.Read<Exports>(cancellationToken: cancellationToken)
                                                .Where(x => x.UUID == uuid)
                                                .FirstOrDefaultAsync(cancellationToken);

            if (entity == null)
            {
                throw new InvalidOperationException("UUID, " + uuid + " was not found in Exports table." + "");
            }

            Exports exportRecordFromDb = await _dataRepository.ReadRecordForUpdate<Exports>(entity.Id, cancellationToken: cancellationToken);

            // validate inbound config object
            string validationResults = ValidateExportConfig(exportConfig);
            if (validationResults != string.Empty)
            {
                throw new InvalidOperationException(validationResults);
            }

            // The object is stored as JSON, and the value returned is that JSON parsed again, a
            // new object rather than the argument.
            exportRecordFromDb.ExportConfig = JsonConvert.SerializeObject(exportConfig);
            exportRecordFromDb.DateLastUpdated = DateTime.UtcNow;
            exportRecordFromDb.LastUpdatedById = user;
            await _dataRepository.AddOrUpdate(exportRecordFromDb, cancellationToken);
            return JsonConvert.DeserializeObject<ExportConfig>(exportRecordFromDb.ExportConfig);
        }
        catch (Exception ex)
        {
            // Every exception inside the try is logged and replaced with the same generic message,
            // including not-found, validation and cancellation. Callers therefore don't see the
            // validation text. The null-argument check above sits outside the try and propagates
            // unchanged.
            _logger.LogError(ex, "Error in ExportOrchestrationService.UpdateExportConfig");
            throw new InvalidOperationException("Error in ExportOrchestrationService.UpdateExportConfig");
        }
    }

    /// <summary>
    /// Points the export at a different template file. An unknown UUID or any other failure is
    /// logged and results in null instead of an exception.
    /// </summary>
    public async Task<Exports?> UpdateExportFile(string uuid, string fileId, CancellationToken cancellationToken)
    {        
        try
        {
            Exports? entity = await _dataRepository.Read<Exports>(cancellationToken: cancellationToken)
                                                .Where(x => x.UUID == uuid)
                                                .FirstOrDefaultAsync(cancellationToken);

            if (entity == null)
            {
                throw new InvalidOperationException("UUID, " + uuid + " was not found in Exports table." + "");
            }

            Exports exportRecordFromDb = await _dataRepository.ReadRecordForUpdate<Exports>(entity.Id, cancellationToken: cancellationToken);
                                    
            // The file id is stored as given, with no lookup against file storage.
            exportRecordFromDb.FilesId = fileId;            
            exportRecordFromDb.DateLastUpdated = DateTime.UtcNow;
            exportRecordFromDb.LastUpdatedById = _requestContext.UserId;
            await _dataRepository.AddOrUpdate(exportRecordFromDb, cancellationToken);
            return exportRecordFromDb;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in ExportOrchestrationService.UpdateExportFile");
            return null;
        }        
    }

    public async Task<ExportGroups?> CreateExportGroup(ExportGroupsCreateModel exportGroupRecord, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(exportGroupRecord);
        try
        {
            // New groups always start public and active with a fresh UUID, whatever the input
            // model contains. The group's tenant comes from the request context.
            ExportGroups newRecord = new ExportGroups
            {
                UUID = Guid.NewGuid().ToString(),
                Description = exportGroupRecord.Description,
                Name = exportGroupRecord.Name,
                IsPublic = true,
                Active = true,
                CreatedById = _requestContext.UserId,                
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                LastUpdatedById = _requestContext.UserId,                
                TenantsId = _requestContext.TenantId                
            };

            await _dataRepository.AddOrUpdate(newRecord, cancellationToken);
            return newRecord;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in ExportOrchestrationService.CreateExportGroup");
            return null;
        }        
    }

    /// <summary>
    /// Creates an export and returns it, or null on any failure. A config that fails validation
    /// throws inside the try, so it also ends as a logged null.
    /// </summary>
    public async Task<Exports?> CreateExportConfig(ExportsCreateModel exportRecord, CancellationToken cancellationToken)
    {
        ArgumentNullException.ThrowIfNull(exportRecord);
        try
        {
            string exportConfigJsonObject = exportRecord.ExportConfig;
            if (!string.IsNullOrEmpty(exportConfigJsonObject))
            {
                // Unlike UpdateExportRecord, the incoming JSON text itself is stored below, not a
                // re-serialised copy.
                ExportConfig exportConfigObj = JsonConvert.DeserializeObject<ExportConfig>(exportConfigJsonObject);       // validate inbound config object
                string validationResults = ValidateExportConfig(exportConfigObj);
                if (!string.IsNullOrEmpty(validationResults))
                {
                    throw new InvalidOperationException(validationResults);
                }
            }
            else
            {
                exportConfigJsonObject = string.Empty;
            }

            // An empty file id is turned into null, which changes the caller's model. The scanning
            // methods then report "template not found" for this export.
            if (string.IsNullOrEmpty(exportRecord.FilesId)) { exportRecord.FilesId = null;  }

            // Audit fields for creation and last update are set together to the same user. They
            // are also set to two separate UtcNow readings.
            Exports newRecord = new Exports
            {                
                UUID = Guid.NewGuid().ToString(),                
                Version = exportRecord.Version,
                Description = exportRecord.Description,
                Name = exportRecord.Name,
                ExportConfig = exportConfigJsonObject,
                FilesId = exportRecord.FilesId,
                GroupId = exportRecord.GroupId,
                IsPublic = true,
                Active = true,
                CreatedById = _requestContext.UserId,
                DateCreated = DateTime.UtcNow,
                DateLastUpdated = DateTime.UtcNow,
                LastUpdatedById = _requestContext.UserId,
                TenantsId = _requestContext.TenantId
            };

            await _dataRepository.AddOrUpdate(newRecord, cancellationToken);
            return newRecord;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error in ExportOrchestrationService.CreateExportConfig");
            return null;
        }        
    }

    /// <summary>
    /// Scans the whole template, not just tables, and returns each distinct token with its
    /// occurrence count, in order of first appearance. The lookup, delimiter and .docx checks match
    /// GetWordTableTagList.
    /// </summary>
    public async Task<List<ExportDocToken>> GetDocTokensAsync(string uuid, CancellationToken cancellationToken = default)
    {
        List<ExportDocToken> exportDocTokens = new List<ExportDocToken>();
        string regexSearchStr = @"\<(.*?)\>";
        atlas.Models.Exports exportRecordFromDb = await FindByUuid(uuid, cancellationToken);
        if (exportRecordFromDb == null)
        {
            _logger.LogError("Error in FindByUuid - record not found");
            throw new InvalidOperationException("Error in ExportOrchestrationService.GetDocTokensAsync - record not found.");
        }
        if (exportRecordFromDb.FilesId == null)
        {
            _logger.LogError("Error in retrieving template - file not found");
            throw new InvalidOperationException("Error in ExportOrchestrationService.GetDocTokensAsync - template not found.");
        }
        files fileObj = await _fileStorageService.GetFile(exportRecordFromDb.FilesId);

        if (!fileObj.TrustedDisplayName.Contains(".docx"))
        {
            _logger.LogError("Error in retrieving template - template is not .docx. type");
            throw new InvalidOperationException("Error in TemplatedExportsController.GetDocTokensAsync - template is not .docx type.");
        }

        // get start and end delimiter here
        if (!string.IsNullOrEmpty(exportRecordFromDb.ExportConfig))
        {
            ExportConfig exportConfigObj = JsonConvert.DeserializeObject<ExportConfig>(exportRecordFromDb.ExportConfig);
            if (!string.IsNullOrEmpty(exportConfigObj.StartDelimiter))
            {                
                regexSearchStr = regexSearchStr.Replace(@"\" + StartTokenDefault, Regex.Escape(exportConfigObj.StartDelimiter));
            }
            if (!string.IsNullOrEmpty(exportConfigObj.EndDelimiter))
            {
                regexSearchStr = regexSearchStr.Replace(@"\" + EndTokenDefault, Regex.Escape(exportConfigObj.EndDelimiter));
            }
        }

        Stream docStream = await _fileStorageService.DownloadFile(fileObj.ParentId, fileObj.ParentModule, fileObj.TrustedStorageName, fileObj.FileHash);
        WordDocument wordDocument = new WordDocument(docStream, Syncfusion.DocIO.FormatType.Docx);
        // FindAll searches the entire document with a 90-second timeout per regex match attempt.
        // Each result's SelectedText is the matched token including its delimiters.
        TextSelection[] tagMatches = wordDocument.FindAll(new Regex(regexSearchStr, RegexOptions.None, TimeSpan.FromMilliseconds(90000)));
        // A null result is treated as no matches and raised as an error.
        if (tagMatches != null)
        {
            string[] tagList = new string[tagMatches.Length];
            int tagListCount = 0;
            int distinctTagCount = 0;

            // For matches "<A>", "<B>", "<A>", the list ends as A with 2 occurrences and B with 1,
            // and distinctTagCount is 2.
            for (int tagIdx = 0; tagIdx < tagMatches.Length; tagIdx++)
            {
                tagListCount += 1;
                tagList[tagIdx] = tagMatches[tagIdx].SelectedText;
                if (!WasOccurrenceCountUpdated(exportDocTokens, tagList[tagIdx]))
                {
                    ExportDocToken exportDocToken = new ExportDocToken();
                    exportDocToken.TokenValue = tagList[tagIdx];
                    exportDocToken.Occurrences = 1;
                    distinctTagCount += 1;
                    exportDocTokens.Add(exportDocToken);                  
                }
            }

            // The distinct count goes to standard output, not the logger.
            Console.WriteLine("{0} Distinct tags found in document.", distinctTagCount);
        }
        else
        {
            _logger.LogError("Error in GetDocTokensAsync - no tags matching criteria found");
            throw new InvalidOperationException("Error in ExportOrchestrationServices.GetDocTokensAsync - no tags matching criteria found.");
        }

        return exportDocTokens;
    }

    /// <summary>
    /// Finds the first token with exactly this value (case-sensitive) and increments its count,
    /// returning true. It returns false when none exists, leaving the caller to add a new entry.
    /// Each call scans the list from the start.
    /// </summary>
    static private bool WasOccurrenceCountUpdated(List<ExportDocToken> tokenList, string tokenCurrent)
    {
        foreach (ExportDocToken token in tokenList)
        {
            if (token.TokenValue == tokenCurrent)
            {
                token.Occurrences += 1;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Collects every failed check instead of stopping at the first one. The result is an empty
    /// string when all pass, and otherwise one line per failure ended by AppendLine.
    /// </summary>
    private static string ValidateExportConfig(ExportConfig exportConfig)
    {
        var builder = new System.Text.StringBuilder();

        // Names are trimmed before the check, so a name made only of whitespace counts as missing.
        if (string.IsNullOrEmpty(exportConfig.ExportConfigName?.Trim()))
        {
            builder.AppendLine("ExportConfigName is required.");
        }

        if (exportConfig.Sequences == null || exportConfig.Sequences.Count == 0)
        {
            builder.AppendLine("At least one sequence is required.");
        }
        else
        {
            // Sequences are reported with 1-based numbers. A nameless second sequence yields
            // "Sequence 2: Name is required."
            for (int i = 0; i < exportConfig.Sequences.Count; i++)
            {
                Sequence? seq = exportConfig.Sequences[i];
                if (string.IsNullOrEmpty(seq.Name?.Trim()))
                {
                    builder.AppendLine($"Sequence {i + 1}: Name is required.");
                }
            }
        }

        return builder.ToString();
    }

}
