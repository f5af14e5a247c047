using System.Collections;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using AutoMapper;
using Atlas.Application.Interfaces;
using Atlas.Application.Models;
using Atlas.Application.Modules.TemplatedExports.Models;
using Atlas.Application.Modules.TemplatedExports.ServicesContracts;
using Atlas.Application.Serialization;
using Atlas.ExportModels;
using Atlas.ResponseModels;
using atlas.Models;
using HtmlAgilityPack;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIORenderer;
using Syncfusion.XlsIO;

using Html = HtmlAgilityPack.HtmlDocument;


namespace Atlas.TemplatedExports;

public class ExportConfigService : IExportConfigService
{
    /// <summary>
    /// Default token delimiters. The constructor builds its first token regex from them, and
    /// ReplaceDocImagesAsync rewrites an image label's configured delimiters into this pair.
    /// </summary>
    private const string DefaultStartReplacementToken = "{{";
    private const string DefaultEndReplacementToken = "}}";
    /// <summary>
    /// Serves both as the DataElement.TokenType that marks image tokens and as the text
    /// IsValidImageFile requires inside a file's MIME type, as in "image/png".
    /// </summary>
    private const string ImageTokenType = "image";
    /// <summary>
    /// TokenType values that mark checkbox tokens. "chkbox" becomes one checkbox control;
    /// "chkboxYN" becomes a Yes box and a No box, exactly one of which is checked.
    /// </summary>
    private const string CheckBoxTokenType = "chkbox";
    private const string CheckBoxYNTokenType = "chkboxYN";
    /// <summary>
    /// Sentinel that GetQueryParameters returns for a missing or non-integer query parameter. The
    /// entityframework branches of GetDataObjectData compare against it before building a query.
    /// </summary>
    private const int BadParameter = -1;
    /// <summary>
    /// Placeholder replaced in the finished Word document with documentTitle, the Subject read from
    /// the built-in document properties.
    /// </summary>
    private const string documentTitleTag = "{DOCUMENTTITLE}";
    /// <summary>
    /// Scratch document paths, relative to the working directory, that the PCI generators create
    /// and delete within one call.
    /// </summary>
    private const string TempMergeDocx = "Resources/GeneralTemplates/TempMerge.docx";
    private const string TempSectionMergeDocx = "Resources/GeneralTemplates/SectionTempMerge.docx";
    private const string SummaryMergeDocx = "Resources/GeneralTemplates/MergeDocument.docx";

    private readonly ILogger<ExportConfigService> _logger;
    private readonly IExportOrchestrationService _exportOrchestrationService;
    private readonly IFileStorageService _fileStorageService;
    private readonly IAssessmentService _assetAssessmentService;
    private readonly IAssetService _assetService;
    private readonly IIssueService _issueService;
    private readonly ISecurityPlanService _securityPlanService;
    private readonly IMasterAssessmentService _masterAssessmentService;
    private readonly IProcessLogService _exportLogService;
    private readonly IReportBuilderService _reportBuilderService;
    private readonly IControlImplementationService _controlImplementationService;
    private readonly IControlObjectiveService _controlObjectiveService;
    private readonly IControlTestPlanService _controlTestPlanService;
    private readonly IEvidenceService _evidenceService;


    private readonly IMapper _mapper;

    private readonly IImplementationObjectiveService _implementationObjectiveService;
    private readonly IControlTestsService _controlTestsService;
    private readonly IExportDataService _exportDataService;

    /// <summary>
    /// Per-call state set by GenerateExport. The security plan id filters most entity and
    /// report-builder queries below.
    /// </summary>
    private int _sspId;
    /// <summary>
    /// Query parameters of the request. The assessment-based sources and markup generators read the
    /// integer "MasterAssessmentId" from here.
    /// </summary>
    private IDictionary<string, string> _queryParameters;
    /// <summary>
    /// Process log created at the start of GenerateExport. Every AddEntry call uses its Uuid, so it
    /// must be set before any logging helper runs.
    /// </summary>
    private ProcessLogBaseModel _exportLog;
    /// <summary>
    /// Matches one data token: the start delimiter, the shortest run of characters, then the end
    /// delimiter. It is set in the constructor and rebuilt for each export in GenerateExport, and
    /// the token scanners read it.
    /// </summary>
    private Regex _allDataTokenRegex;

    /// <summary>
    /// Filled from the Subject built-in property during
    /// ReplaceDataTokensInBuiltinDocumentProperties. It is written over the {DOCUMENTTITLE} tag
    /// after the table of contents update, and stays empty when no sequence reaches that step.
    /// </summary>
    private string documentTitle = string.Empty;
    /// <summary>
    /// The two trailing string parameters supply the delimiters for the token regex built below;
    /// they default to "{{" and "}}".
    /// </summary>
    public ExportConfigService(
        ILogger<ExportConfigService> logger,
        IExportOrchestrationService exportOrchestrationService,
        IFileStorageService fileStorageService,
        IAssessmentService assetAssessmentService,
        IAssetService assetService,
        IIssueService issueService,
        ISecurityPlanService securityPlanService,
        IMasterAssessmentService masterAssessmentService,
        IProcessLogService exportLogService
        ,
        IReportBuilderService reportBuilderService,
        IMapper mapper,
        IControlImplementationService controlImplementationService,
        IControlObjectiveService controlObjectiveService,
        IControlTestPlanService controlTestPlanService
        ,
        IImplementationObjectiveService implementationObjectiveService,
        IControlTestsService controlTestsService,
        IEvidenceService evidenceService,
        IExportDataService exportDataService
        , string startReplacementToken = DefaultStartReplacementToken, string endReplacementToken = DefaultEndReplacementToken
    )
    {
        _logger = logger;
        _exportOrchestrationService = exportOrchestrationService;
        _fileStorageService = fileStorageService;
        _assetAssessmentService = assetAssessmentService;
        _assetService = assetService;
        _issueService = issueService;
        _securityPlanService = securityPlanService;
        _masterAssessmentService = masterAssessmentService;
        _exportLogService = exportLogService;
        _reportBuilderService = reportBuilderService;
        _mapper = mapper;
        _controlImplementationService = controlImplementationService;
        _controlObjectiveService = controlObjectiveService;
        _controlTestPlanService = controlTestPlanService;
        _implementationObjectiveService = implementationObjectiveService;
        _controlTestsService = controlTestsService;
        _evidenceService = evidenceService;
        _exportDataService = exportDataService;
        // The lazy ".*?" stops at the first end delimiter, so "{{A}} and {{B}}" yields the two
        // tokens "{{A}}" and "{{B}}" rather than one match spanning both. "." also excludes
        // newlines, so a token broken across lines is not matched.
        var startStr = startReplacementToken + ".*?" + endReplacementToken;
        // A three-second match timeout bounds each regex operation on long document text.
        _allDataTokenRegex = new Regex(startStr, RegexOptions.IgnoreCase, TimeSpan.FromSeconds(3));

    }

    #region export public methods
    /// <summary>
    /// The export record's FilesId selects the template. The template's stored MIME type, not its
    /// file extension, decides between Word and Excel generation.
    /// </summary>
    public async Task<FileStreamResult> GenerateExport(int exportId,
        int sspId,
        IDictionary<string, string> queryParameters,
        Guid exportLogUuid = default,
        CancellationToken cancellationToken = default)
    {
        #region Setup logging
        // These assignments come first because GetDataObjectData, the markup generators and every
        // log call read the fields. A second call on the same instance overwrites them.
        _sspId = sspId;
        _queryParameters = queryParameters;
        // Opens a new process log for this run; all entries for the export are grouped under its
        // Uuid.
        _exportLog = _exportLogService.CreateProcessLog("[INFO] ExportConfigService.GenerateExport", "Starting generation of Templated Export..");
        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Generating export for exportId {exportId}");
        #endregion

        //Find the export record in the database
        var exportRecord = await _exportOrchestrationService.Find(exportId, cancellationToken);
        //Parse the json configuration settings of the export record.
        var exportConfig = JsonConvert.DeserializeObject<ExportConfig>(exportRecord.ExportConfig) ?? new ExportConfig();

        #region  Get TemplateFile and Export Type
        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] Export process started.");
        // The export record holds only a file id. The metadata returned here supplies the parent
        // id, module, storage name and hash that DownloadFile needs.
        var fileStorageRecord = await _fileStorageService.GetFile(exportRecord.FilesId);

        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Retrieved fileStorageRecord with exportRecord.FilesId: '{exportRecord.FilesId}'.");
        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Retrieved fileStorageRecord with TrustedDisplayName: {fileStorageRecord.TrustedDisplayName}, TrustedStorageName: '{fileStorageRecord.TrustedStorageName}'.");

        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] _fileStorageService.DownloadFile({fileStorageRecord.ParentId}, {fileStorageRecord.ParentModule}, {fileStorageRecord.TrustedStorageName}, {fileStorageRecord.FileHash}).");
        // Returns the template contents as a readable stream, which the Word or Excel engine opens
        // directly.
        var decryptedTemplateFileStream = await _fileStorageService.DownloadFile(fileStorageRecord.ParentId, fileStorageRecord.ParentModule, fileStorageRecord.TrustedStorageName, fileStorageRecord.FileHash);
        #endregion

        #region Change the _allDataTokenRegex for dataToken to correctly identify values in documents
        // Rebuilds the token regex from the export's own delimiters, replacing the one built in
        // the constructor. The delimiters are escaped, so one such as "[" or "((" is matched as
        // plain text, as the token scan in ExportOrchestrationService matches it.
        var startStr = Regex.Escape(exportConfig.StartDelimiter ?? "") + ".*?" + Regex.Escape(exportConfig.EndDelimiter ?? "");
        // Replaces the constructor's regex with one built from this export's delimiters and a
        // five-second timeout. With "[[" and "]]" the pattern becomes "\[\[.*?]]". If both
        // delimiters are null, the pattern is a bare ".*?", which matches empty text.
        _allDataTokenRegex = new Regex(startStr, RegexOptions.IgnoreCase, TimeSpan.FromSeconds(5));
        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Data token regex '_allDataTokenRegex' set to '{_allDataTokenRegex}'.");
        #endregion

        #region Generate export file from template
        // Chooses the generator from the lower-cased MIME type, so
        // "application/vnd.ms-excel.sheet.macroEnabled.12" still matches its case label. Any other
        // type throws NotSupportedException before any generation work.
        switch (fileStorageRecord.MimeType.ToLower())
        {
            case "application/msword":
            case "application/vnd.openxmlformats-officedocument.wordprocessingml.document":
                _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] Export file format is docx, MIME: '" + fileStorageRecord.MimeType + "'");
                string docExtension = System.IO.Path.GetExtension(fileStorageRecord.TrustedDisplayName);
                var docDownloadName = $"{System.IO.Path.GetFileNameWithoutExtension(fileStorageRecord.TrustedDisplayName)}_{DateTime.UtcNow:yyyyMMdd}{docExtension}";

                // GenerateExportDocx returns a MemoryStream rewound to 0, which FileStreamResult
                // streams to the client from there.
                var docs = await GenerateExportDocx(exportConfig, decryptedTemplateFileStream);
                return new FileStreamResult(docs, fileStorageRecord.MimeType)
                {
                    FileDownloadName = $"{fileStorageRecord.TrustedDisplayName}_{DateTime.UtcNow:yyyyMMdd}.docx"
                };

            case "application/excel":
            case "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet":
            case "application/vnd.ms-excel.sheet.macroenabled.12":
                _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] Export file format is docx, MIME: '" + fileStorageRecord.MimeType + "'");
                string spreadsheetExtension = System.IO.Path.GetExtension(fileStorageRecord.TrustedDisplayName);
                // Inserts the UTC date stamp between the base name and the extension: "Plan.xlsx"
                // becomes "Plan_" plus the yyyyMMdd digits plus ".xlsx".
                var spreadsheetDownloadName = $"{System.IO.Path.GetFileNameWithoutExtension(fileStorageRecord.TrustedDisplayName)}_{DateTime.UtcNow:yyyyMMdd}{spreadsheetExtension}";
                var sheets = await GenerateExportXlsx(exportConfig, decryptedTemplateFileStream);
                return new FileStreamResult(sheets, fileStorageRecord.MimeType)
                {
                    FileDownloadName = spreadsheetDownloadName
                };
            default:
                throw new NotSupportedException($"File type '{fileStorageRecord.MimeType}' is not supported.");
        }
        #endregion

    }
    #endregion

    #region export generation methods

    #region GenerateExportXlsx
    /// <summary>
    /// Writes every sequence into the template workbook by cell address, then saves the workbook to
    /// a MemoryStream. In this path OffsetTop is a 1-based Excel row number.
    /// </summary>
    private async Task<Stream> GenerateExportXlsx(ExportConfig exportConfig, Stream decryptedTemplateFileStream)
    {
        #region Setup Spreadsheet
        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] Generating export to xlsx");
        // The engine is disposed when the method returns, so the workbook is saved into memory and
        // closed before that, and the caller receives only the MemoryStream.
        using var excelEngine = new ExcelEngine();
        IApplication excel = excelEngine.Excel;

        // Sets the file version used when the workbook is saved below.
        excel.DefaultVersion = ExcelVersion.Xlsx;
        //Open the template workbook
        IWorkbook workbook = excel.Workbooks.Open(decryptedTemplateFileStream);

        #endregion

        // Sequences run in config order. A later sequence overwrites cells an earlier one wrote if
        // their ranges overlap.
        foreach (var seq in exportConfig.Sequences)
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Processing sequence item {seq.Name}");

            int worksheetIndex = seq.WorksheetIndex;
            int offsetTop = seq.OffsetTop;
            int offsetTopStep = seq.OffsetTopStep;
            int offsetLeft = seq.OffsetLeft;
            List<DataObject> dataObjects = seq.DataObjects;
            string iterate = seq.Iterate;

            // WorksheetIndex is a zero-based position in the workbook's sheet collection.
            IWorksheet worksheet = workbook.Worksheets[worksheetIndex];

            // Fetch dynamic data for all data objects in this sequence
            var dynamicDataObjectData = await GetDynamicDataObjects(dataObjects);

            // Create a mapping from data element label to the index of the data object in the array of data objects
            var dataObjectLabelsToIndexMapping = new Dictionary<string, int>();
            int labelToIndex = 0;
            foreach (var seqData in seq.DataElements)
            {
                dataObjectLabelsToIndexMapping[seqData.Label] = labelToIndex;
                labelToIndex++;
            }
            // Iterate through dynamicDataObject data rows and populate the Excel worksheet
            int populatedRowsCount = 0;
            int requestedRowsCount = 0;
            // "all" writes one row per record. Any other Iterate value writes only the first
            // record.
            if (iterate == "all")
            {
                // Determine the actual number of rows with data
                if (dynamicDataObjectData.Count > 0)
                {
                    var notNullItem1Objects = dynamicDataObjectData.Where(e => e.Item1 != null); // Filter out null Item1 objects
                    if (notNullItem1Objects.Any())
                    {
                        // The row count is the length of the shortest non-null record array, so
                        // every data object has a record at each index. With 5 Assets and 3
                        // Issues, three rows are written. Null arrays from failed loads are
                        // ignored, and when every array is null the count stays 0 and no rows are
                        // written.
                        int actualRows = notNullItem1Objects.Min(e => e.Item1.Length); // Find the smallest array length among the non-null objects
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Expected populated rows count: {actualRows}. (Smallest object array contains {actualRows} items.)");
                        requestedRowsCount = actualRows;
                    }
                }
                else
                {
                    _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] dynamicDataObjectData is null or empty (case: all)");
                }
                for (int i = 0; i < requestedRowsCount; i++)
                {
                    // Row i reads record i of every data object. For i = 0, PopulateRow keeps each
                    // element's configured record index (its third parameter), because only an
                    // indexOverride above zero replaces it.
                    string[] rowData = PopulateRow(seq.DataElements, i, dynamicDataObjectData.ToArray());

                    // Populate row using the adjusted logic
                    PopulateSpreadsheetRow(worksheet, rowData, offsetTop, offsetLeft);
                    offsetTop += offsetTopStep;
                    populatedRowsCount++;
                }
            }
            else // Just populate one row
            {
                // Single-row case: record index 0, the same row and column offsets, and no step.
                string[] rowData = PopulateRow(seq.DataElements, 0, dynamicDataObjectData.ToArray());

                // Populate row using the adjusted logic
                PopulateSpreadsheetRow(worksheet, rowData, offsetTop, offsetLeft);
                populatedRowsCount++;
            }
            _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Actual populated rows count: {populatedRowsCount}.");
        }
        // Force displayed worksheet
        workbook.Worksheets[0].Activate();

        // Save and return the generated Excel file.
        MemoryStream updatedBytes = new();
        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] Starting to save export file.");
        workbook.SaveAs(updatedBytes);
        // Rewound after saving so the caller reads from the first byte.
        updatedBytes.Position = 0;
        workbook.Close();
        return updatedBytes;
    }
    #endregion

    #region GenerateExportDocx
    /// <summary>
    /// Fills a Word template. Image tokens are replaced first, then each sequence's tokens by its
    /// Iterate mode, then the table of contents is updated and the {DOCUMENTTITLE} tag is filled.
    /// The caller receives the saved document as a MemoryStream rewound to its start.
    /// </summary>
    private async Task<Stream> GenerateExportDocx(ExportConfig exportConfig, Stream decryptedTemplateFileStream)
    {
        #region Setup word Document Export
        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] Generating export to docx.");
        // Not disposed here: it is returned to the caller, which streams it out.
        MemoryStream ms = new MemoryStream();
        // Loads the template stream into an in-memory document. The using statement disposes it
        // when the method returns, after the save below.
        using var document = new WordDocument(decryptedTemplateFileStream, FormatType.Docx); // open document

        string[] rowData = null;
        // Shared across sequences. It is cleared at the start of each sequence, then passed to the
        // built-in property step with whatever that sequence left in it.
        Dictionary<string, string> populatedRowDictionary = new Dictionary<string, string>();


        var sectionCount = document.Sections.Count;
        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Document section count: {sectionCount}.");


        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] Replacing all images in document.");
        // Images go first. If an image label were still in the document when a "1x" sequence
        // holding it runs, the token scan would find it and replace it with that element's
        // dictionary value. PopulateDictionary has no GetImageFile case, so that value would be
        // "value not assigned".
        await ReplaceDocImagesAsync(exportConfig, document);
        #endregion

        #region Handle WSection / WTable Exports
        // Each sequence loads its own data objects, so two sequences naming the same data object
        // query it twice.
        foreach (var seq in exportConfig.Sequences)
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Processing sequence '{seq.Name}'");

            // In Word sequences OffsetTop is a zero-based table row index and OffsetLeft a
            // zero-based column index. This differs from the Excel path, where OffsetTop is a
            // 1-based row number.
            int sectionIndex = seq.WordSectionIndex;
            int sectionTableIndex = seq.WordSectionTableIndex;
            int offsetTop = seq.OffsetTop;
            int offsetTopStep = seq.OffsetTopStep;
            int offsetLeft = seq.OffsetLeft;
            List<DataObject> dataObjects = seq.DataObjects;
            string iterate = seq.Iterate;

            // Fetch dynamic data for all data objects in this sequence

            var dynamicDataObjectData = await GetDynamicDataObjects(dataObjects);

            // Create a mapping from data element label to the index of the data object in the array of data objects
            var dataObjectLabelsToIndexMapping = new Dictionary<string, int>();
            int labelToIndex = 0;
            foreach (var seqData in seq.DataElements)
            {
                dataObjectLabelsToIndexMapping[seqData.Label] = labelToIndex;
                labelToIndex++;
            }
            _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] Starting to populate document dataToken dictionary.");
            _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] Iterate value: '" + iterate + "'.");
            // Clearing keeps tokens filled by a previous sequence from leaking into this
            // sequence's replacements.
            populatedRowDictionary.Clear();
            // Every named case ends in continue, which skips the built-in property replacement at
            // the end of the loop. Only the default "1x" case reaches it, through break.
            switch (iterate)
            {
                case "all":
                    // A section index that fails this check is logged and the sequence is skipped,
                    // leaving its tokens in the document.
                    if (sectionIndex < 0 || sectionIndex > document.Sections.Count)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] The sectionIndex '{sectionIndex}' is out of bounds in the document.");
                        continue;
                    }

                    var section = document.Sections[sectionIndex];
                    if (sectionTableIndex < 0 || sectionTableIndex > section.Tables.Count)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] The sectionTableIndex '{sectionTableIndex}' is out of bounds in section '{sectionIndex}'.");
                        continue;
                    }

                    // The cast yields null when the table object is not a WTable; the sequence is
                    // then logged and skipped.
                    var targetTable = section.Tables[sectionTableIndex] as WTable;
                    if (targetTable == null)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Failed to find table at sectionTableIndex {sectionTableIndex}.");
                        continue;
                    }

                    int populatedRowsCount = 0;
                    if (dynamicDataObjectData.Count > 0)
                    {
                        var notNullItem1Objects = dynamicDataObjectData.Where(e => e.Item1 != null); // Filter out null Item1 objects
                        if (notNullItem1Objects.Any())
                        {
                            // As in the Excel path, the count is the length of the shortest
                            // non-null record array.
                            populatedRowsCount = notNullItem1Objects.Min(e => e.Item1.Length); // Find the smallest array length among the non-null objects
                        }
                    }
                    else
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] dynamicDataObjectData is null or empty (case: all)");
                    }


                    if (populatedRowsCount < dynamicDataObjectData.Count)
                    {
                        populatedRowsCount = dynamicDataObjectData.Count;
                    }

                    // The template row is the one at zero-based index OffsetTop; it is cloned once
                    // per record.
                    int templateRowIndex = offsetTop;
                    if (templateRowIndex > targetTable.Rows.Count || templateRowIndex < 0)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] templateRowIndex '{templateRowIndex}' is out of bounds. Target Table contains '{targetTable.Rows.Count}' rows.");
                        continue;
                    }

                    // Each pass clones the template row, fills the clone from record i and appends
                    // it to the end of the table.
                    for (var i = 0; i < populatedRowsCount; i++)
                    {
                        PopulateRow(seq.DataElements, i, dynamicDataObjectData.ToArray());
                        // For i = 0 the elements' configured record indexes apply, as in
                        // PopulateRow; from i = 1 on, the loop index overrides them. MarkupForWord
                        // elements may write into the document on every pass.
                        populatedRowDictionary = PopulateDictionary(seq.DataElements, i, document, dynamicDataObjectData.ToArray());
                        ReplaceDataTokensInDocumentTableRow(targetTable, populatedRowDictionary, templateRowIndex, document, exportConfig);
                        offsetTop += offsetTopStep;
                    }

                    // The template row is removed only after all clones exist, because each clone
                    // is copied from it. Clones are appended at the end, so the template's index
                    // has not moved when it is removed.
                    targetTable.Rows.RemoveAt(templateRowIndex); // Delete template row
                    continue;
                // "1xtablecell" fills one table in place from record 0. Each paragraph in the
                // cells at or below row OffsetTop and at or right of column OffsetLeft gets its
                // first matching token replaced.
                case "1xtablecell":
                    if (sectionIndex < 0 || sectionIndex > document.Sections.Count)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] The sectionIndex '{sectionIndex}' is out of bounds in the document.");
                        continue;
                    }

                    // Writes the first-cell text of each table in section 0 to the console; the
                    // document is not changed.
                    section = document.Sections[0];
                    if (section.Tables.Count > 0)
                    {
                        for (int i = 0; i < section.Tables.Count; i++)
                        {
                            var table = section.Tables[i];
                            string firstCellText = table.Rows[0].Cells[0].Paragraphs[0].Text;
                            Console.WriteLine($"Table {i + 1}: {firstCellText}");
                        }
                    }
                    else
                    {
                        Console.WriteLine("No tables found in the section.");
                    }



                    section = document.Sections[sectionIndex];
                    _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] sectionTableIndex index '{sectionTableIndex}'");

                    if (sectionTableIndex < 0 || sectionTableIndex > section.Tables.Count)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] The sectionTableIndex '{sectionTableIndex}' is out of bounds in section '{sectionIndex}'.");
                        continue;
                    }

                    targetTable = section.Tables[sectionTableIndex] as WTable;
                    if (targetTable == null)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Failed to find table at sectionTableIndex {sectionTableIndex}.");
                        continue;
                    }

                    templateRowIndex = offsetTop;
                    int templateColIndex = offsetLeft;
                    if (templateRowIndex > targetTable.Rows.Count || templateRowIndex < 0)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] templateRowIndex '{templateRowIndex}' is out of bounds. Target Table contains '{targetTable.Rows.Count}' rows.");
                        continue;
                    }

                    PopulateRow(seq.DataElements, 0, dynamicDataObjectData.ToArray());
                    // Builds label-to-value pairs from record 0 using the configured indexes.
                    // MarkupForWord elements may insert content into the document during this
                    // call.
                    populatedRowDictionary = PopulateDictionary(seq.DataElements, 0, document, dynamicDataObjectData.ToArray());
                    Console.WriteLine($"\n\nReplacing dataTokens in document table: {targetTable}");

                    // The counters start at 1 and must exceed the offsets. With OffsetTop 1 and
                    // OffsetLeft 1, the first row and first column are left alone and replacement
                    // starts at the second row and second column. Offsets of 0 cover the whole
                    // table.
                    int rowIdx = 1;
                    // Write the dataTokens directly into the template table cells
                    foreach (WTableRow row in targetTable.Rows)
                    {
                        if (rowIdx > templateRowIndex)
                        {
                            int colIdx = 1;
                            foreach (WTableCell cell in row.Cells)
                            {
                                if (colIdx > templateColIndex)
                                {
                                    foreach (WParagraph paragraph in cell.Paragraphs)
                                    {
                                        string currentParagraphText = paragraph.Text;
                                        // Keys are tried in insertion order, which is the order of
                                        // the data elements. The break after the first hit means a
                                        // paragraph holding two tokens keeps the second one.
                                        foreach (string keyToken in populatedRowDictionary.Keys)
                                        {
                                            if (currentParagraphText.Contains(keyToken))
                                            {
                                                string updatedParagraphText = currentParagraphText.Replace(keyToken, populatedRowDictionary[keyToken]);
                                                paragraph.Text = updatedParagraphText;
                                                break;
                                            }
                                        }
                                    }

                                }
                                colIdx++;
                            }
                        }
                        rowIdx++;
                    }
                    continue;
                // "1xtable" fills every cell of one table from record 0. It ignores the offsets
                // and does not stop at the first token in a paragraph.
                case "1xtable":
                    if (sectionIndex < 0 || sectionIndex > document.Sections.Count)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] The sectionIndex '{sectionIndex}' is out of bounds in the document.");
                        continue;
                    }

                    section = document.Sections[0];

                    if (section.Tables.Count > 0)
                    {
                        for (int i = 0; i < section.Tables.Count; i++)
                        {
                            var table = section.Tables[i];
                            string firstCellText = table.Rows[0].Cells[0].Paragraphs[0].Text;
                            Console.WriteLine($"Table {i + 1}: {firstCellText}");
                        }
                    }
                    else
                    {
                        Console.WriteLine("No tables found in the section.");
                    }

                    // Prints the entity types of the body to the console; the document is not
                    // changed.
                    foreach (var entity in section.Body.ChildEntities)
                    {
                        Console.WriteLine($"Entity type: {entity.EntityType}");
                    }


                    section = document.Sections[sectionIndex];
                    _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] sectionTableIndex index '{sectionTableIndex}'");

                    if (sectionTableIndex < 0 || sectionTableIndex > section.Tables.Count)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] The sectionTableIndex '{sectionTableIndex}' is out of bounds in section '{sectionIndex}'.");
                        continue;
                    }
                    targetTable = section.Tables[sectionTableIndex] as WTable;
                    if (targetTable == null)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Failed to find table at sectionTableIndex {sectionTableIndex}.");
                        continue;
                    }

                    templateRowIndex = offsetTop;
                    if (templateRowIndex > targetTable.Rows.Count || templateRowIndex < 0)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] templateRowIndex '{templateRowIndex}' is out of bounds. Target Table contains '{targetTable.Rows.Count}' rows.");
                        continue;
                    }

                    PopulateRow(seq.DataElements, 0, dynamicDataObjectData.ToArray());
                    populatedRowDictionary = PopulateDictionary(seq.DataElements, 0, document, dynamicDataObjectData.ToArray());
                    Console.WriteLine($"\n\nReplacing dataTokens in document table: {targetTable}");

                    // Write the dataTokens directly into the template table cells
                    foreach (WTableRow row in targetTable.Rows)
                    {

                        foreach (WTableCell cell in row.Cells)
                        {
                            foreach (WParagraph paragraph in cell.Paragraphs)
                            {
                                string currentParagraphText = paragraph.Text;
                                // Logs each paragraph's text before replacement, which can add
                                // many entries for large tables.
                                _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] paragraph text '" + paragraph.Text + "'");
                                foreach (string keyToken in populatedRowDictionary.Keys)
                                {
                                    if (currentParagraphText.Contains(keyToken))
                                    {
                                        string updatedParagraphText = currentParagraphText.Replace(keyToken, populatedRowDictionary[keyToken]);
                                        paragraph.Text = updatedParagraphText;
                                    }
                                }
                            }
                        }
                    }
                    continue;
                // Removes a whole table chosen by its cell text instead of filling tokens. The
                // first data element's parameters give the zero-based row, the zero-based column
                // and the text to match.
                case "RemoveTableByCellContent":
                    DataElement elementInfo = seq.DataElements[0];

                    int testCellRow = 0;
                    int testCellCol = 0;
                    string sourceData = "";
                    try
                    {
                        testCellRow = Convert.ToInt32(elementInfo.Parameters[0]);
                        testCellCol = Convert.ToInt32(elementInfo.Parameters[1]);
                        sourceData = elementInfo.Parameters[2]?.ToString() ?? string.Empty;
                    }
                    catch (Exception ex)
                    {
                        // After a parse failure, the values not yet parsed keep their defaults:
                        // row 0, column 0 and empty text. RemoveTableByCellContent never matches
                        // empty text, so it throws and the catch below logs it.
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Problem parsing sequence parameters for '{elementInfo.Label}' with Exception '{ex.Message}'.");
                    }

                    try
                    {
                        RemoveTableByCellContent(document, testCellRow, testCellCol, sourceData);
                    }
                    catch
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] Could not find table with cell content '" + sourceData + "' to remove.");
                    }
                    continue;
                // Handles "1x" and any unrecognised Iterate value, including null.
                default: // Treat as "1x" - just populate the first row
                    rowData = PopulateRow(seq.DataElements, 0, dynamicDataObjectData.ToArray());
                    populatedRowDictionary = PopulateDictionary(seq.DataElements, 0, document, dynamicDataObjectData.ToArray());
                    // Replaces tokens anywhere in the document, not just in one table, using
                    // values from record 0.
                    ReplaceDataTokensInDocument(document, populatedRowDictionary, exportConfig);

                    // Logs the row values and each dictionary pair for tracing.
                    _exportLogService.AddEntry(_exportLog.Uuid, "\n[DEBUG] populatedRow: " + string.Join(", ", rowData));
                    foreach (var item in populatedRowDictionary)
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] Key: " + item.Key + ", Value: " + item.Value);
                    }
                    break;
            }
            // Runs for "1x" sequences only, because of the continue statements above.
            ReplaceDataTokensInBuiltinDocumentProperties(document, populatedRowDictionary);

        }

        // Runs after all sequences so the table of contents reflects headings that sequences and
        // markup generators inserted.
        document.UpdateTableOfContents();

        var maxWaitTime = new TimeSpan(0, 0, 20);
        // The tag text is used directly as the pattern, with a 20-second timeout.
        Regex DOCUMENTTITLE = new Regex(documentTitleTag, RegexOptions.None, maxWaitTime);

        // documentTitle holds whatever the last built-in property pass read from Subject, or an
        // empty string.
        document.Replace(DOCUMENTTITLE,
                         documentTitle);
        #endregion

        var builtinProperties = document?.BuiltinDocumentProperties;
        // Every export stamps LastSaveDate with the current UTC time and Author with a fixed
        // string, replacing whatever the template held.
        builtinProperties.LastSaveDate = DateTime.UtcNow;
        builtinProperties.Author = "RenlaRen, Inc.";
        document.Save(ms, FormatType.Docx);
        document.Close();

        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] Finished saving export file.");
        // The MemoryStream is rewound after the save so the caller reads from the start. Closing
        // the document does not close this stream.
        ms.Position = 0;
        return ms;
    }
    #endregion

    #region GetDataObjectData
    /// <summary>
    /// Loads the records for one data object as an object array; SourceType picks the loader and
    /// SourcePath the query. The result can be empty or null. Null comes from a missing security
    /// plan, CustomCodeDataObject01, a missing assessment parameter on several branches, or an
    /// unknown SourceType. dataObjectType is used only by the file source, to choose the list
    /// element type.
    /// </summary>
    private async Task<object[]> GetDataObjectData(DataObject dataObject, Type dataObjectType)
    {
        object[] dataObjectData = []; // Default empty array
        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Processing data object data: '{dataObjectType}'");
        IQueryable<object> sourceQuery = null;
        switch (dataObject.SourceType)
        {
            case "file":
                // The file's JSON must be an array of dataObjectType records. "{}" is the sentinel
                // SourceDataFromFile returns for a missing file or a path outside its folder.
                var dynamicData = SourceDataFromFile(dataObject);
                if (dynamicData != "{}")
                {
                    dataObjectData = ConvertJsonToListOfObjects(dynamicData, dataObjectType);
                }
                else
                {
                    Console.WriteLine("[ERROR] File '" + dataObject.SourcePath + "' not found.");
                }
                break;
            case "entityframework":

                _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] Retrieving data sourcePath '" + dataObject.SourcePath + "' via service.");
                _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Will be looking up data object for sspID '{_sspId}'.");
                // Most queries accept two SourcePath spellings: a short name and a call-like form
                // such as "SecurityPlan({sspId})". The placeholder text is matched literally; the
                // id always comes from _sspId or the query parameters.
                switch (dataObject.SourcePath)
                {
                    case "GetSecurityPlan":
                    case "SecurityPlan({sspId})":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] Retrieving data sourcePath 'SecurityPlan'");
                        var securityPlan = await _securityPlanService.Get(_sspId);
                        if (securityPlan == null)
                        {
                            _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] No security plan found for the given ID");
                            // Returns null immediately, so this data object gets a null array,
                            // which row counting ignores.
                            return null;
                        }
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] _sspId {_sspId} securityPlan: {securityPlan}");

                        // The plan is wrapped in a one-element array, so elements reading it use
                        // record index 0.
                        sourceQuery = new List<object>() { securityPlan }.AsQueryable();
                        dataObjectData = sourceQuery?.ToArray();
                        break;
                    case "GetAllAssetsBySecurityPlan":
                    case "GetAllAssetsBySecurityPlanQuery({sspId})":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] 530 Retrieving data sourcePath 'GetAllAssetsBySecurityPlanQuery'");
                        // Materialised synchronously with ToArray.
                        sourceQuery = _assetService.GetAllAssetsBySecurityPlanQuery(_sspId).Cast<object>();
                        dataObjectData = sourceQuery?.ToArray();
                        break;
                    case "GetAllIssuesBySecurityPlan":
                    case "GetAllIssuesQuery({sspId}, 'securityplans')":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] 530 Retrieving data sourcePath 'GetAllIssuesQuery'");
                        sourceQuery = _issueService.GetAllIssuesQuery(_sspId, "securityplans").Cast<object>();
                        // ToArrayAsync needs a query whose provider supports async enumeration, as
                        // Entity Framework Core queries do. A null query gives a null array.
                        dataObjectData = sourceQuery != null ? await sourceQuery.ToArrayAsync() : null;
                        break;
                    case "GetAllByMasterWithControls":
                    case "GetAllByMasterWithControlsQuery({MasterId})":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] 530 Retrieving data sourcePath 'GetAllByMaster'");
                        // Requires an integer MasterAssessmentId query parameter. When it is
                        // missing or not numeric, sourceQuery stays null and no assessment query
                        // is built.
                        var testMasterId = GetQueryParameters(_queryParameters, "MasterAssessmentId");
                        if (testMasterId != BadParameter) { sourceQuery = _assetAssessmentService.GetAllByMasterWithControlsQuery(testMasterId, CancellationToken.None).Cast<object>(); }
                        // Results are mapped to AssessmentExportModel, so elements address this
                        // data object's fields by that model's property names.
                        dataObjectData = _mapper.Map<List<Atlas.ExportModels.AssessmentExportModel>>(sourceQuery).ToArray();
                        break;
                    case "GetMasterAssessment":
                    case "GetMasterAssessmentQuery({sspId})":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] 530 Retrieving data sourcePath 'GetMasterAssessmentQuery'");
                        testMasterId = GetQueryParameters(_queryParameters, "MasterAssessmentId");
                        if (testMasterId != BadParameter) { sourceQuery = _masterAssessmentService.GetMasterAssessmentQuery(testMasterId, CancellationToken.None).Cast<object>(); }
                        dataObjectData = sourceQuery != null ? await sourceQuery.ToArrayAsync() : null;
                        break;
                    case "GetMasterAssessmentConditions":
                    case "GetMasterAssessmentConditionsQuery({MasterId})":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] 530 Retrieving data sourcePath 'GetMasterAssessmentConditionsQuery'");
                        testMasterId = GetQueryParameters(_queryParameters, "MasterAssessmentId");
                        if (testMasterId != BadParameter) { sourceQuery = _masterAssessmentService.GetMasterAssessmentConditionsQuery(testMasterId, CancellationToken.None).Cast<object>(); }
                        dataObjectData = sourceQuery != null ? await sourceQuery.ToArrayAsync() : null;
                        break;
                    case "GetMasterAssessmentTeams":
                    case "GetMasterAssessmentTeamsQuery({MasterId})":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] 530 Retrieving data sourcePath 'GetMasterAssessmentTeamsQuery'");
                        testMasterId = GetQueryParameters(_queryParameters, "MasterAssessmentId");
                        if (testMasterId != BadParameter) { sourceQuery = _masterAssessmentService.GetMasterAssessmentTeamsQuery(testMasterId, CancellationToken.None).Cast<object>(); }
                        dataObjectData = sourceQuery != null ? await sourceQuery.ToArrayAsync() : null;
                        break;
                    case "GetMasterAssessmentMilestones":
                    case "GetMasterAssessmentMilestonesQuery({MasterId})":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] 530 Retrieving data sourcePath 'GetMasterAssessmentMilestonesQuery'");
                        testMasterId = GetQueryParameters(_queryParameters, "MasterAssessmentId");
                        if (testMasterId != BadParameter) { sourceQuery = _masterAssessmentService.GetMasterAssessmentMilestonesQuery(testMasterId, CancellationToken.None).Cast<object>(); }
                        dataObjectData = sourceQuery != null ? await sourceQuery.ToArrayAsync() : null;
                        break;
                    case "CustomCodeDataObject01({MasterId})":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] 530 Retrieving data sourcePath 'CustomCodeDataObject01'");
                        // Yields null; such an array is ignored when counting rows.
                        dataObjectData = null;
                        break;
                    case "GetPCIEvidenceList({intId})":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] 530 Retrieving data sourcePath 'GetPCIEvidenceList'");
                        // The evidence list is awaited in full, then wrapped as a queryable so the
                        // same ToArray step applies.
                        IEnumerable<object> result = await _evidenceService.GetEvidenceBySecurityPlan(_sspId);
                        sourceQuery = result.AsQueryable();
                        dataObjectData = sourceQuery?.ToArray();
                        break;
                    case "GetExportDataServiceSSP({sspId})":
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] 530 Retrieving data sourcePath 'GetExportDataServiceSSP'");
                        // The export data service returns one aggregate model for the plan,
                        // wrapped as a single record at index 0.
                        SecurityPlanExportModel securityPlanExport = await _exportDataService.RetrieveSecurityPlanData(_sspId, CancellationToken.None);
                        sourceQuery = new List<object>() { securityPlanExport }.AsQueryable();
                        dataObjectData = sourceQuery?.ToArray();
                        break;
                    default:
                        _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] 540 No matching dataObject service retrieval for dataObject.SourcePath: " + dataObject.SourcePath);
                        break;
                }
                break;
            case "reportbuilder":
                _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] Retrieving data sourcePath '" + dataObject.SourcePath + "' via ReportBuilderService query.");
                _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] Will be looking up data object for sspID '{_sspId}'.");

                var reportBuilderDataObjectArray = new List<Dictionary<string, object>>();
                List<string> moduleFields = new List<string> { };
                var moduleName = string.Empty;
                switch (dataObject.SourcePath)
                {
                    case "RPQuery":
                        // Derives the report module from the data object's name:
                        // "AssetReportModel" becomes "Asset". A name without the "ReportModel"
                        // suffix is used as it is.
                        moduleName = dataObject.Name;
                        var endString = "ReportModel";
                        if (moduleName.EndsWith(endString))
                        {
                            moduleName = moduleName[..^endString.Length];
                        }
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Module name '{moduleName}'.");

                        try
                        {
                            // Selects every field the report builder lists for the module. If the
                            // lookup throws, the field list stays empty and the failure is only
                            // logged.
                            moduleFields = _reportBuilderService.GetFieldsForModule(moduleName).Select(x => x.FieldName).ToList();

                            _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] ModuleFields of '{moduleName}': {string.Join(',', moduleFields)}");
                        }
                        catch (Exception ex)
                        {
                            _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Unable to get Fields for '{moduleName}' from ReportBuilderService.");
                        }

                        List<ReportFilterModel> filterFields = new List<ReportFilterModel> { };
                        // Filters depend on the module. SecurityPlan matches Id to the plan id.
                        // Issue, Asset and any unnamed module match ParentId to the plan id and
                        // ParentModule to "securityplans". Assessment matches MasterId to the
                        // MasterAssessmentId query parameter. "--2nd degree items--" adds no
                        // filter.
                        switch (moduleName)
                        {
                            case "SecurityPlan":
                                _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] creating reportbuilder query plan for case '{moduleName}' with _sspId: '{_sspId}'.");
                                filterFields = new List<ReportFilterModel>
                                {
                                    new ReportFilterModel { Id = 1, Field = "Id", Operator = "Equals", Value = $"{_sspId}" }
                                };
                                break;
                            case "Issue":
                            case "Asset":
                                _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] creating reportbuilder query plan for case '{moduleName}'.");
                                filterFields = new List<ReportFilterModel>
                                    {
                                        new ReportFilterModel { Id = 1, Field = "ParentId", Operator = "Equals", Value = $"{_sspId}" },
                                        new ReportFilterModel { Id = 2, Field = "ParentModule", Operator = "Equals", Value = $"securityplans" }
                                    };
                                break;

                            case "Assessment":

                                var testMasterId = 0;
                                // A missing key leaves testMasterId at 0, and a failed
                                // int.TryParse also sets it to 0, so either case filters on
                                // MasterId 0.
                                if (_queryParameters.TryGetValue("MasterAssessmentId", out string testMasterString) && int.TryParse(testMasterString, out testMasterId))
                                {
                                    _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Valid 'MasterAssessmentId' in query parameters is '{testMasterId}'.");
                                }
                                else
                                {
                                    _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] 531 Invalid or missing 'MasterAssessmentId' in query parameters.");
                                }
                                _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] Retrieving data sourcePath 'Assessment' with testMasterId: '{testMasterId}'");

                                _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] creating reportbuilder query plan for case '{moduleName}'.");
                                filterFields = new List<ReportFilterModel>(1)
                                    {
                                        new ReportFilterModel { Id = 1, Field = "MasterId", Operator = "Equals", Value = $"{testMasterId}" }
                                    };
                                break;
                            case "--2nd degree items--":
                                break;
                            default:
                                _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] creating (default) reportbuilder query plan for case '{moduleName}'.");
                                filterFields = new List<ReportFilterModel>
                                    {
                                        new ReportFilterModel { Id = 1, Field = "ParentId", Operator = "Equals", Value = $"{_sspId}" },
                                        new ReportFilterModel { Id = 2, Field = "ParentModule", Operator = "Equals", Value = $"securityplans" }
                                    };
                                break;
                        }
                        // An empty filter-logic string; how the report builder combines the
                        // filters in that case is up to it.
                        var filterLogic = ""; //'1' or '2' and '3', etc.
                        // Records are sorted by Id ascending, so record indexes follow Id order.
                        var sortingFields = new List<ReportSortModel>
                        {
                            new ReportSortModel { Id = 1, FieldName = "Id", Direction = "Ascending" }
                        };
                        var groupingFields = new List<ReportGroupingTypeModel> { };

                        var queryModel = new ReportBuilderConfigQueryModel
                        {
                            Title = dataObject.Name,
                            ChartType = atlas.Helpers.ReportBuilderChartTypes.None,
                            ModuleName = moduleName,
                            SelectedFields = moduleFields,
                            FilterFields = filterFields,
                            FilterLogic = filterLogic,
                            SortingFields = sortingFields,
                            GroupingFields = groupingFields,
                            // BuildReportQuery pages the query (Skip/Take): one page holding every record.
                            PageNumber = 1,
                            PageSize = int.MaxValue
                        };

                        try
                        {
                            _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] Trying _reportBuilderService.BuildReportQuery");
                            // Builds the query from the model; its query and totalCount are read
                            // below.
                            var responseModel = await _reportBuilderService.BuildReportQuery(queryModel);
                            _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] Report query returned responseModel: {responseModel}");
                            _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] Report query returned responseModel.EntityList.Count(): {responseModel.totalCount}");
                            if (responseModel.query == null)
                            {
                                _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] Error generating report");
                            }

                            // If query is null, this is logged above but still passed on
                            // here. Any exception lands in the catch below, which leaves the
                            // result list empty.
                            var entityList = await _reportBuilderService.ApplySelectionToEntityList(responseModel.query, queryModel.SelectedFields, queryModel.ModuleName);

                            _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] ReportBuilder generated successfully.");
                            // On success, the list of field dictionaries becomes the result. Any
                            // exception in this block leaves the earlier empty list in place.
                            reportBuilderDataObjectArray = entityList;
                            // Logs every key and value of every returned record, which can make
                            // the process log large for big modules.
                            foreach (var item in reportBuilderDataObjectArray)
                            {
                                string result = "Item:";
                                if (item != null)
                                {
                                    result = item.Aggregate(result, (current, kvp) => current + $"\n  Key: {kvp.Key}, Value: {kvp.Value}");
                                }
                                else
                                {
                                    result += $"\n  {item}";
                                }
                                _exportLogService.AddEntry(_exportLog.Uuid, result);
                            }

                        }
                        catch (Exception ex)
                        {
                            _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Failure in ReportBuilderController.GenerateReport. No query result returned.");
                            _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] {ex}");
                            // Also reports the exception through the application logger.
                            _logger.LogError(ex, "Error in ReportBuilderController.GenerateReport");
                        }
                        break;
                    default:
                        // An unknown SourcePath still reaches the conversion below with an empty
                        // list, giving an empty array rather than null.
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] No matching dataObject service retrieval for dataObject.SourcePath: {dataObject.SourcePath}");

                        break;
                }

                // The dictionaries pass through ConvertToAnonymousList before becoming records.
                // GetPropertyValue reads records that implement IDictionary<string, object> by key
                // and other objects by reflection.
                dataObjectData = reportBuilderDataObjectArray.ConvertToAnonymousList().ToArray();
                _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] Retrieved dataObjectsData on SSP #{_sspId}");

                break;
            case "exportmap":
                // This and the next three source types are recognised but only logged, so the
                // default empty array is returned.
                _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Data source type '{dataObject.SourcePath}' not yet supported.");
                break;
            case "dataobjectlayer":
                _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Data source type '{dataObject.SourcePath}' not yet supported.");
                break;
            case "graphql":
                _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Data source type '{dataObject.SourcePath}' not yet supported.");
                break;
            case "api":
                _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Data source type '{dataObject.SourcePath}' not yet supported.");
                break;
            default:
                _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Data source type '{dataObject.SourceType}' not yet supported.");
                // Unlike the named unsupported types, an unknown SourceType returns null.
                dataObjectData = null;
                break;
        }

        return dataObjectData;
    }
    #endregion

    /// <summary>
    /// Loads every data object of a sequence and pairs each record array with the data object's
    /// Name. Data elements later find their array by comparing their first parameter with that
    /// name. A data object whose type cannot be resolved is left out of the list, so elements
    /// naming it report "Object array not found".
    /// </summary>
    private async Task<List<(object[] array, string name)>> GetDynamicDataObjects(List<DataObject> dataObjects)
    {
        var dynamicDataObjectData = new List<(object[] array, string name)>();

        // Namespaces to be searched for dynamic data types
        var modelNameSpaces = new List<string>
        {
            "Atlas.TemplatedExports.{0}",
            "Atlas.Application.Models.{0}, Atlas.ModelLayer",
            "Atlas.ResponseModels.{0}, Atlas.ModelLayer",
            "Atlas.ResponseModels.{0}, Atlas.ModelLayer",
            "Atlas.ResponseModels.{0}, Atlas.ModelLayer",
            "Atlas.ModelLayer.ReportModels.{0}, Atlas.ModelLayer",
            "Atlas.ReportModels.{0}, Atlas.ModelLayer",
            "Atlas.Models.{0}, Atlas.ModelLayer",
            "Atlas.ExportModels.{0}, Atlas.ModelLayer"
        };

        // For a data object named "Asset", the templates are tried in list order, first
        // "Atlas.TemplatedExports.Asset", and the first type found wins. The resolver redirects
        // the assembly name "Atlas.ModelLayer" to this class's own assembly and passes other names
        // to Assembly.Load. A failed lookup yields null rather than throwing.
        foreach (DataObject dataObject in dataObjects)
        {
            _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] dataObject Name: " + dataObject.Name);
            _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] dataObject SourceType: " + dataObject.SourceType);

            /* The namespace of the data object type is not fixed,
             * so several namespaces are searched for the Type and the first match is used.
             * The model layer (Atlas.ModelLayer) is built into this program's own assembly.
             */
            Type dataObjectType = modelNameSpaces.Select(ns => string.Format(ns, dataObject.Name))
                                                 .Select(name => Type.GetType(name, assembly => assembly.Name == "Atlas.ModelLayer" ? typeof(ExportConfigService).Assembly : Assembly.Load(assembly), null))
                                                 .FirstOrDefault(type => type != null);

            // Null here means no template produced a type, so the data object is skipped after
            // logging.
            if (dataObjectType != null)
            {
                // Data objects are awaited one at a time, so the tuple order matches the order in
                // dataObjects.
                dynamicDataObjectData.Add((await GetDataObjectData(dataObject, dataObjectType), dataObject.Name));
                _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Added {dataObjectType} with {dataObject.Name} for sspId {_sspId}");
            }
            else
            {
                _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Type '{dataObject.Name}' not found in any namespaces.");

            }
        }

        return dynamicDataObjectData;
    }

    #region SourceDataFromFile
    /// <summary>
    /// Reads a JSON data file from the TemplatedExports folder under the working directory and
    /// returns its text. It returns "{}" when the file is missing or lies outside that folder.
    /// </summary>
    private string SourceDataFromFile(DataObject dataObject)
    {
        var currentDirectory = Directory.GetCurrentDirectory();
        var baseDirectory = System.IO.Path.GetFullPath(currentDirectory + "/Application/Modules/TemplatedExports/");
        // GetFullPath resolves ".." segments, so the prefix check compares real locations.
        // "data/assets.json" stays inside the base folder; "../../other.json" resolves above it
        // and is refused.
        var path = System.IO.Path.GetFullPath(currentDirectory + "/Application/Modules/TemplatedExports/" + dataObject.SourcePath);
        _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Attempting to read file from path: {path}");
        // The comparison is ordinal, so letter case must match exactly.
        if (!path.StartsWith(baseDirectory, StringComparison.Ordinal))
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Json entity data file path is outside the templated exports folder: {dataObject.SourcePath}");
            return "{}";
        }
        FileInfo fi = new FileInfo(path ?? "");
        if (fi.Exists)
        {
            // The whole file is read into memory as one string.
            return File.ReadAllText(path ?? "");
        }

        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Failed to find Json entity data file for data: {path}");

        return "{}";
    }
    #endregion

    #region ConvertJsonToListOfObject
    /// <summary>
    /// Deserialises a JSON array into records of a type known only at run time and returns them as
    /// an object array.
    /// </summary>
    private object[] ConvertJsonToListOfObjects(string json, Type type)
    {
        // By reflection, picks the generic DeserializeObject<T>(string) overload and closes it
        // over List<type>, so for type Asset the call is DeserializeObject<List<Asset>>(json).
        // Exceptions from the deserializer arrive wrapped in TargetInvocationException because the
        // call goes through Invoke.
        _exportLogService.AddEntry(_exportLog.Uuid, "Starting Composer");

        // Assuming 'json' contains a JSON array of objects of the specified type
        // Example json: "[{\"Id\":1,\"OtherId\":\"SampleId1\",...}, {\"Id\":2,\"OtherId\":\"SampleId2\",...}, ...]"

        // Find the generic method definition
        MethodInfo method = typeof(JsonConvert).GetMethods()
                                           .First(m => m.Name == nameof(JsonConvert.DeserializeObject) &&
                                                       m.IsGenericMethod &&
                                                       m.GetParameters().Length == 1 &&
                                                       m.GetParameters()[0].ParameterType == typeof(string));

        // Make the method generic with the specified type
        MethodInfo genericDeserializeMethod = method.MakeGenericMethod(typeof(List<>).MakeGenericType(type));

        // Invoke the method with the JSON string
        object result = genericDeserializeMethod.Invoke(null, new object[] { json });

        // Cast the result to IList to access its items
        if (result is not IList listResult)
        {
            // Reached when the deserialised result is not a list, for example when the JSON is the
            // literal null.
            return [];
        }
        // Convert the list to an object array
        return listResult.Cast<object>().ToArray();
    }
    #endregion

    #region GetHumanReadableSequence
    /// <summary>
    /// Renders each data element on its own line in call form, for example GetPropertyValue(Asset,
    /// Name, 0).
    /// </summary>
    static string GetHumanReadableSequence(List<DataElement> dataElements)
    {
        StringBuilder sequenceBuilder = new StringBuilder();

        // Parameters are joined with ", " using each one's ToString.
        foreach (var item in dataElements)
        {
            // Retrieve function name and parameters from Function and Parameters properties
            string functionName = item.Function;
            List<object> functionParameters = item.Parameters;

            // Convert function parameters to a string
            string parametersString = string.Join(", ", functionParameters.Select(p => p.ToString()));

            // Construct the human-readable sequence
            string humanReadableSequence = $"{functionName}({parametersString})";

            // Append the human-readable sequence
            sequenceBuilder.Append(humanReadableSequence);
            sequenceBuilder.Append('\n'); // Add a line break after each row
        }

        if (sequenceBuilder.Length > 0)
        {
            sequenceBuilder.Length -= 3;
        }


        return sequenceBuilder.ToString();
    }
    #endregion


    #region GetQueryParameters
    /// <summary>
    /// Looks up a query parameter and parses it as an integer. A missing key or non-numeric text is
    /// logged and returns BadParameter (-1).
    /// </summary>
    int GetQueryParameters(IDictionary<string, string> _queryParameters, string queryItem)
    {
        if (_queryParameters.TryGetValue(queryItem, out string QPstring) && int.TryParse(QPstring, out int QPvalue))
        {
            return QPvalue;
        }
        var msg = $"[ERROR] 531 Invalid or missing {queryItem} in query parameters.";
        _exportLogService.AddEntry(_exportLog.Uuid, msg);
        return BadParameter;
    }

    #endregion

    #region GetPropertyValue
    /// <summary>
    /// Reads a value from record array[index] by following a dotted path such as "Control.Title",
    /// reading each segment from the previous value. Dictionary records are read by key; other
    /// objects by case-insensitive public instance property. Problems come back as "Error: ..."
    /// strings rather than exceptions, so they appear in the output document.
    /// </summary>
    private object GetPropertyValue(object[] array, int index, string propertyName, bool returnNull = false)
    {
        // Check if the array is null
        if (array == null)
        {
            _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] The input array is null.");
            return "Error: The input array is null.";
        }

        // Check if the index is out of range
        if (index < 0 || index >= array.Length)
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Index {index} is out of range for the array. Array length is {array.Length}.");
            return $"Error: Index {index} is out of range for the array. Array length is {array.Length}.";
        }

        object obj = array[index];

        // Check if the object at the specified index is null
        if (obj == null)
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] The object at index {index} is null.");
            return $"Error: The object at index {index} is null.";
        }

        // Check if the propertyName is null or empty
        if (string.IsNullOrEmpty(propertyName))
        {
            _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] The property name is null or empty.");
            return "Error: The property name is null or empty.";
        }

        // Split the propertyName by '.' to handle nested properties
        string[] properties = propertyName.Split('.');
        object currentObject = obj;
        // A null intermediate value is caught at the start of the next segment. "Owner.Name" with
        // a null Owner returns the intermediate-null error for "Name".
        foreach (var property in properties)
        {
            // Check if the current object is null before accessing its property
            if (currentObject == null)
            {
                _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Intermediate property '{property}' is null.");
                return $"Error: Intermediate property '{property}' is null.";
            }

            // Check if current object is an ExpandoObject
            if (currentObject is IDictionary<string, object> expandoDict)
            {
                // On a hit, the dictionary value becomes the object for the next segment. A miss
                // returns an error string without trying reflection.
                if (expandoDict.TryGetValue(property, out currentObject))
                {
                    continue; // Skip the PropertyInfo lookup for ExpandoObject
                }
                _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Property '{property}' not found in ExpandoObject.");
                return $"Error: Property '{property}' not found in ExpandoObject.";
            }

            // Get the PropertyInfo, ignore case
            PropertyInfo propertyInfo = currentObject.GetType().GetProperty(property, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
            // Check if the PropertyInfo is null
            if (propertyInfo == null)
            {
                // The lookup ignores case, so "title" finds Title. With no matching public
                // instance property, an error string is returned.
                _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Property '{property}' not found in object of type {currentObject.GetType().Name}.");
                return $"Error: Property '{property}' not found in object of type {currentObject.GetType().Name}.";
            }

            // Use the value of the current property for nested properties
            currentObject = propertyInfo.GetValue(currentObject);
        }


        // Check if the propertyValue is null
        if (currentObject == null && returnNull == true)
        {
            // With returnNull set, the caller receives null for a null final value and applies its
            // own DefaultNull rules. Otherwise it receives the warning string below, which names
            // the path.
            return null;
        }

        // Check if the propertyValue is null
        if (currentObject == null)
        {
            return "Warning: The value of property '" + propertyName + "' is null.";
        }

        return currentObject; // Return the retrieved property value
    }
    #endregion

    #region GetStringConstant
    /// <summary>
    /// Returns the first parameter as text, or "" when it is null. An empty parameter list throws.
    /// </summary>
    private static string GetStringConstant(List<object> parameters)
    {
        // Convert the parameters to the expected types
        return parameters[0]?.ToString() ?? string.Empty;
    }
    #endregion

    #region GetDateTimeNowString
    /// <summary>
    /// Formats the current time in the named zone, for example format "yyyy-MM-dd HH:mm" in zone
    /// "UTC". An unknown or invalid zone id falls back to UTC.
    /// </summary>
    static string GetDateTimeNowString(string format, string timeZoneStringIANA = "UTC")
    {
        TimeZoneInfo targetTimeZone;

        try
        {
            targetTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneStringIANA);
        }
        catch (TimeZoneNotFoundException)
        {
            // Time zone not found, fall back to UTC
            targetTimeZone = TimeZoneInfo.Utc;
        }
        catch (InvalidTimeZoneException)
        {
            // Time zone invalid, fall back to UTC
            targetTimeZone = TimeZoneInfo.Utc;
        }
        // UtcNow is converted, so the server's local zone never affects the result.
        DateTime currentDateTime = TimeZoneInfo.ConvertTime(DateTime.UtcNow, targetTimeZone);
        return currentDateTime.ToString(format);
    }
    #endregion

    #region GetMappedValue
    /// <summary>
    /// Translates a value through the element's MapValues; an empty map returns the value
    /// unchanged. An exact match on the whole text wins, so with {"1": "Yes"} the value 1 becomes
    /// "Yes". Otherwise every key is replaced as literal text, each on the result of the previous
    /// one: {"A": "x", "B": "y"} turns "AB" into "xB", then "xy". When no key occurs, or the value
    /// is null, an error string is returned.
    /// </summary>
    private object GetMappedValue(string label, Dictionary<string, string> mapValues, object value)
    {
        if (mapValues.Count > 0)
        {
            if (value != null)
            {
                // Empty text skips the exact lookup and goes straight to substring replacement.
                string valueString = value.ToString() ?? string.Empty;

                // Check if the entire valueString exists in mapValues
                if (!string.IsNullOrEmpty(valueString) && mapValues.TryGetValue(valueString, out var mappedValue))
                {
                    value = mappedValue;
                }
                else
                {
                    // Set when any key changed the text; only then is the replaced text kept.
                    var mappableFound = false;
                    // Apply regex replacements if exact match not found
                    var regexTimeout = TimeSpan.FromSeconds(20); // Adjust the timeout as needed
                    foreach (var kvp in mapValues)
                    {
                        string pattern = Regex.Escape(kvp.Key); // Escape special regex characters
                        // The map value goes to Regex.Replace as a replacement pattern, so "$"
                        // sequences in it are substitution syntax. "$0", for instance, inserts the
                        // matched key.
                        string escapedReplacement = kvp.Value;
                        try
                        {
                            Regex regex = new Regex(pattern, RegexOptions.None, regexTimeout);
                            string replacedString = regex.Replace(valueString, escapedReplacement);
                            _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] Replace map value '{valueString}' to '{replacedString}'.");
                            // Only a real change counts; a key absent from the text leaves
                            // valueString as it was.
                            if (replacedString != valueString)
                            {
                                mappableFound = true;
                                valueString = replacedString; // Update valueString with replaced value
                            }
                        }
                        catch (RegexMatchTimeoutException ex)
                        {
                            // A timeout skips only this key; the remaining keys are still applied.
                            _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] Regex operation timed out after 20 seconds for key '" + pattern + "': " + ex.Message);
                        }
                    }
                    if (mappableFound)
                    {
                        value = valueString;
                    }
                    else
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Composer value '{value}' for {label} contains no mappable parts in mappedValues");
                        value = "Error: no mappable parts found in value";
                    }
                }
            }
            else
            {
                _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] Composer value is null for " + label);
                value = "Error: value is null";
            }
        }
        return value;
    }

    #endregion

    #region CheckValidValues
    /// <summary>
    /// When ValidValues is non-empty and lacks the value, the value is logged and replaced by
    /// DefaultInvalidValue; an empty list accepts anything. Comparison is object equality against
    /// strings, so a non-string value such as the boolean true never equals "True" and is always
    /// replaced.
    /// </summary>
    private object CheckValidValues(string label, string[] validValues, string defaultInvalidValue, object value)
    {
        if (validValues.Length > 0 && !validValues.Contains(value))
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Composer value '{value}' for {label} is not in validValues '{string.Join(", ", validValues)}'");
            value = defaultInvalidValue;
        }

        return value;
    }
    #endregion

    #region PopulateRow
    /// <summary>
    /// Turns the data elements into one string per element, in element order, for record
    /// indexOverride; GenerateExportXlsx writes these left to right. An indexOverride above 0
    /// replaces each element's configured index, while 0 keeps it, so a first row can read a
    /// configured record other than 0.
    /// </summary>
    private string[] PopulateRow(List<DataElement> sequenceData, int indexOverride, params (object[] array, string name)[] arrays)
    {
        List<string> row = new List<string>();
        foreach (var dataElement in sequenceData)
        {
            object data;  // Initialize to a default value if Function not matched
            string objectName = "objectName";
            string propertyName = "propertyName";
            string propertyNameJson = "propertyNameJson";
            int index = 0;  // Initialize to a default value if parameter not matched

            object[] objectArray = null;

            switch (dataElement.Function)
            {
                case "GetPropertyValue":
                    try
                    {
                        // The parameters are object name, property path and record index. If
                        // parsing fails, untouched defaults such as "objectName" usually match no
                        // array, and GetPropertyValue then returns its null-array error text.
                        objectName = dataElement.Parameters[0].ToString();
                        propertyName = dataElement.Parameters[1].ToString();
                        index = Convert.ToInt32(dataElement.Parameters[2]);
                    }
                    catch { _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] Problem parsing sequence parameters for '" + dataElement.Label + "'"); }
                    if (indexOverride > 0) { index = indexOverride; }

                    // Uses the first array whose name equals objectName, compared
                    // case-sensitively.
                    foreach (var (array, name) in arrays)
                    {
                        if (name == objectName)
                        {
                            objectArray = array;
                            break;
                        }
                    }
                    if (objectArray == null) { _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] TE-10002Object array not found: {objectName}"); }

                    object propertyValue;
                    // "MESSAGE" turns a null value into a warning string. "NULL" and every other
                    // setting return null, which the null handling after this switch resolves.
                    switch (dataElement.DefaultNull)
                    {
                        case "NULL":
                            propertyValue = GetPropertyValue(objectArray, index, propertyName, true);
                            break;
                        case "MESSAGE":
                            propertyValue = GetPropertyValue(objectArray, index, propertyName);
                            break;
                        default:
                            propertyValue = GetPropertyValue(objectArray, index, propertyName, true);
                            break;
                    }

                    data = propertyValue;
                    // Mapping runs before validation, so ValidValues must list mapped values, not
                    // raw ones.
                    data = GetMappedValue(dataElement.Label, dataElement.MapValues, data);
                    data = CheckValidValues(dataElement.Label, dataElement.ValidValues, dataElement.DefaultInvalidValue, data);
                    break;
                case "ConcatMultiplePropertyValues":
                    List<string> propertyNames = new List<string>();
                    var concatenator = ", ";
                    var includeNull = "true";

                    try
                    {
                        objectName = dataElement.Parameters[0].ToString();
                        concatenator = dataElement.Parameters[1].ToString();
                        index = Convert.ToInt32(dataElement.Parameters[2]);
                        includeNull = dataElement.Parameters[3]?.ToString()?.Trim().ToLower() ?? string.Empty;
                        propertyNames = dataElement.Parameters.Skip(3)
                                                              .Select(param => param?.ToString() ?? string.Empty)
                                                              .ToList();
                    }
                    catch { Console.WriteLine("[ERROR] Problem parsing sequence parameters for '" + dataElement.Label + "'"); }
                    if (indexOverride > 0) { index = indexOverride; }
                    foreach (var (array, name) in arrays)
                    {
                        if (name == objectName)
                        {
                            objectArray = array;
                            break;
                        }
                    }
                    if (objectArray == null) { _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] TE-10002 Object array not found: {objectName}"); }
                    List<string> resultString = new List<string>();
                    foreach (var propertyName1 in propertyNames)
                    {
                        switch (dataElement.DefaultNull)
                        {
                            case "NULL":
                                propertyValue = GetPropertyValue(objectArray, index, propertyName1, true);
                                break;
                            case "MESSAGE":
                                propertyValue = GetPropertyValue(objectArray, index, propertyName1);
                                break;
                            default:
                                propertyValue = GetPropertyValue(objectArray, index, propertyName1, true);
                                break;
                        }

                        // Values that are null or print as "False" are left out. With separator ",
                        // ", Name "Web", IsPublic false and Owner null under default null
                        // handling, the result is "Name: Web".
                        if (propertyValue != null && propertyValue.ToString() != "False")
                        {
                            resultString.Add($"{propertyName1}: {propertyValue}");
                        }
                    }
                    data = String.Join(concatenator, resultString);
                    data = GetMappedValue(dataElement.Label, dataElement.MapValues, data);
                    data = CheckValidValues(dataElement.Label, dataElement.ValidValues, dataElement.DefaultInvalidValue, data);
                    break;
                // Reads a property that holds JSON text and extracts one top-level key from it;
                // the fourth parameter names the key.
                case "GetPropertyValueFromJsonString":
                    try
                    {
                        objectName = dataElement.Parameters[0].ToString();
                        propertyName = dataElement.Parameters[1].ToString();
                        index = Convert.ToInt32(dataElement.Parameters[2]);
                        propertyNameJson = dataElement.Parameters[3].ToString();
                    }
                    catch { _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] Problem parsing sequence parameters for '" + dataElement.Label + "'"); }
                    if (indexOverride > 0) { index = indexOverride; }

                    foreach (var (array, name) in arrays)
                    {
                        if (name == objectName)
                        {
                            objectArray = array;
                            break;
                        }
                    }
                    if (objectArray == null) { _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Object array not found: {objectName}."); }

                    // Called with returnNull false, so a null property comes back as a warning
                    // string. JObject.Parse rejects that string, and the catch below then sets the
                    // value to "".
                    data = GetPropertyValue(objectArray, index, propertyName, false);
                    try
                    {
                        if (data != null && data.ToString() != null)
                        {
                            JObject jsonObject = JObject.Parse(data.ToString() ?? String.Empty);
                            // Integers, floats, strings and booleans become .NET values; other
                            // tokens, such as objects and arrays, become their JSON text. A
                            // missing key leaves data as the whole JSON string read from the
                            // property.
                            if (propertyNameJson != null && jsonObject.TryGetValue(propertyNameJson, out JToken propertyValue1))
                            {
                                switch (propertyValue1.Type)
                                {
                                    case JTokenType.Integer:
                                        data = propertyValue1.ToObject<int?>() ?? default;
                                        break;
                                    case JTokenType.Float:
                                        data = propertyValue1.ToObject<double?>() ?? default;
                                        break;
                                    case JTokenType.String:
                                        data = propertyValue1.ToObject<string>() ?? string.Empty;
                                        break;
                                    case JTokenType.Boolean:
                                        data = propertyValue1.ToObject<bool?>() ?? default;
                                        break;
                                    default:
                                        // Convert to string as a fallback
                                        data = propertyValue1.ToString() ?? string.Empty;
                                        break;
                                }

                            }
                            else
                            {
                                // Handle property not found
                                if (propertyNameJson == null)

                                { _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Property name is null for {objectName}."); }

                                else
                                { _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] GetPropertyValueFromJsonString Property {objectName}.{propertyName} not found."); }

                            }
                        }
                        else
                        {
                            _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] GetPropertyValueFromJsonString failed: value retrieved from {propertyName} in GetPropertyValue was null.");
                        }
                    }
                    catch (JsonReaderException ex)
                    {
                        // Handle invalid JSON
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] GetPropertyValueFromJsonString failed to parse JSON {objectName}.{propertyName}. Reason: {ex.Message}");
                        data = string.Empty;
                    }
                    break;
                // Parameters are the separator, the include-null flag, then entries such as
                // "Asset, Name" giving an object name and a property path. Every entry after the
                // first two must be a string, because Cast<string> runs before the try block.
                case "ConcatKeyValuePairs":
                    concatenator = dataElement.Parameters[0].ToString();
                    includeNull = dataElement.Parameters[1]?.ToString()?.Trim().ToLower() ?? string.Empty;
                    List<object> keyValueParameters = dataElement.Parameters.Skip(2).ToList();
                    string[] keyValuePairs = keyValueParameters.Cast<string>().ToArray();
                    try
                    {
                        index = 0;
                        if (indexOverride > 0) { index = indexOverride; }
                        List<string> keyValueStrings = new List<string>();
                        foreach (string keyValuePair in keyValuePairs)
                        {
                            // Each pair is "objectName, propertyName"
                            string[] pairParts = keyValuePair.Split(',');
                            // Entries are split on ',' and trimmed, so "Asset, Name" gives object
                            // "Asset" and path "Name". An entry without a comma throws at the
                            // second part, and the catch turns the whole element into its error
                            // string.
                            objectName = pairParts[0].Trim();
                            propertyName = pairParts[1].Trim();
                            objectArray = null;
                            foreach (var (array, name) in arrays)
                            {
                                if (name == objectName)
                                {
                                    objectArray = array;
                                    break;
                                }
                            }
                            if (objectArray == null) { _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Object array not found: {objectName}."); }

                            var pairValue = GetPropertyValue(objectArray, index, propertyName, true);
                            if (pairValue != null)
                            {
                                keyValueStrings.Add($"{propertyName}: {pairValue}");
                            }
                            // With the include flag "true", separator "; ", Name "Web" and Owner
                            // null, the result is "Name: Web; Owner: ".
                            if (pairValue == null && includeNull == "true")
                            {
                                keyValueStrings.Add($"{propertyName}: {pairValue}");
                            }
                        }
                        data = string.Join(concatenator, keyValueStrings);
                    }
                    catch
                    {
                        data = "ERROR: Problem parsing concatenation parameters.";
                        _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] Problem parsing concatenation parameters.");
                    }
                    break;

                // Needs at least one parameter.
                case "GetStringConstant":
                    data = GetStringConstant(dataElement.Parameters);
                    break;
                case "GetDateTimeNowString":
                    // Needs two parameters, the format and then the zone id. A missing one throws
                    // out of PopulateRow, because this case has no try block.
                    var timeStampFormat = dataElement.Parameters[0].ToString();
                    var timeZone = dataElement.Parameters[1].ToString();
                    data = GetDateTimeNowString(timeStampFormat, timeZone);
                    break;
                // SkipSpace and GetImageFile give "", which the zero-length rule below replaces
                // with DefaultZeroLength unless that setting is "VALUE".
                case "SkipSpace":
                    data = string.Empty;
                    break;
                case "GetImageFile":
                    data = string.Empty;
                    break;
                default:
                    _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] Problem parsing sequence parameters for '" + dataElement.Label + "'");
                    data = "value not assigned";
                    break;
            }
            // Null handling: DefaultNull "VALUE" keeps null, which becomes "" when added. Any
            // other DefaultNull becomes the output text itself, so the setting "NULL" writes the
            // literal text "NULL".
            if (data == null)
            {
                if (dataElement.DefaultNull == "VALUE")
                {
                }
                else { data = dataElement.DefaultNull; }
            }
            else if (data != null)
            {
                // Empty text follows the same rule with DefaultZeroLength: "VALUE" keeps "", and
                // any other setting replaces it.
                if (data.ToString()?.Length == 0)
                {
                    if (dataElement.DefaultZeroLength == "VALUE")
                    {
                    }
                    else { data = dataElement.DefaultZeroLength; }
                }
                if (data?.GetType() == typeof(WordDocument))
                {
                    Console.WriteLine("Found Word document on output!");
                }
            }
            row.Add(data != null ? data.ToString() : string.Empty);
        }

        return row.ToArray();
    }
    #endregion

    #region PopulateDictionary
    /// <summary>
    /// Evaluates the elements as PopulateRow does, but keys each result by the element's Label for
    /// token replacement in Word. It adds the MarkupForWord function, which can write into repDoc.
    /// Several failures here print to the console instead of the process log.
    /// </summary>
    private Dictionary<string, string> PopulateDictionary(List<DataElement> sequenceData, int indexOverride, WordDocument repDoc, params (object[] array, string name)[] arrays)
    {
        Dictionary<string, string> rowData = new Dictionary<string, string>();
        foreach (var dataElement in sequenceData)
        {
            object data;  // Initialize to a default value if Function not matched
            string label = dataElement.Label;
            string objectName = "objectName";
            string propertyName = "propertyName";
            string propertyNameJson = "propertyNameJson";
            int index = 0;  // Initialize to a default value if parameter not matched
            object[] objectArray = null;
            switch (dataElement.Function)
            {
                case "GetPropertyValue":
                    try
                    {
                        objectName = dataElement.Parameters[0].ToString();
                        propertyName = dataElement.Parameters[1].ToString();
                        index = Convert.ToInt32(dataElement.Parameters[2]);
                    }
                    catch { Console.WriteLine("[ERROR] Problem parsing sequence parameters for '" + dataElement.Label + "'"); }
                    if (indexOverride > 0) { index = indexOverride; }

                    foreach (var (array, name) in arrays)
                    {
                        if (name == objectName)
                        {
                            objectArray = array;
                            break;
                        }
                    }
                    if (objectArray == null)
                    {
                        Console.WriteLine("[ERROR] Object array not found: " + objectName);
                    }

                    object propertyValue;
                    switch (dataElement.DefaultNull)
                    {
                        case "NULL":
                            propertyValue = GetPropertyValue(objectArray, index, propertyName, true);
                            break;
                        case "MESSAGE":
                            propertyValue = GetPropertyValue(objectArray, index, propertyName);
                            break;
                        default:
                            propertyValue = GetPropertyValue(objectArray, index, propertyName, true);
                            break;
                    }

                    data = propertyValue;
                    data = GetMappedValue(dataElement.Label, dataElement.MapValues, data);
                    data = CheckValidValues(dataElement.Label, dataElement.ValidValues, dataElement.DefaultInvalidValue, data);
                    break;
                case "GetPropertyValueFromJsonString":
                    try
                    {
                        objectName = dataElement.Parameters[0].ToString();
                        propertyName = dataElement.Parameters[1].ToString();
                        index = Convert.ToInt32(dataElement.Parameters[2]);
                        propertyNameJson = dataElement.Parameters[3].ToString();
                    }
                    catch { Console.WriteLine("[ERROR] Problem parsing sequence parameters for '" + dataElement.Label + "'"); }
                    if (indexOverride > 0) { index = indexOverride; }

                    foreach (var (array, name) in arrays)
                    {
                        if (name == objectName)
                        {
                            objectArray = array;
                            break;
                        }
                    }
                    // Unlike PopulateRow, a missing array here throws ArgumentException out of
                    // this method, and so out of the whole export.
                    if (objectArray == null) { throw new ArgumentException($"Object array not found: {objectName}"); }

                    // With returnNull false, a null property becomes a warning string that
                    // JObject.Parse rejects. Unlike PopulateRow, the catch below keeps that text
                    // as the value.
                    data = GetPropertyValue(objectArray, index, propertyName, false);
                    try
                    {
                        if (data != null && data.ToString() != null)
                        {
                            JObject jsonObject = JObject.Parse(data.ToString() ?? string.Empty);
                            if (propertyNameJson != null && jsonObject.TryGetValue(propertyNameJson, out JToken propertyValue1))
                            {
                                switch (propertyValue1.Type)
                                {
                                    case JTokenType.Integer:
                                        data = propertyValue1.ToObject<int?>() ?? default;
                                        break;
                                    case JTokenType.Float:
                                        data = propertyValue1.ToObject<double?>() ?? default;
                                        break;
                                    case JTokenType.String:
                                        data = propertyValue1.ToObject<string>() ?? string.Empty;
                                        break;
                                    case JTokenType.Boolean:
                                        data = propertyValue1.ToObject<bool?>() ?? default;
                                        break;
                                    default:
                                        // Convert to string as a fallback
                                        data = propertyValue1.ToString() ?? string.Empty;
                                        break;
                                }
                            }
                            else
                            {
                                // Handle property not found
                                if (propertyNameJson == null)
                                { Console.WriteLine($"[ERROR] Property name is null for {objectName}."); }
                                else
                                { Console.WriteLine($"[ERROR] GetPropertyValueFromJsonString Property {objectName}.{propertyName} not found."); }
                            }
                        }
                        else
                        {
                            Console.WriteLine("[ERROR] GetPropertyValueFromJsonString failed: value retrieved from " + propertyName + " in GetPropertyValue was null.");
                        }
                    }
                    catch (JsonReaderException ex)
                    {
                        // Handle invalid JSON
                        Console.WriteLine($"[ERROR] GetPropertyValueFromJsonString failed to parse JSON {objectName}.{propertyName}. Reason: {ex.Message}");
                    }
                    break;
                case "ConcatMultiplePropertyValues":
                    List<string> propertyNames = new List<string>();
                    var concatenator = ", ";
                    var includeNull = "true";
                    try
                    {
                        objectName = dataElement.Parameters[0].ToString();
                        concatenator = dataElement.Parameters[1].ToString();
                        index = Convert.ToInt32(dataElement.Parameters[2]);
                        includeNull = dataElement.Parameters[3]?.ToString()?.Trim().ToLower() ?? string.Empty;
                        propertyNames = dataElement.Parameters.Skip(3)
                                                              .Select(param => param?.ToString() ?? string.Empty)
                                                              .ToList();
                    }
                    catch { Console.WriteLine("[ERROR] Problem parsing sequence parameters for '" + dataElement.Label + "'"); }
                    if (indexOverride > 0) { index = indexOverride; }

                    foreach (var (array, name) in arrays)
                    {
                        if (name == objectName)
                        {
                            objectArray = array;
                            break;
                        }
                    }
                    if (objectArray == null) { _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] TE-10002 Object array not found: {objectName}"); }
                    List<string> resultString = new List<string>();
                    foreach (var propertyName1 in propertyNames)
                    {
                        switch (dataElement.DefaultNull)
                        {
                            case "NULL":
                                propertyValue = GetPropertyValue(objectArray, index, propertyName1, true);
                                break;
                            case "MESSAGE":
                                propertyValue = GetPropertyValue(objectArray, index, propertyName1);
                                break;
                            default:
                                propertyValue = GetPropertyValue(objectArray, index, propertyName1, true);
                                break;
                        }

                        if (propertyValue != null && propertyValue.ToString() != "False")
                        {
                            resultString.Add($"{propertyName1}: {propertyValue}");
                        }
                    }
                    data = String.Join(concatenator, resultString);
                    data = GetMappedValue(dataElement.Label, dataElement.MapValues, data);
                    data = CheckValidValues(dataElement.Label, dataElement.ValidValues, dataElement.DefaultInvalidValue, data);
                    break;
                case "ConcatKeyValuePairs":
                    concatenator = dataElement.Parameters[0].ToString();
                    includeNull = dataElement.Parameters[1]?.ToString()?.Trim().ToLower() ?? string.Empty;
                    List<object> keyValueParameters = dataElement.Parameters.Skip(2).ToList();
                    string[] keyValuePairs = keyValueParameters.Cast<string>().ToArray();
                    try
                    {
                        index = 0;
                        if (indexOverride > 0) { index = indexOverride; }
                        List<string> keyValueStrings = new List<string>();
                        foreach (string keyValuePair in keyValuePairs)
                        {
                            // Each pair is "objectName, propertyName"
                            string[] pairParts = keyValuePair.Split(',');
                            objectName = pairParts[0].Trim();
                            propertyName = pairParts[1].Trim();
                            objectArray = null;
                            foreach (var (array, name) in arrays)
                            {
                                if (name == objectName)
                                {
                                    objectArray = array;
                                    break;
                                }
                            }
                            // This throw is caught by the case's own catch, so the whole element
                            // becomes the error string.
                            if (objectArray == null) { throw new ArgumentException($"Object array not found: {objectName}"); }

                            var pairValue = GetPropertyValue(objectArray, index, propertyName, true);
                            if (pairValue != null)
                            {
                                keyValueStrings.Add($"{propertyName}: {pairValue}");
                            }
                            if (pairValue == null && includeNull == "true")
                            {
                                keyValueStrings.Add($"{propertyName}: {pairValue}");
                            }
                        }
                        data = string.Join(concatenator, keyValueStrings);
                    }
                    catch
                    {
                        data = "ERROR: Problem parsing concatenation parameters.";
                        Console.WriteLine("[ERROR] Problem parsing concatenation parameters.");
                    }
                    break;
                case "GetStringConstant":
                    data = GetStringConstant(dataElement.Parameters);
                    break;
                case "GetDateTimeNowString":
                    var timeStampFormat = dataElement.Parameters[0].ToString();
                    var timeZone = dataElement.Parameters[1].ToString();
                    data = GetDateTimeNowString(timeStampFormat, timeZone);
                    break;
                case "SkipSpace":
                    data = string.Empty;
                    break;
                // The parameters are the generator name, then a requirement number that only
                // PCIRequirementsMarkupGenerator uses. The BNLSA generators return HTML strings
                // that become this label's value; ReplaceDataTokensInDocument later sees the tags
                // and inserts them as formatted content.
                case "MarkupForWord":
                    string markupForWordGenerator = dataElement.Parameters[0].ToString();
                    string reqNum = dataElement.Parameters[1].ToString();
                    data = string.Empty;
                    switch (markupForWordGenerator)
                    {
                        case "BNLSAPControlAssessmentTestsMarkupGenerator":
                            data = BNLSAPControlAssessmentTestsMarkupGenerator();
                            break;
                        case "BNLSARControlAssessmentTestsWithResultsMarkupGenerator":
                            data = BNLSARControlAssessmentTestsWithResultsMarkupGenerator();
                            break;
                        case "BNLSARIssuesAssessmentUnresolvedMarkupGenerator":
                            data = BNLSARIssuesAssessmentUnresolvedMarkupGenerator();
                            break;
                        case "BNLSARIssuesAssessmentResolvedMarkupGenerator":
                            data = BNLSARIssuesAssessmentResolvedMarkupGenerator();
                            break;
                        case "PCIRequirementsMarkupGenerator":
                            // The two PCI generators return after inserting their own content
                            // straight into repDoc at the label's position. The async generator
                            // is waited for, so its content is in place (or its failure thrown)
                            // before the document is saved.
                            data = PCIRequirementsMarkupGenerator(_sspId, label, reqNum, repDoc).Result;
                            break;
                        case "PCIRequirementsSummary":
                            // PCIRequirementsSummary splices its own table into repDoc at the
                            // label and returns a bare object, so the label's value is
                            // "System.Object". By then the label is gone from the body, so the
                            // later token pass finds nothing to replace with it.
                            data = PCIRequirementsSummary(_sspId, label, repDoc);
                            break;
                        default:
                            // An unknown generator name becomes visible text in the document.
                            data = "No markupForWordGenerator '" + markupForWordGenerator + "'";
                            break;
                    }
                    break;
                default:
                    Console.WriteLine("[ERROR] Problem parsing sequence parameters for '" + dataElement.Label + "'");
                    data = "value not assigned";
                    break;
            }
            if (data == null)
            {
                if (dataElement.DefaultNull == "VALUE")
                {
                }
                else { data = dataElement.DefaultNull; }
            }
            else if (data != null)
            {
                if (data.ToString()?.Length == 0)
                {
                    if (dataElement.DefaultZeroLength == "VALUE")
                    {
                    }
                    else { data = dataElement.DefaultZeroLength; }
                }
            }
            _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] populatedRowDictionary label '{label}' with value '{data.ToString()}'.");
            // Dictionary.Add throws ArgumentException when two elements in one sequence share a
            // Label, so labels must be unique within a sequence.
            rowData.Add(label, data != null ? data.ToString() : string.Empty);
        }

        return rowData;
    }
    #endregion

    #region PopulateSpreadsheetRow

    /// <summary>
    /// Populates a spreadsheet row with data at specified offsets.
    /// </summary>
    /// <param name="worksheet">The worksheet to populate.</param>
    /// <param name="rowData">The data to be inserted into the worksheet row.</param>
    /// <param name="offsetTop">The offset for the top of the row.</param>
    /// <param name="offsetLeft">The offset for the left of the row.</param>
    private static void PopulateSpreadsheetRow(IWorksheet worksheet, string[] rowData, int offsetTop, int offsetLeft)
    {
        for (int colIndex = 0; colIndex < rowData.Length; colIndex++)
        {
            // Converts the zero-based array position to a 1-based column number: with offsetLeft
            // 2, element 0 goes to column 3, "C".
            int col = offsetLeft + colIndex + 1;
            int row = offsetTop; // Always use the same row
            // Builds an A1-style address, for example column 28 on row 5 gives "AB5".
            string cellAddress = GetExcelColumnName(col) + row.ToString();
            worksheet.Range[cellAddress].Text = rowData[colIndex];
        }
    }

    #endregion

    #region StripHtmlPreserveLineBreaks
    /// <summary>
    /// Turns HTML into plain text that keeps its line structure. Structural tags become newlines
    /// and "- " bullets before the catch-all tag removal, which would otherwise drop them without a
    /// trace. "&lt;p&gt;A&lt;/p&gt;&lt;ul&gt;&lt;li&gt;B&lt;/li&gt;&lt;/ul&gt;" becomes "\nA\n\n-
    /// B\n\n", and collapsing and trimming then give "A\n\n- B".
    /// </summary>
    public static string StripHtmlPreserveLineBreaks(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return "";
        }

        var replaceTimeout = TimeSpan.FromSeconds(1);
        var replacements = new (string Pattern, string Replacement)[]
        {
            // Handling paragraphs, line breaks, and list items
            (@"<p[^>]*>", "\n"),           // Opening <p> tags convert to newlines
            (@"<\/p>", "\n"),              // Closing </p> tags convert to newlines
            (@"<br\s*/?>", "\n"),          // <br> tags convert to newlines
            (@"<li[^>]*>", "- "),          // Opening <li> tags convert to dash (also good if we want to swap numbered list)
            (@"<\/li>", "\n"),             // Closing </li> tags convert to newlines
            (@"<ul[^>]*>|<\/ul>|<ol[^>]*>|<\/ol>", "\n"),  // Handling <ul> and <ol> tags (only relevant for - item list conversions of li items)

            // Strip remaining HTML tags
            (@"<.*?>", string.Empty),

            // Collapse runs of newlines
            (@"\n{2,}", "\n\n")
        };


        try
        {
            // Patterns run in array order over the whole string, each on the previous result.
            foreach (var (pattern, replacement) in replacements)
            {
                Regex regex = new(pattern, RegexOptions.None, replaceTimeout);
                input = regex.Replace(input, replacement);
            }
        }
        catch (RegexMatchTimeoutException ex)
        {
            Console.WriteLine("Regex operation timed out: " + ex.Message);
            // A timeout returns the partly processed text without entity decoding or trimming.
            return input;
        }

        // Entities are decoded after the tags are gone, so "&lt;b&gt;" ends up as the literal text
        // "<b>" instead of being stripped.
        input = HttpUtility.HtmlDecode(input);
        return input.Trim();
    }
    #endregion

    #region PreprocessHtml
    /// <summary>
    /// Rewrites "&lt;br&gt;" and "&lt;hr&gt;" into their self-closing forms.
    /// </summary>
    private string PreprocessHtml(string html)
    {
        // Replace <br> without a slash with <br />
        html = html.Replace("<br>", "<br />")
                   .Replace("<hr>", "<hr />")
                   .Replace("<img ", "<img ")
                   .Replace(" />", " />");
        return html;
    }
    #endregion

    #region GetExcelColumnName
    /// <summary>
    /// Converts a 1-based column number to letters in bijective base 26: 1 is "A", 26 is "Z" and 28
    /// is "AB". Zero or a negative number gives an empty string.
    /// </summary>
    private static string GetExcelColumnName(int columnNumber)
    {
        StringBuilder columnName = new StringBuilder();

        while (columnNumber > 0)
        {
            // Subtracting 1 first maps 1..26 to 0..25, so there is no zero digit. For 28,
            // remainder 1 gives "B"; then (28 - 1) / 26 = 1 gives "A".
            int remainder = (columnNumber - 1) % 26;
            columnName.Insert(0, Convert.ToChar(65 + remainder));
            columnNumber = (columnNumber - remainder) / 26;
        }

        return columnName.ToString();
    }
    #endregion

    #region ReplaceDataTokensInDocument
    /// <summary>
    /// Replaces every token found in the document with its value from the row dictionary. The whole
    /// body is scanned first to collect distinct tokens. Checkbox tokens are swapped for checkbox
    /// controls; the rest become formatted content when the value looks like HTML, and plain text
    /// otherwise. A token with no dictionary entry is replaced by itself and so stays as it was.
    /// </summary>
    private void ReplaceDataTokensInDocument(WordDocument document, Dictionary<string, string> populatedRowDictionary, ExportConfig exportConfig)
    {
        var tableCellDataTokens = new Dictionary<WTableCell, List<(string token, JToken tokenProcessingInstructions)>>();
        var uniqueDataToken = new HashSet<string>();

        // Scanning all sections before replacing anything means the token set reflects the
        // document as it stood when this method began.
        foreach (WSection section in document.Sections)
        {
            foreach (IEntity child in section.Body.ChildEntities)
            {
                ExtractTextFromEntity(child as Entity, new StringBuilder(), tableCellDataTokens, uniqueDataToken);
            }
        }

        // Collect unique data tokens that are checkboxes
        var checkBoxUniqueDataTokens = uniqueDataToken
            .Where(chkBoxToken => IsCheckBox(chkBoxToken, exportConfig))
            .Select(chkBoxToken => new
            {
                Token = chkBoxToken,
                ReplacementValue = populatedRowDictionary.GetValueOrDefault(chkBoxToken, chkBoxToken)
            })
            .Where(x => x.ReplacementValue != x.Token);

        // A checkbox token is handled only when its label has a dictionary entry. Exactly "True"
        // checks it; any other value, such as "true" or "Yes", leaves it unchecked.
        foreach (var item in checkBoxUniqueDataTokens)
        {
            var chkBoxValue = item.ReplacementValue == "True";
            _exportLogService.AddEntry(_exportLog.Uuid, $"replacing checkbox in document uniqueDataToken: '{item.Token}' => '{item.ReplacementValue}'");
            ReplaceCheckBox(item.Token, item.Token, exportConfig, chkBoxValue, document);
        }

        foreach (var dataToken in uniqueDataToken)
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"replace dataToken from document uniqueDataToken: '{dataToken}' => '{populatedRowDictionary.GetValueOrDefault(dataToken, "not found")}'");

            // Escaping makes delimiter characters such as "{" or "[" match literally.
            var dataTokenPattern = Regex.Escape(dataToken);
            var replacementValue = populatedRowDictionary.GetValueOrDefault(dataToken, dataToken);
            var maxWaitTime = new TimeSpan(0, 0, 10);

            // Checkbox tokens are skipped here because the loop above already replaced them.
            if (!IsCheckBox(dataToken, exportConfig))
            {
                try
                {
                    // Any "<...>" pair counts as HTML, so plain text such as "x < y > z" takes the
                    // HTML route.
                    Regex containsHtmlTags = new Regex("<.*?>", RegexOptions.None, maxWaitTime);
                    if (containsHtmlTags.IsMatch(replacementValue))
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] '" + dataToken + "' replacementValue contains HTML.");

                        _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] Creating HTML doc...");
                        Html htmlDocument = new();
                        // Logs only the first 50 characters of the value.
                        _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] Loading HTML doc with replacement text '" + (replacementValue.Length > 50 ? replacementValue.Substring(0, 50) + "..." : replacementValue) + "'...");
                        htmlDocument.LoadHtml(replacementValue);

                        _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] Creating word doc...");

                        using FileStream fileStreamInput = new FileStream("Resources/GeneralTemplates/RenlaRen-Exports-Template-blank.docx", FileMode.Open, FileAccess.Read);
                        using WordDocument resultingWordDocument = new WordDocument(fileStreamInput, FormatType.Automatic);
                        // A fresh section and paragraph in a copy of the blank template receive
                        // the HTML. The template file is read from the working directory for every
                        // HTML value.
                        IWSection section = resultingWordDocument.AddSection();
                        IWParagraph paragraph = section.AddParagraph();


                        _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] Running document.Replace()...");

                        try
                        {
                            // AppendHTML receives the XHTML produced by XhtmlSanitizer. If either
                            // step throws, the catch appends the text with its tags stripped
                            // instead.
                            paragraph.AppendHTML(XhtmlSanitizer(replacementValue));
                            document.Replace(dataToken, resultingWordDocument, false, false);

                        }
                        catch (Exception ex)
                        {
                            _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Malformed XHTML in field {ex.Message} continuing...");
                            paragraph.AppendText(StripHtmlPreserveLineBreaks(replacementValue));
                        }

                        // Performs the insertion on the fallback path, where the call above was
                        // never reached.
                        document.Replace(dataToken, resultingWordDocument, false, false);
                        resultingWordDocument.Close();

                    }
                    else
                    {
                        _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] '" + dataToken + "' replacementValue contains simple text.");
                        // Case-insensitive, with a 60-second timeout, and reused for every
                        // paragraph.
                        Regex dataTokenRegex = new Regex(dataTokenPattern, RegexOptions.IgnoreCase, TimeSpan.FromSeconds(60));

                        foreach (WSection section in document.Sections)
                        {
                            foreach (WParagraph paragraph in section.Paragraphs)
                            {
                                if (!IsCheckBox(dataToken, exportConfig))
                                {
                                    // Replaces every match in the paragraph with the value as
                                    // plain text.
                                    paragraph.Replace(dataTokenRegex, populatedRowDictionary.GetValueOrDefault(dataToken, dataToken));
                                }
                            }
                        }
                    }
                }
                catch (RegexMatchTimeoutException ex)
                {
                    // A timeout abandons the remaining replacements for this token only.
                    _exportLogService.AddEntry(_exportLog.Uuid, $"[ERROR] Regex operation timed out while replacing data tokens in document for replacement value '{replacementValue}': {ex.Message}");
                }
            }
        }
    }
    #endregion

    #region ReplaceDataTokensInDocumentTableRow
    /// <summary>
    /// Adds one filled row. The template row at templateRowIndex is cloned, tokens in the clone's
    /// paragraphs are replaced from the dictionary, and the clone is appended to the end of the
    /// table. The template row keeps its tokens, so the caller removes it after the last record.
    /// </summary>
    private static void ReplaceDataTokensInDocumentTableRow(WTable table, Dictionary<string, string> rowDataDictionary, int templateRowIndex, WordDocument document, ExportConfig exportConfig)
    {
        WTableRow targetRow = table.Rows[templateRowIndex].Clone();
        foreach (WTableCell cell in targetRow.Cells)
        {
            foreach (WParagraph paragraph in cell.Paragraphs)
            {
                // ReplaceCheckBox works on the whole document, which does not yet contain this
                // clone, and it runs again for every paragraph of the clone.
                string currentParagraphText = paragraph.Text;

                // First, handle checkbox types
                rowDataDictionary.Keys
                    .Where(key => IsCheckBox(key, exportConfig))
                    .Select(key => new
                    {
                        Key = key,
                        ReplacementValue = rowDataDictionary.GetValueOrDefault(key, key),
                        CheckBoxValue = rowDataDictionary.GetValueOrDefault(key, key) == "True"
                    })
                    .Where(x => x.ReplacementValue != x.Key)
                    .ToList()
                    .ForEach(x => ReplaceCheckBox(x.Key, x.Key, exportConfig, x.CheckBoxValue, document));

                // Then, handle HTML and regular text replacement
                foreach (var keyToken in rowDataDictionary.Keys)
                {
                    if (currentParagraphText.Contains(keyToken))
                    {
                        // ContainsHtml lets a tag span line breaks, so a value with a multi-line
                        // tag still counts as HTML.
                        if (ContainsHtml(rowDataDictionary[keyToken]))
                        {
                            // AppendHTML adds the markup after the paragraph's existing content.
                            paragraph.AppendHTML(rowDataDictionary[keyToken]);
                            //We need to replace the old data Token to reactive the style of the paragraph.
                            paragraph.Replace(new Regex(keyToken, RegexOptions.IgnoreCase, TimeSpan.FromSeconds(5)), string.Empty);
                        }
                        else
                        {
                            // Plain values replace every occurrence of the token in the paragraph
                            // text captured before the key loop.
                            string updatedParagraphText = currentParagraphText.Replace(keyToken, rowDataDictionary[keyToken]);
                            paragraph.Text = updatedParagraphText;
                        }
                    }
                }
            }
        }
        // Appended at the end, so rows for successive records appear in record order after every
        // existing row of the table.
        table.Rows.Add(targetRow);
    }
    #endregion

    #region ReplaceDataTokensInBuiltinDocumentProperties
    /// <summary>
    /// For each dictionary key, checks every writable string property of the built-in properties
    /// and replaces one whose whole value equals the key. A property reading "Report {{Title}}" is
    /// left unchanged; only one that is exactly "{{Title}}" becomes the value.
    /// </summary>
    private void ReplaceDataTokensInBuiltinDocumentProperties(WordDocument document, Dictionary<string, string> tokenReplacements)
    {
        _exportLogService.AddEntry(_exportLog.Uuid, "[DEBUG] Replacing dataTokens in BuiltIn document properties.");
        BuiltinDocumentProperties builtInProperties = document?.BuiltinDocumentProperties;

        if (builtInProperties == null)
        {
            _exportLogService.AddEntry(_exportLog.Uuid, "[INFO] BuiltinDocumentProperties is null.");
            return;
        }

        foreach (var token in tokenReplacements.Keys)
        {
            // Using reflection to iterate through all properties of BuiltinDocumentProperties
            PropertyInfo[] properties = builtInProperties.GetType().GetProperties();
            foreach (PropertyInfo property in properties)
            {
                // Check if the property is of string type and can be read/written
                if (property.CanWrite && property.PropertyType == typeof(string))
                {
                    // Get the property value as a string
                    string propertyValue = property.GetValue(builtInProperties)?.ToString();
                    // Prints every property name and value to the console, once per key.
                    Console.WriteLine($"[DEBUG] Property: '{property.Name}', Value: '{propertyValue}'.");
                    // Subject is copied into documentTitle before any replacement in this pass, so
                    // documentTitle reflects Subject as it stood when the last key was examined.
                    // An empty dictionary leaves documentTitle untouched.
                    if (property.Name == "Subject")
                    {
                        documentTitle = propertyValue;
                    }
                    // If the property value is a string and contains the token
                    if (!string.IsNullOrEmpty(propertyValue) && propertyValue == token)
                    {
                        // Replace the token with the corresponding value
                        string updatedPropertyValue = propertyValue.Replace(token, tokenReplacements[token]);

                        // Set the updated value back to the property
                        property.SetValue(builtInProperties, updatedPropertyValue);
                        _exportLogService.AddEntry(_exportLog.Uuid, $"[DEBUG] Replaced BuiltinDocumentProperties '{property.Name}' token value '{token}' with '{tokenReplacements[token]}'.");
                    }
                }

            }
        }
    }
    #endregion

    #region ExtractTextFromEntity

    /// <summary>
    /// Extracts text from an entity recursively and populates unique data tokens and table cell data tokens based on predefined patterns.
    /// </summary>
    /// <param name="entity">The WordDocument entity to extract text from. If null, the method will return early.</param>
    /// <param name="textBuilder">StringBuilder used to compose the text from the entity.</param>
    /// <param name="tableCellDataTokens">Dictionary to store data tokens for each cell in a table.</param>
    /// <param name="uniqueDataToken">HashSet to store unique data tokens extracted from the entity.</param>
    /// <remarks>
    /// This method uses recursion to traverse through child entities of a given text range, paragraph, or table.
    /// It uses a common regular expression pattern, defined in a private field, to identify potential text that might require replacement.
    /// This pattern does not enumerate the specific data tokens but is a general-purpose pattern for matching any text between two specific delimiters.
    /// Matched patterns are added to the provided unique data tokens HashSet and, in case of tables, to the tableCellDataTokens dictionary.
    /// </remarks>
    private void ExtractTextFromEntity(Entity entity, StringBuilder textBuilder, Dictionary<WTableCell, List<(string token, JToken tokenProcessingInstructions)>> tableCellDataTokens, HashSet<string> uniqueDataToken)
    {
        if (entity == null) return;
        switch (entity)
        {
            // Text ranges are appended to the shared builder, so a token split over several runs
            // of one paragraph, such as "{{" and "Name}}", is still matched when the builder is
            // scanned.
            case WTextRange textRange:
                textBuilder.Append(textRange.Text);
                break;
            case WParagraph paragraph:
                // Additional code to handle appending a newline at specific points in the document
                int childCount = paragraph.ChildEntities.Count;
                for (int i = 0; i < childCount; i++)
                {
                    var child = paragraph.ChildEntities[i];
                    ExtractTextFromEntity(child, textBuilder, tableCellDataTokens, uniqueDataToken);

                    // If this is not the last child and the next child is also a paragraph, append a new line
                    if (i < childCount - 1 && child is WParagraph && paragraph.ChildEntities[i + 1] is WParagraph)
                    {
                        textBuilder.AppendLine();
                    }
                }
                break;
            case WTable table:
                foreach (WTableRow row in table.Rows)
                {
                    foreach (WTableCell cell in row.Cells)
                    {

                        // Each cell is walked child by child. The recursion adds to the shared
                        // builder, and GetAllTextFromEntity also returns the child's own text for
                        // the per-cell token list.
                        foreach (var child in cell.ChildEntities)
                        {
                            ExtractTextFromEntity(child as Entity, textBuilder, tableCellDataTokens, uniqueDataToken);
                            string cellFullText = GetAllTextFromEntity(child as Entity, uniqueDataToken);
                            List<string> dataTokenList = _allDataTokenRegex.Matches(cellFullText).Select(m => m.Value).ToList();
                            if (dataTokenList.Count > 0) // If there are matches in the cell
                            {
                                // A cell that already holds tokens gets the new ones appended;
                                // otherwise its list is created.
                                if (tableCellDataTokens.TryGetValue(cell, out var tokenList) && tokenList.Count > 0)
                                {
                                    // Append new tokens without overwriting existing ones
                                    foreach (var token in dataTokenList)
                                    {
                                        tokenList.Add((token, null));
                                    }
                                }
                                else
                                {
                                    // Initialize if key doesn't exist or holds no tokens
                                    tableCellDataTokens[cell] = dataTokenList.Select(t => (t, (JToken)null)).ToList();
                                }
                            }
                        }
                    }
                }
                break;
        }

        // The builder is scanned after every entity, including each recursive step, so one token
        // is matched many times; the HashSet keeps a single copy.
        var allText = textBuilder.ToString();
        var dataTokens = _allDataTokenRegex.Matches(allText).Select(m => m.Value).ToList();

        foreach (var token in dataTokens)
        {
            uniqueDataToken.Add(token);
        }
    }
    #endregion

    #region GetAllTextFromEntity
    /// <summary>
    /// Returns the text of one entity, built with a fresh builder. Tokens found along the way are
    /// also added to uniqueDataToken.
    /// </summary>
    private string GetAllTextFromEntity(Entity entity, HashSet<string> uniqueDataToken)
    {
        StringBuilder textBuilder = new StringBuilder();
        GetAllTextFromEntityRecursive(entity, textBuilder, uniqueDataToken);
        return textBuilder.ToString();
    }

    private void GetAllTextFromEntityRecursive(Entity entity, StringBuilder textBuilder, HashSet<string> uniqueDataToken)
    {
        if (entity == null) return;
        switch (entity)
        {
            case WTextRange textRange:
                textBuilder.Append(textRange.Text);
                break;
            case WParagraph paragraph:
                foreach (var child in paragraph.ChildEntities)
                {
                    GetAllTextFromEntityRecursive(child as Entity, textBuilder, uniqueDataToken);
                }
                // Paragraphs of one cell are separated by a line break. Because "." in the token
                // pattern does not match a newline, a token split across two paragraphs is not
                // matched.
                WTableCell cellOwner = (paragraph as Entity).Owner as WTableCell;
                if (cellOwner != null && cellOwner.LastParagraph != paragraph)
                {
                    // Add a separator if it's not the last paragraph in the cell
                    textBuilder.AppendLine();
                }
                break;
            case WTable table:
                foreach (WTableRow row in table.Rows)
                {
                    foreach (WTableCell cell in row.Cells)
                    {
                        foreach (var child in cell.ChildEntities)
                        {
                            GetAllTextFromEntityRecursive(child as Entity, textBuilder, uniqueDataToken);
                        }
                    }
                }
                break;
        }

        var allText = textBuilder.ToString();
        var dataTokens = _allDataTokenRegex.Matches(allText).Select(m => m.Value).ToList();

        foreach (var token in dataTokens)
        {
            uniqueDataToken.Add(token);
        }
    }
    #endregion

    /// <summary>
    /// Replaces the Label of each image-type data element in the document with a picture.
    /// Parameters[0] is the stored file id and Parameters[2], when present, an integer width;
    /// parameter 1 is not read here. A width of 0, or text that does not parse, scales the picture
    /// to the usable page width of the last section.
    /// </summary>
    private async Task ReplaceDocImagesAsync(ExportConfig exportConfig, WordDocument sfWordDoc)
    {
        //    {{image(landscape-oriented thumbnail, 60)}
        // Extract relevant tokens in configuration
        foreach (var seq in exportConfig.Sequences)
        {
            foreach (DataElement dataElement in seq.DataElements)
            {
                if (dataElement.TokenType == ImageTokenType)
                {
                    int width = 0;
                    var imageToken = dataElement.Label;

                    // The label's configured delimiters are rewritten to "{{" and "}}" for the
                    // temporary content, while the original label is what gets replaced in the
                    // document. A null delimiter in the config makes string.Replace throw.
                    imageToken = imageToken.Replace(exportConfig.StartDelimiter, DefaultStartReplacementToken);
                    imageToken = imageToken.Replace(exportConfig.EndDelimiter, DefaultEndReplacementToken);
                    var parameters = dataElement.Parameters;
                    var parametersList = parameters.Select(p => p.ToString()).ToList();
                    string imageid = parametersList[0];
                    if (parametersList.Count > 2)
                    {
                        // For example, parameters ["42", "x", "300"] give width 300.
                        if (!int.TryParse(parametersList[2], out width)) width = 0;
                    }

                    // An empty file id skips the element and leaves its label in the document.
                    if (!string.IsNullOrEmpty(imageid))
                    {
                        // GetImageFile throws for a missing, non-image or unreadable file, and
                        // that exception ends the whole export.
                        var imageStream = await GetImageFile(imageid);
                        var wordDocument = ReplaceImage(imageToken, dataElement.Label, imageStream, sfWordDoc, width);
                        if (wordDocument == null)
                        {
                            _logger.LogError("Error in ExportConfigService.ReplaceDocImagesAsync");
                            _exportLogService.AddEntry(_exportLog.Uuid, $"Failed to replace imageToken '{imageToken}'");
                        }
                    }
                }
            }
        }
    }

    #region GetCheckBoxType
    /// <summary>
    /// Returns the TokenType of the first checkbox element, across all sequences, whose Label
    /// equals the token, or "" when none does. ReplaceCheckBox treats "" as one standard checkbox.
    /// </summary>
    private static string GetCheckBoxType(string token, ExportConfig exportConfig)
    {
        foreach (var seq in exportConfig.Sequences)
        {
            foreach (DataElement dataElement in seq.DataElements)
            {
                if (dataElement.TokenType == CheckBoxTokenType || dataElement.TokenType == CheckBoxYNTokenType)
                {
                    if (dataElement.Label == token)
                    {
                        return dataElement.TokenType;
                    }
                }
            }
        }
        return string.Empty;
    }
    #endregion

    #region IsCheckBox
    /// <summary>
    /// True when any sequence has a checkbox-type element with exactly this Label. The match is
    /// case-sensitive, and each call scans every sequence.
    /// </summary>
    private static bool IsCheckBox(string token, ExportConfig exportConfig)
    {
        foreach (var seq in exportConfig.Sequences)
        {
            foreach (DataElement dataElement in seq.DataElements)
            {
                if (dataElement.TokenType == CheckBoxTokenType || dataElement.TokenType == CheckBoxYNTokenType)
                {
                    if (dataElement.Label == token)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    #endregion

    #region ContainsHtml
    /// <summary>
    /// "(.|\n)*?" lets a tag span line breaks, so "&lt;b\n&gt;" counts here, unlike the
    /// "&lt;.*?&gt;" check in ReplaceDataTokensInDocument.
    /// </summary>
    private static bool ContainsHtml(string checkString)
    {
        var maxWaitTime = new TimeSpan(0, 0, 1);
        return Regex.IsMatch(checkString, "<(.|\n)*?>", RegexOptions.None, maxWaitTime);
    }
    #endregion

    /// <summary>
    /// Loads the file record, checks that it is an image, and downloads its contents. Every
    /// failure, including a failed check, is logged and rethrown as a new InvalidOperationException
    /// with no inner exception.
    /// </summary>
    private async Task<Stream> GetImageFile(string imageid)
    {
        try
        {
            files fsr = await _fileStorageService.GetFile(imageid);
            if (!IsValidImageFile(fsr))
            {
                _logger.LogError("Error in ExportConfigService.GetImageFile unable to retrieve file record");
                throw new InvalidOperationException("Error in ExportConfigService.GetImageFile unable to retrieve file record");
            }
            return await _fileStorageService.DownloadFile(fsr.ParentId, fsr.ParentModule, fsr.TrustedStorageName, fsr.FileHash);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in ExportConfigService.GetImageFile unable to retrieve image");
            throw new InvalidOperationException("Error in ExportConfigService.GetImageFile unable to retrieve image");
        }
    }

    /// <summary>
    /// Requires ".png", ".jpg" or ".gif" somewhere in the display name and "image" in the MIME
    /// type. Contains is case-sensitive, so "photo.PNG" is rejected.
    /// </summary>
    private static bool IsValidImageFile(files fsr)
    {
        if (fsr.TrustedDisplayName.Contains(".png") && fsr.MimeType.Contains(ImageTokenType))
        {
            return true;
        }
        if (fsr.TrustedDisplayName.Contains(".jpg") && fsr.MimeType.Contains(ImageTokenType))
        {
            return true;
        }
        if (fsr.TrustedDisplayName.Contains(".gif") && fsr.MimeType.Contains(ImageTokenType))
        {
            return true;
        }
        return false;
    }

    #region ReplaceCheckBox
    /// <summary>
    /// Builds the checkbox in a copy of the blank template and replaces replaceToken in passedDoc
    /// with that content. The token text is first appended as HTML and then removed by regex,
    /// leaving only the controls.
    /// </summary>
    private static void ReplaceCheckBox(string toReplace, string replaceToken, ExportConfig exportConfig, bool checkboxValue, WordDocument passedDoc)
    {
        if (string.IsNullOrEmpty(toReplace))
        {
            // Handle the case where toReplace is null or empty
            Console.WriteLine("toReplace string is empty. Exiting method.");
            return;
        }

        string checkBoxType = GetCheckBoxType(toReplace, exportConfig);
        using (FileStream fileStreamInput = new FileStream("Resources/GeneralTemplates/RenlaRen-Exports-Template-blank.docx", FileMode.Open, FileAccess.Read))
        using (WordDocument resultingWordDocument = new WordDocument(fileStreamInput, FormatType.Automatic))
        {
            IWSection section = resultingWordDocument.AddSection();
            IWParagraph paragraph = section.AddParagraph();

            Html htmlDocument = new();
            htmlDocument.LoadHtml(toReplace);

            paragraph.AppendHTML(toReplace);

            // "chkboxYN" gives a box titled Yes, checked when checkboxValue is true, followed by a
            // box titled No with the opposite state. Each box is followed by its title as text.
            if (checkBoxType == CheckBoxYNTokenType) // YN checkbox, true = yes, false = no
            {
                IInlineContentControl inlineYesContentControl = paragraph.AppendInlineContentControl(ContentControlType.CheckBox);
                inlineYesContentControl.ContentControlProperties.Title = "Yes";
                inlineYesContentControl.ContentControlProperties.Tag = "Yes";
                paragraph.AppendText(inlineYesContentControl.ContentControlProperties.Title);
                inlineYesContentControl.ContentControlProperties.IsChecked = checkboxValue;

                IInlineContentControl inlineNoContentControl = paragraph.AppendInlineContentControl(ContentControlType.CheckBox);
                inlineNoContentControl.ContentControlProperties.Title = "No";
                inlineNoContentControl.ContentControlProperties.Tag = "No";
                paragraph.AppendText(inlineNoContentControl.ContentControlProperties.Title);
                inlineNoContentControl.ContentControlProperties.IsChecked = !checkboxValue;
            }
            else // Standard checkbox per template
            {
                // Any other type, including "" for a token that is not a checkbox element, gives a
                // single checkbox.
                IInlineContentControl inlineContentControl = paragraph.AppendInlineContentControl(ContentControlType.CheckBox);
                inlineContentControl.ContentControlProperties.IsChecked = checkboxValue;
            }
            var maxWaitTime = new TimeSpan(0, 0, 5);
            // toReplace is used as a regex pattern exactly as given, ignoring case, with a
            // five-second timeout.
            resultingWordDocument.Replace(new Regex(toReplace, RegexOptions.IgnoreCase, maxWaitTime), string.Empty);
            // Inserts the temporary document's content at every occurrence of the token.
            passedDoc.Replace(replaceToken, resultingWordDocument, false, false);
            resultingWordDocument.Close();
        }
    }
    #endregion

    #region ReplaceImage
    /// <summary>
    /// Inserts the picture inline, scaled to targetWidth with its aspect ratio kept: a 1200 by 800
    /// picture at width 300 becomes 300 by 200. The method always returns passedDoc; an empty token
    /// returns it unchanged.
    /// </summary>
    private static WordDocument ReplaceImage(string toReplace, string replaceToken, Stream imageStream, WordDocument passedDoc, int width)
    {
        if (string.IsNullOrEmpty(toReplace))
        {
            // Handle the case where toReplace is null or empty
            Console.WriteLine("toReplace string is empty. Exiting method.");
            return passedDoc;
        }

        using FileStream fileStreamInput = new FileStream("Resources/GeneralTemplates/RenlaRen-Exports-Template-blank.docx", FileMode.Open, FileAccess.Read);
        using WordDocument resultingWordDocument = new WordDocument(fileStreamInput, FormatType.Automatic);
        IWSection section = resultingWordDocument.AddSection();
        IWParagraph paragraph = section.AddParagraph();

        float targetWidth;
        if (width > 0)
        {
            targetWidth = width;
        }
        else
        {
            // ClientWidth is the page width inside the margins of the last section.
            targetWidth = passedDoc.LastSection.PageSetup.ClientWidth;
        }

        Html htmlDocument = new();
        htmlDocument.LoadHtml(toReplace);

        paragraph.AppendHTML(toReplace);
        IWPicture picture;
        picture = paragraph.AppendPicture(imageStream);

        picture.TextWrappingStyle = TextWrappingStyle.Inline;
        double imageRatio = targetWidth / picture.Width;
        // Both sides are truncated to whole numbers after scaling.
        picture.Width = (int)(picture.Width * imageRatio);
        picture.Height = (int)(picture.Height * imageRatio);

        var maxWaitTime = new TimeSpan(0, 0, 5);
        resultingWordDocument.Replace(new Regex(toReplace, RegexOptions.IgnoreCase, maxWaitTime), string.Empty);
        passedDoc.Replace(replaceToken, resultingWordDocument, false, false);
        resultingWordDocument.Close();
        return passedDoc;
    }
    #endregion

    #region RemoveTableByCellContent
    /// <summary>
    /// Removes the first table from the document where the cell at specified cellRow and cellCol contains the text specified in contentToMatch.
    /// </summary>
    /// <param name="document">The WordDocument object.</param>
    /// <param name="cellRow">Row of the cell to check.</param>
    /// <param name="cellCol">Column of the cell to check.</param>
    /// <param name="contentToMatch">The text to match in the cell.</param>
    private void RemoveTableByCellContent(WordDocument document, int cellRow, int cellCol, string contentToMatch)
    {
        // Loop through each section in the document
        foreach (IWSection section in document.Sections)

        // Loop through each table in the section
        {
            // Sections are searched in order, and the tables in each body in order. The first
            // table whose zero-based [cellRow, cellCol] cell has a first paragraph exactly equal
            // to contentToMatch is removed. Tables too small to have that cell are skipped.
            for (int tableIndex = 0; tableIndex < section.Body.Tables.Count; tableIndex++)
            {
                IWTable table = section.Body.Tables[tableIndex];

                // Check if the table has at least the number of rows required for cellRow to exist
                if (cellRow < table.Rows.Count && cellCol < table.Rows[cellRow].Cells.Count)
                {
                    // Get the cell at specified cellRow and cellCol
                    var targetCell = table.Rows[cellRow].Cells[cellCol];

                    // Check if the cell has any paragraphs and the first paragraph contains the text to match
                    var cellText = targetCell.Paragraphs.Count > 0 ? targetCell.Paragraphs[0].Text : string.Empty;
                    // Empty text never matches, so an empty contentToMatch always reaches the
                    // throw below.
                    if (!string.IsNullOrEmpty(cellText) && cellText == contentToMatch)
                    {
                        // Remove the table from the body and break the loop
                        section.Body.ChildEntities.Remove(table);
                        _exportLogService.AddEntry(_exportLog.Uuid, $"Removing table with cell content '{cellText}'.");
                        // Returning right after the removal avoids continuing the index loop over
                        // a collection that has just changed.
                        return;
                    }
                }
            }
        }
        // The caller in GenerateExportDocx catches this and logs it.
        throw new InvalidOperationException("No table with the specified content was found.");
    }
    #endregion

    #region PCIRequirementsSummary
    /// <summary>
    /// Builds a summary table with one row per requirement number (the part of ControlId before the
    /// first ".") and six status checkboxes, then puts it into mainDoc in place of regStr. The
    /// control implementations are loaded synchronously through .Result.
    /// </summary>
    private object PCIRequirementsSummary(int sspId, String regStr, WordDocument mainDoc)
    {
        _exportLogService.AddEntry(_exportLog.Uuid, $"Running Custom MarkupForWord '{MethodBase.GetCurrentMethod().Name}'");
        var callR = _controlImplementationService.GetAllByParent(sspId, "securityplans");
        var items = _mapper.Map<List<atlas.Models.controlImplementation>>(callR.Result);

        var reqNumStr = string.Empty;
        var templateDoc = "Resources/GeneralTemplates/RenlaRen-Exports-Section-1-8-Template.docx";
        using FileStream fileStreamInput = new FileStream(templateDoc, FileMode.Open, FileAccess.Read);
        using WordDocument resultingWordDocument = new WordDocument(fileStreamInput, FormatType.Automatic);
        var maxWaitTime = new TimeSpan(0, 0, 5);
        // The first table of the template holds a template row four rows from its end; new rows
        // are cloned from it.
        WTable table = resultingWordDocument.Sections[0].Tables[0] as WTable;
        int maxRows = table.Rows.Count;
        int emptyRowPosition = maxRows - 4;

        // A new row starts only when the prefix differs from the previous item's, so the list must
        // be grouped by prefix. Prefixes 1, 1, 2 give two rows, while 1, 2, 1 would give three.
        foreach (var i in items)
        {
            string[] reqNumSplit = i.Control.ControlId.Split('.');

            if ((table != null) && reqNumSplit[0] != reqNumStr)
            {
                // Each clone is inserted below the previous one, so rows appear in item order
                // under the template row.
                WTableRow newRow = table.Rows[maxRows - 4].Clone();

                // Insert the cloned row after the last inserted requirement row
                table.Rows.Insert(emptyRowPosition + 1, newRow);
                var regexReqNum = new Regex("{{RequirementNo}}", RegexOptions.IgnoreCase, maxWaitTime);
                // "{{RequirementNo}}" in the first cell becomes, for prefix 3, the bold text
                // "Requirement 3:".
                newRow.Cells[0].Paragraphs[0].Replace(regexReqNum, "Requirement " + reqNumSplit[0] + ":");
                foreach (WTextRange textRange in newRow.Cells[0].Paragraphs[0].ChildEntities.OfType<WTextRange>())
                {
                    textRange.CharacterFormat.Bold = true;
                }
                List<bool> impStatusList = GetImpStatusList(reqNumSplit[0], items);
                // Columns 1 to 6 each get one checkbox, from flags 0 to 5, and the "{{chkbN}}"
                // placeholder in that cell is cleared.
                for (int col = 1; col < 7; col++)
                {
                    WParagraph paragraph = newRow.Cells[col].Paragraphs[0];
                    IInlineContentControl inlineChkBoxControl = paragraph.AppendInlineContentControl(ContentControlType.CheckBox);
                    inlineChkBoxControl.ContentControlProperties.IsChecked = impStatusList[col - 1];
                    string regexStr = "{{chkb" + col.ToString() + "}}";
                    var regexChkb = new Regex(regexStr, RegexOptions.IgnoreCase, maxWaitTime);
                    newRow.Cells[col].Paragraphs[0].Replace(regexChkb, string.Empty);
                }
                emptyRowPosition += 1;
                reqNumStr = reqNumSplit[0];
            }
        }
        // The template row is removed last. The clones sit below it, so its index has not moved.
        table.Rows.RemoveAt((maxRows - 4));

        // The table is saved to a scratch file and loaded again as tempWordDoc for the Replace
        // call; the file is deleted afterwards.
        using (FileStream fileStreamOutputAppended = new FileStream(TempSectionMergeDocx, FileMode.Create, FileAccess.Write))
        {
            resultingWordDocument.Save(fileStreamOutputAppended, FormatType.Docx);
        }

        using FileStream fileStreamAppended = new FileStream(TempSectionMergeDocx, FileMode.Open, FileAccess.Read);
        using WordDocument tempWordDoc = new WordDocument(fileStreamAppended, FormatType.Automatic);
        var regex0 = new Regex(regStr, RegexOptions.None, maxWaitTime);

        // Replaces every occurrence of regStr in mainDoc with the whole scratch document.
        mainDoc.Replace(regStr, tempWordDoc, false, false);

        resultingWordDocument.Close();
        System.IO.File.Delete(TempSectionMergeDocx);

        // The returned object has no content; PopulateDictionary stores only its ToString text.
        return new object();
    }

    /// <summary>
    /// Returns six checkbox flags for one requirement prefix, set from the status of every
    /// implementation under that prefix, so several flags can be set together. "3.1" in place and
    /// "3.2" n/a set flags 0 and 1.
    /// </summary>
    private List<bool> GetImpStatusList(String curentReq, List<atlas.Models.controlImplementation> ctrlImplementations)
    {
        List<bool> impStatusBoxes = new List<bool>();
        for (int i = 0; i < 6; i++)
        {
            impStatusBoxes.Add(false);
        }

        foreach (var item in ctrlImplementations)
        {
            string[] reqNumSplit = item.Control.ControlId.Split('.');
            if (reqNumSplit[0] == curentReq)
            {
                // Statuses are matched case-insensitively: "in place" sets 0, "n/a" 1, "not
                // tested" 2, "not in place" and "not implemented" 3, and "in place w/ccw" 4. Other
                // statuses are logged and set nothing.
                switch (item.Status.ToLower())
                {
                    case "in place":
                        impStatusBoxes[0] = true;
                        break;
                    case "in place w/ccw":
                        impStatusBoxes[4] = true;
                        break;
                    case "n/a":
                        impStatusBoxes[1] = true;
                        break;
                    case "not in place":
                        impStatusBoxes[3] = true;
                        break;
                    case "not tested":
                        impStatusBoxes[2] = true;
                        break;
                    case "not implemented":
                        impStatusBoxes[3] = true;
                        break;
                    default:
                        _exportLogService.AddEntry(_exportLog.Uuid, $"Unmappable Control Status '{item.Status}'");
                        break;
                }
            }
        }

        return impStatusBoxes;
    }
    #endregion

    #region PCIRequirementsMarkupGenerator
    /// <summary>
    /// Builds one block per control implementation whose requirement prefix equals reqNo. Each
    /// block comes from a Word template filled with the description, implementation statement,
    /// detail, six status checkboxes and a table of objectives, tests and observations. The blocks
    /// are imported into one document, which then replaces repStr in mainDoc.
    /// </summary>
    private async Task<object> PCIRequirementsMarkupGenerator(int sspId, String repStr, String reqNo, WordDocument mainDoc)
    {
        _exportLogService.AddEntry(_exportLog.Uuid, "Running Custom MarkupForWord '" + MethodBase.GetCurrentMethod().Name + "'");
        var callR = _controlImplementationService.GetAllByParent(sspId, "securityplans");
        var items = _mapper.Map<List<atlas.Models.controlImplementation>>(callR.Result);

        var blankTemplateFile = "Resources/GeneralTemplates/RenlaRen-Exports-Template-blank.docx";
        using FileStream blankFileStreamInput = new FileStream(blankTemplateFile, FileMode.Open, FileAccess.Read);
        using WordDocument replaceDoc = new WordDocument(blankFileStreamInput, FormatType.Docx);
        var maxWaitTime = new TimeSpan(0, 0, 5);
        string currentStr = string.Empty;

        foreach (var item in items)
        {
            string[] reqNumSplit = item.Control.ControlId.Split('.');
            // The first two segments of the ControlId: "7.1.2" gives "7.1".
            string firstTwoElements = string.Join(".", item.Control.ControlId.Split('.').Take(2));
            if (reqNumSplit[0] == reqNo)
            {
                var templateFile = string.Empty;
                // The header template is used whenever that two-segment group differs from the
                // previous block's: "7.1.1", "7.1.2", "7.2.1" use header, plain, header. Controls
                // therefore need to arrive grouped by group.
                if (firstTwoElements != currentStr)
                {
                    templateFile = "Resources/GeneralTemplates/RenlaRen-Exports-Section-7-Template_Header.docx";
                    currentStr = firstTwoElements;
                }
                else
                {
                    templateFile = "Resources/GeneralTemplates/RenlaRen-Exports-Section-7-Template.docx";
                }

                using FileStream fileStreamInput = new FileStream(templateFile, FileMode.Open, FileAccess.Read);
                using WordDocument templateDoc = new WordDocument(fileStreamInput, FormatType.Automatic);
                var regex0 = new Regex("{{RequirementDescription}}", RegexOptions.IgnoreCase, maxWaitTime);
                // The Family text goes in with its HTML removed.
                templateDoc.Replace(regex0, StripHtmlPreserveLineBreaks(item.Control.Family));

                string reportedImplementation = string.Empty;
                var callR1 = _implementationObjectiveService.GetImplementationObjectives(item.Id);
                var objectives = callR1.Result;
                // The objective statements are joined with no separator.
                for (int i = 0; i < objectives.Count; i++)
                {
                    var objective = objectives[i];
                    reportedImplementation += objective.Statement;
                }
                // ReplaceHtml inserts formatted content, falling back to stripped text when the
                // markup is rejected.
                ReplaceHtml("{{ImplementationStatement}}", reportedImplementation, templateDoc);
                ReplaceHtml("{{RequirementDetail}}", item.Control.Description, templateDoc);

                bool checkPI = false, checkCCW = false, checkNA = false, checkNT = false, checkNIP = false, checkNIA = false;
                // Uses the same case-insensitive mapping as GetImpStatusList, except that "not
                // implemented" gets its own box, chkb6, instead of sharing one with "not in
                // place".
                switch (item.Status.ToLower())
                {
                    case "in place":
                        checkPI = true;
                        break;
                    case "in place w/ccw":
                        checkCCW = true;
                        break;
                    case "n/a":
                        checkNA = true;
                        break;
                    case "not in place":
                        checkNIP = true;
                        break;
                    case "not tested":
                        checkNT = true;
                        break;
                    case "not implemented":
                        checkNIA = true;
                        break;
                    default:
                        _exportLogService.AddEntry(_exportLog.Uuid, $"Unmappable Control Status '{item.Status}'");
                        break;
                }
                var exportConfig = new ExportConfig();
                // The fresh ExportConfig holds none of the export's data elements, so these tokens
                // are never treated as Yes/No pairs and each gets one checkbox.
                ReplaceCheckBox("{{chkb1}}", "{{chkb1}}", exportConfig, checkPI, templateDoc);
                ReplaceCheckBox("{{chkb2}}", "{{chkb2}}", exportConfig, checkNA, templateDoc);
                ReplaceCheckBox("{{chkb3}}", "{{chkb3}}", exportConfig, checkNT, templateDoc);
                ReplaceCheckBox("{{chkb4}}", "{{chkb4}}", exportConfig, checkNIP, templateDoc);
                ReplaceCheckBox("{{chkb5}}", "{{chkb5}}", exportConfig, checkCCW, templateDoc);
                ReplaceCheckBox("{{chkb6}}", "{{chkb6}}", exportConfig, checkNIA, templateDoc);


                // The .Result calls block until these service calls finish.
                var callTbl = _controlObjectiveService.GetByControl(item.ControlID);
                var ctrlObjs = _mapper.Map<List<ControlObjectiveResponseModel>>(callTbl.Result);
                var callTbl1 = _controlTestPlanService.GetByControl(item.ControlID);
                var testList = _mapper.Map<List<ControlTestPlanResponseModel>>(callTbl1.Result);

                var callAss = _assetAssessmentService.GetMostRecentByControl(item.Id);
                var assessments = _mapper.Map<List<atlas.ViewModels.AssessmentViewModel>>(callAss.Result);
                List<ControlTestResult> assessmentResults = new List<ControlTestResult>();
                // Observations come from the most recent assessment only, read as assessments[0].
                if (assessments.Count > 0)
                {
                    var callAssResults = await _controlTestsService.GetByAssessmentId(assessments[0].Id);
                    if (callAssResults.Count > 0)
                    {
                        foreach (var result in callAssResults)
                        {
                            assessmentResults.Add(result);
                        }
                    }
                }

                int countCOs = ctrlObjs.Count;
                int countTests = testList.Count;
                // One table row per index, up to the longer of the objective and test lists. Row i
                // pairs objective i, test i and result i, and a cell stays empty where its list is
                // shorter.
                int numRows = Math.Max(countCOs, countTests);

                WTable table = templateDoc.Sections[0].Tables[0] as WTable;

                if ((table != null))
                {
                    // The row count is taken before the loop, so new row i sits at index
                    // tableCurrRow + i.
                    int tableCurrRow = table.Rows.Count;

                    for (int i = 0; i < numRows; i++)
                    {
                        WTableRow newRow = table.AddRow(true);
                        string newCOsCell = string.Empty;
                        if ((i < countCOs) && (ctrlObjs[i] != null))
                        {
                            newCOsCell = "<b>" + ctrlObjs[i].OtherId + "</b> ";
                            newCOsCell += !string.IsNullOrEmpty(ctrlObjs[i].Description) ? ctrlObjs[i].Description : string.Empty;
                        }
                        else
                        {
                            newCOsCell = string.Empty;
                        }
                        try
                        {
                            // If AppendHTML throws, the markup is added as plain text in another
                            // new paragraph.
                            newRow.Cells[0].AddParagraph().AppendHTML(newCOsCell);
                        }
                        catch
                        {
                            newRow.Cells[0].AddParagraph().AppendText(newCOsCell);
                        }
                        string newTestsCell = string.Empty;
                        if ((i < countTests) && (testList[i] != null))
                        {
                            newTestsCell = !string.IsNullOrEmpty(testList[i].Test) ? testList[i].Test : string.Empty;
                        }
                        else
                        {
                            newTestsCell = string.Empty;
                        }
                        try
                        {
                            newRow.Cells[1].AddParagraph().AppendHTML(newTestsCell);
                        }
                        catch
                        {
                            newRow.Cells[1].AddParagraph().AppendText(newTestsCell);
                        }
                        string newObsCell = string.Empty;
                        if (i < assessmentResults.Count)
                        {
                            newObsCell = !string.IsNullOrEmpty(assessmentResults[i].Observations) ? assessmentResults[i].Observations : string.Empty;
                        }
                        try
                        {
                            newRow.Cells[2].AddParagraph().AppendHTML(newObsCell);
                        }
                        catch
                        {
                            newRow.Cells[2].AddParagraph().AppendText(newObsCell);
                        }
                    }
                    // The shorter column's unused cells continue the vertical merge from the cell
                    // above. With 2 objectives and 5 tests, column 0 of new rows 2 to 4 merges
                    // into new row 1.
                    if (countCOs < countTests)
                    {
                        for (int i = countCOs; i < numRows; i++)
                        {
                            table[i + tableCurrRow, 0].CellFormat.VerticalMerge = CellMerge.Continue;
                        }
                    }
                    else if (countTests < countCOs)
                    {
                        for (int i = countTests; i < numRows; i++)
                        {
                            table[i + tableCurrRow, 1].CellFormat.VerticalMerge = CellMerge.Continue;
                        }
                    }
                    // Removes the row just above the first new row, which is the last row of the
                    // template.
                    table.Rows.RemoveAt(tableCurrRow - 1);

                    // Center the header row
                    foreach (WTableCell cell in table.Rows[tableCurrRow - 4].Cells)
                    {
                        // The row three above the removed one sits at an index the removal does
                        // not shift.
                        foreach (WParagraph paragraph in cell.Paragraphs)
                        {
                            paragraph.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
                        }
                    }
                }

                using (FileStream fileStreamOutputAppended = new FileStream(TempMergeDocx, FileMode.Create, FileAccess.Write))
                {
                    templateDoc.Save(fileStreamOutputAppended, FormatType.Docx);
                }

                foreach (WSection i in templateDoc.Sections)
                {
                    // Imports the filled block into replaceDoc with the KeepTextOnly option.
                    replaceDoc.ImportContent(templateDoc, ImportOptions.KeepTextOnly);
                }
                templateDoc.Close();
                System.IO.File.Delete(TempMergeDocx);
            }
        }

        // After the last block, replaceDoc goes through a scratch file and is loaded again as
        // tempWordDoc, which replaces every occurrence of repStr in mainDoc. The scratch file is
        // then deleted.
        using (FileStream fileStreamOutputAppended = new FileStream(SummaryMergeDocx, FileMode.Create, FileAccess.Write))
        {
            replaceDoc.Save(fileStreamOutputAppended, FormatType.Docx);
        }

        using FileStream fileStreamAppended = new FileStream(SummaryMergeDocx, FileMode.Open, FileAccess.Read);
        using WordDocument tempWordDoc = new WordDocument(fileStreamAppended, FormatType.Automatic);
        var regex6 = new Regex(repStr, RegexOptions.None, maxWaitTime);
        mainDoc.Replace(repStr, tempWordDoc, false, false);

        replaceDoc.Close();
        System.IO.File.Delete(SummaryMergeDocx);
        // Returns an empty object, as PCIRequirementsSummary does.
        return new object();
    }

    /// <summary>
    /// Replaces toReplace in passedDoc with the HTML rendered into a blank-template section. Markup
    /// that AppendHTML rejects is inserted as stripped plain text.
    /// </summary>
    private static void ReplaceHtml(string toReplace, string html, WordDocument passedDoc)
    {
        using FileStream fileStreamInput = new FileStream("Resources/GeneralTemplates/RenlaRen-Exports-Template-blank.docx", FileMode.Open, FileAccess.Read);
        using WordDocument resultingWordDocument = new WordDocument(fileStreamInput, FormatType.Automatic);
        IWSection section = resultingWordDocument.AddSection();
        IWParagraph paragraph = section.AddParagraph();

        Html htmlDocument = new();
        htmlDocument.LoadHtml(html);

        try
        {
            paragraph.AppendHTML(XhtmlSanitizer(html));
        }
        catch (Exception ex)
        {
            paragraph.AppendText(StripHtmlPreserveLineBreaks(html));
        }
        // toReplace is matched as literal text, and the content is inserted at every match.
        passedDoc.Replace(toReplace, resultingWordDocument, false, false);
        resultingWordDocument.Close();

    }
    #endregion

    #region BNLSAPControlAssessmentTestsMarkupGenerator    
    /// <summary>
    /// Returns HTML that lists, for each assessment under the MasterAssessmentId query parameter,
    /// the control title and a one-column table of its test criteria. Rows 0, 2, 4 and so on are
    /// shaded, and an assessment with no tests gets a single "No Test Criteria Available" row. A
    /// missing parameter queries master id 0.
    /// </summary>
    private object BNLSAPControlAssessmentTestsMarkupGenerator()
    {
        _exportLogService.AddEntry(_exportLog.Uuid, $"Running Custom MarkupForWord '{MethodBase.GetCurrentMethod().Name}'");

        var testMasterId = 0;
        if (_queryParameters.TryGetValue("MasterAssessmentId", out string testMasterString) && int.TryParse(testMasterString, out testMasterId))
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Valid 'MasterAssessmentId' in query parameters is '{testMasterId}'.");
        }
        else
        {
            _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] 531 Invalid or missing 'MasterAssessmentId' in query parameters.");
        }
        IQueryable<object> sourceQuery = null;
        sourceQuery = _assetAssessmentService.GetAllByMasterWithControlsQuery(testMasterId, CancellationToken.None).Cast<object>();

        // Runs the query synchronously, then maps the results to AssessmentExportModel.
        object[] dataObjectsData = sourceQuery.ToArray();

        List<AssessmentExportModel> models = _mapper.Map<List<AssessmentExportModel>>(dataObjectsData);
        var accumHtml = "";
        foreach (var item in models)
        {
            accumHtml += "<div style='font-family: calibri, sans-serif;'>";
            // Titles and criteria are HTML-decoded, so stored entities such as "&amp;" become
            // characters inside the markup.
            accumHtml += $"<h3>{WebUtility.HtmlDecode(item.ControlImplementation.Control.Title)}</h3>\n";
            accumHtml += "<table border='1' style='width:100%; border-collapse: collapse; border:1px solid black;font-family: calibri, sans-serif;'>\n";
            accumHtml += $"<tr style='font-family: calibri, sans-serif;'><th><b>Assessment Activity</b></th></tr>\n";

            var rowCount = 0;
            if (item.ControlImplementation.Tests != null && item.ControlImplementation.Tests.Count > 0)
            {
                foreach (ControlTest test in item.ControlImplementation.Tests)
                {
                    var rowColor = rowCount % 2 == 0 ? "background-color: #D5DFED;" : "";
                    accumHtml += $"<tr style='font-family: calibri, sans-serif; {rowColor}'><td style='padding: 6px;'>{WebUtility.HtmlDecode(test.TestCriteria)}</td></tr>\n";
                    rowCount++;
                }
            }
            else
            {
                accumHtml += $"<tr style='font-family: calibri, sans-serif;'><td style='padding: 6px;'>No Test Criteria Available</td></tr>\n";
            }

            accumHtml += "</table>\n";
            accumHtml += "<p></p>\n";
            accumHtml += "</div>\n";
        }
        return accumHtml;
    }

    /// <summary>
    /// Rewrites HTML as well-formed XHTML for AppendHTML. "&lt;br&gt;" becomes "&lt;br/&gt;",
    /// HtmlAgilityPack fixes nested tags, writes empty nodes closed and saves as XML, and the XML
    /// declaration it emits is removed. Null input throws ArgumentNullException.
    /// </summary>
    private static string XhtmlSanitizer(string input)
    {
        if (input == null)
            throw new ArgumentNullException(nameof(input));

        string modifiedInput = input;
        // Replace <br> with <br/> to comply with XHTML standards
        modifiedInput = modifiedInput.Replace("<br>", "<br/>");

        // Create an HtmlDocument instance with the modified input
        HtmlDocument doc = new HtmlDocument();
        doc.LoadHtml(modifiedInput);

        // Set formatting options for XHTML compliance
        doc.OptionOutputAsXml = true;
        doc.OptionOutputOptimizeAttributeValues = true;
        doc.OptionCheckSyntax = true;
        doc.OptionFixNestedTags = true;
        doc.OptionWriteEmptyNodes = true;

        // Serialize the document to a string
        using (var stringWriter = new StringWriter())
        {
            doc.Save(stringWriter);
            string sanitizedInput = stringWriter.ToString();
            sanitizedInput = RemoveXmlDeclaration(sanitizedInput);
            return sanitizedInput;
        }
    }

    /// <summary>
    /// Drops a leading "&lt;?xml ...?&gt;" declaration and trims what follows, so "&lt;?xml
    /// version=\"1.0\"?&gt;&lt;p&gt;a&lt;/p&gt;" becomes "&lt;p&gt;a&lt;/p&gt;". Text without a
    /// declaration is returned unchanged.
    /// </summary>
    private static string RemoveXmlDeclaration(string xmlString)
    {
        // Check if the string starts with the XML declaration
        if (xmlString.StartsWith("<?xml"))
        {
            // Find the end of the declaration line and strip it out
            int declarationEndIndex = xmlString.IndexOf("?>") + 2;
            xmlString = xmlString.Substring(declarationEndIndex).Trim();
        }
        return xmlString;
    }
    #endregion

    #region BNLSARControlAssessmentTestsWithResultsMarkupGenerator

    /// <summary>
    /// Same structure as the tests generator, but with three columns sized 45, 10 and 45 percent:
    /// criteria, result, and observations plus gaps. Only the first result of each test is shown,
    /// with "&lt;p&gt;" and "&lt;/p&gt;" removed before HTML-decoding.
    /// </summary>
    private object BNLSARControlAssessmentTestsWithResultsMarkupGenerator()
    {
        _exportLogService.AddEntry(_exportLog.Uuid, $"Running Custom MarkupForWord '{MethodBase.GetCurrentMethod().Name}'");
        var testMasterId = 0;
        if (_queryParameters.TryGetValue("MasterAssessmentId", out string testMasterString) && int.TryParse(testMasterString, out testMasterId))
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Valid 'MasterAssessmentId' in query parameters is '{testMasterId}'.");
        }
        else
        {
            _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] 531 Invalid or missing 'MasterAssessmentId' in query parameters.");
        }
        object[] dataObjectsArray = [];
        IQueryable<object> sourceQuery = null;
        sourceQuery = _assetAssessmentService.GetAllByMasterWithControlsQuery(testMasterId, CancellationToken.None).Cast<object>();
        var dataObjectsData = _mapper.Map<List<AssessmentExportModel>>(sourceQuery).ToArray();
        dataObjectsArray = dataObjectsData;

        var accumHtml = "";
        foreach (AssessmentExportModel item in dataObjectsArray)
        {
            accumHtml += "<div style='font-family: calibri, sans-serif;'>";
            accumHtml += $"<h3>{WebUtility.HtmlDecode(item.ControlImplementation.Control.Title)}</h3>\n";
            accumHtml += "<table border='1' style='min-width:100%; border-collapse: collapse; border:1px solid black;font-family: calibri, sans-serif; auto-resize: false;'>\n";
            accumHtml += "<colgroup><col style='width: 45%;'><col style='width: 10%;'><col style='width: 45%;'></colgroup>\n";
            accumHtml += "<tr style='font-family: calibri, sans-serif;'>\n";
            accumHtml += "<th style='width: 45%;'><b>Assessment Activity</b></th>\n";
            accumHtml += "<th style='width: 10%;'><b>Result</b></th>\n";
            accumHtml += "<th style='width: 45%;'><b>Details</b></th>\n";
            accumHtml += "</tr>\n";

            var rowCount = 0;
            if (item.ControlImplementation.Tests != null && item.ControlImplementation.Tests.Count > 0)
            {
                foreach (ControlTest test in item.ControlImplementation.Tests)
                {
                    var rowColor = rowCount % 2 == 0 ? "background-color: #D5DFED;" : "";
                    accumHtml += "<tr style='font-family: calibri, sans-serif; padding: 4px; " + rowColor + "'>";
                    accumHtml += "<td style='padding: 6px;'>" + test.TestCriteria + "</td>";
                    // A test without results gets placeholder text in both result cells.
                    if (test.TestResults != null && test.TestResults.Count > 0)
                    {
                        accumHtml += "<td style='padding: 6px;'>" + WebUtility.HtmlDecode(test.TestResults[0].Result.Replace("<p>", "").Replace("</p>", "")) + "</td>\n";
                        accumHtml += $"<td style='padding: 6px;'>Observations: {WebUtility.HtmlDecode(test.TestResults[0].Observations.Replace("<p>", "").Replace("</p>", ""))}<br/>Gaps: {WebUtility.HtmlDecode(test.TestResults[0].Gaps.Replace("<p>", "").Replace("</p>", ""))}</td>\n";
                    }
                    else
                    {
                        accumHtml += "<td style='padding: 6px;'>No test results.</td>\n";
                        accumHtml += "<td style='padding: 6px;'>No test observations.<br/>No test gaps.</td>";
                    }
                    accumHtml += "</tr>\n";
                    rowCount++;
                }
            }
            else
            {
                // An assessment without tests gets a single row of placeholders across all three
                // columns.
                accumHtml += $"<tr style='font-family: calibri, sans-serif;padding: 4px;'><td>No Test Criteria Available</td><td>No test results.</td><td>No test observations.<br/>No test gaps.</td></tr>\n";
            }
            accumHtml += "</table>\n";
            accumHtml += "<p></p>\n";
            accumHtml += "</div>\n";
        }

        return accumHtml;
    }
    #endregion

    #region BNLSARIssuesAssessmentUnresolvedMarkupGenerator    
    /// <summary>
    /// Returns HTML that lists, for each assessment under MasterAssessmentId, each related issue as
    /// a small two-column table of title, description, severity and recommended actions.
    /// Assessments without issues are left out, and when no assessment has any, the result is
    /// "None.".
    /// </summary>
    private object BNLSARIssuesAssessmentUnresolvedMarkupGenerator()
    {
        _exportLogService.AddEntry(_exportLog.Uuid, $"Running Custom MarkupForWord '{MethodBase.GetCurrentMethod().Name}'");

        var testMasterId = 0;
        if (_queryParameters.TryGetValue("MasterAssessmentId", out string testMasterString) && int.TryParse(testMasterString, out testMasterId))
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Valid 'MasterAssessmentId' in query parameters is '{testMasterId}'.");
        }
        else
        {
            _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] 531 Invalid or missing 'MasterAssessmentId' in query parameters.");
        }
        object[] dataObjectsArray = [];
        IQueryable<object> sourceQuery = null;
        sourceQuery = _assetAssessmentService.GetAllByMasterWithControlsQuery(testMasterId, CancellationToken.None).Cast<object>();
        var dataObjectsData = _mapper.Map<List<AssessmentExportModel>>(sourceQuery).ToArray();
        dataObjectsArray = dataObjectsData;

        var accumHtml = "";
        foreach (AssessmentExportModel item in dataObjectsArray)
        {
            // Issues are queried by assessment id with the fourth argument false; the sibling
            // generator passes true.
            var sourceQuery2 = _issueService.GetAllIssuesByAssessmentQuery(
                item.Id,
                "assessments",
                item.Id,
                false).Cast<object>();
            var dataObjects2 = _mapper.Map<List<IssueResponseModel>>(sourceQuery2).ToArray();
            if (dataObjects2.Any())
            {
                accumHtml += "<div style='font-family: calibri, sans-serif;'>\n";
                accumHtml += $"<h3>{item.ControlImplementation.Control.Title}</h3>\n";
                foreach (var item2 in dataObjects2)
                {
                    accumHtml += "<table border='1' style='width:100%; border-collapse: collapse; border:1px solid black;font-family: calibri, sans-serif;'>\n";
                    accumHtml += $"<tr><td style='padding: 6px;'>Title</td><td style='padding: 6px;'>{WebUtility.HtmlDecode(item2.Title)}</td></tr>\n";
                    accumHtml += $"<tr style='font-family: calibri, sans-serif;'><td style='padding: 6px;'>Description</td><td style='padding: 6px;'>{WebUtility.HtmlDecode(item2.Description)}</td></tr>\n";
                    accumHtml += $"<tr style='font-family: calibri, sans-serif;'><td style='padding: 6px;'>Severity Level</td><td style='padding: 6px;'>{WebUtility.HtmlDecode(item2.SeverityLevel)}</td></tr>\n";
                    accumHtml += $"<tr style='font-family: calibri, sans-serif;'><td style='padding: 6px;'>Recommended Actions</td><td style='padding: 6px;'>{WebUtility.HtmlDecode(item2.RecommendedActions)}</td></tr>\n";
                    accumHtml += "</table>\n";
                }
                accumHtml += "<p></p>\n";
                accumHtml += "</div>\n";
            }
        }

        // The check depends on nothing being appended for assessments without issues.
        if (accumHtml.Length == 0)
        {
            accumHtml = $"None.";
        }
        return accumHtml;
    }
    #endregion

    #region BNLSARIssuesAssessmentResolvedMarkupGenerator    
    /// <summary>
    /// Same layout as the unresolved generator, but with the fourth query argument true and a
    /// Remediation Description row in place of Recommended Actions.
    /// </summary>
    private object BNLSARIssuesAssessmentResolvedMarkupGenerator()
    {
        _exportLogService.AddEntry(_exportLog.Uuid, $"Running Custom MarkupForWord '{MethodBase.GetCurrentMethod().Name}'");

        var testMasterId = 0;
        if (_queryParameters.TryGetValue("MasterAssessmentId", out string testMasterString) && int.TryParse(testMasterString, out testMasterId))
        {
            _exportLogService.AddEntry(_exportLog.Uuid, $"[INFO] Valid 'MasterAssessmentId' in query parameters is '{testMasterId}'.");
        }
        else
        {
            _exportLogService.AddEntry(_exportLog.Uuid, "[ERROR] 531 Invalid or missing 'MasterAssessmentId' in query parameters.");
        }
        object[] dataObjectsArray = [];
        IQueryable<object> sourceQuery = null;
        sourceQuery = _assetAssessmentService.GetAllByMasterWithControlsQuery(testMasterId, CancellationToken.None).Cast<object>();
        var dataObjectsData = _mapper.Map<List<AssessmentExportModel>>(sourceQuery).ToArray();
        dataObjectsArray = dataObjectsData;

        var accumHtml = "";
        foreach (AssessmentExportModel item in dataObjectsArray)
        {
            var sourceQuery2 = _issueService.GetAllIssuesByAssessmentQuery(
                item.Id,
                "assessments",
                item.Id,
                true).Cast<object>();
            var dataObjects2 = _mapper.Map<List<IssueResponseModel>>(sourceQuery2).ToArray();
            if (dataObjects2.Any())
            {
                accumHtml += "<div style='font-family: calibri, sans-serif;'>\n";
                accumHtml += $"<h3>{item.ControlImplementation.Control.Title}</h3>\n";
                foreach (var item2 in dataObjects2)
                {
                    accumHtml += "<table border='1' style='width:100%; border-collapse: collapse; border:1px solid black;font-family: calibri, sans-serif;'>\n";
                    accumHtml += $"<tr><td style='padding: 6px;'>Title</td><td style='padding: 6px;'>{WebUtility.HtmlDecode(item2.Title)}</td></tr>\n";
                    accumHtml += $"<tr style='font-family: calibri, sans-serif;'><td style='padding: 6px;'>Description</td><td style='padding: 6px;'>{WebUtility.HtmlDecode(item2.Description)}</td></tr>\n";
                    accumHtml += $"<tr style='font-family: calibri, sans-serif;'><td style='padding: 6px;'>Severity Level</td><td style='padding: 6px;'>{WebUtility.HtmlDecode(item2.SeverityLevel)}</td></tr>\n";
                    accumHtml += $"<tr style='font-family: calibri, sans-serif;'><td style='padding: 6px;'>Remediation Description</td><td style='padding: 6px;'>{WebUtility.HtmlDecode(item2.RemediationDescription)}</td></tr>\n";
                    accumHtml += "</table>\n";
                }

                accumHtml += "<p></p>\n";
                accumHtml += "</div>\n";
            }
        }

        if (accumHtml.Length == 0)
        {
            accumHtml = $"None.";
        }
        return accumHtml;
    }
    #endregion

    /// <summary>
    /// Maps the requirement numbers 1 to 12 to their titles.
    /// </summary>
    public static readonly Dictionary<int, string> PCI401Requirements = new Dictionary<int, string>
    {
        {1, "Install and Maintain Network Security Controls"},
        {2, "Apply Secure Configurations to All System Components"},
        {3, "Protect Stored Account Data"},
        {4, "Protect Cardholder Data with Strong Cryptography During Transmission Over Open, Public Networks"},
        {5, "Protect All Systems and Networks from Malicious Software"},
        {6, "Develop and Maintain Secure Systems and Software"},
        {7, "Restrict Access to System Components and Cardholder Data by Business Need to Know"},
        {8, "Identify Users and Authenticate Access to System Components"},
        {9, "Restrict Physical Access to Cardholder Data"},
        {10, "Log and Monitor All Access to System Components and Cardholder Data"},
        {11, "Test Security of Systems and Networks Regularly"},
        {12, "Support Information Security with Organizational Policies and Programs"}
    };
    #endregion
}
