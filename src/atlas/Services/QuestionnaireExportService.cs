/*
 * Builds Excel workbooks in memory with Syncfusion XlsIO and returns each one as a downloadable
 * FileStreamResult. Four exports are driven by data: one instance's history entries, a chosen list
 * of instances, every instance under one parent questionnaire, and a questionnaire's definition
 * spread over four sheets. A fifth writes a fixed example template from hard-coded rows. The data
 * exports read through IAtlasDataRepository, deserialize stored question JSON with Newtonsoft, and
 * map it through QuestionnaireService.MapQuestionParseModel, whose question IDs decide which
 * column an answer lands in. Every export creates its own engine, fills and styles one workbook,
 * activates the first sheet, saves to a rewound MemoryStream, then closes the workbook and
 * disposes the engine.
 */
using System.Text.Encodings.Web;
using System.Text.RegularExpressions;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using atlas.Controllers;
using atlas.Models;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Identity.UI.Services;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.EntityFrameworkCore;
using Syncfusion.Drawing;
using Syncfusion.XlsIO;
using System.Text.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using atlas.Helpers;
using Microsoft.AspNetCore.Cors.Infrastructure;
using atlas.ViewModels;

namespace atlas.Services;

/// <summary>
/// Keeps no per-request state beyond its three injected dependencies; each export creates and
/// disposes its own ExcelEngine, so separate calls never share a workbook.
/// </summary>
public class QuestionnaireExportService : IQuestionnaireExportService
{
    /// <summary>
    /// Source of questionnaire instances, history entries, questions and questionnaires. Every read
    /// here goes through Read&lt;T&gt;(null, cancellationToken) and is then filtered with LINQ.
    /// </summary>
    private readonly IAtlasDataRepository _dataRepository ;
    /// <summary>
    /// Used only by the two multi-instance exports, to turn an instance's AssigneeId into a name
    /// and email for the Assignee column.
    /// </summary>
    private readonly IUserService _userService;
    /// <summary>
    /// Concrete service whose MapQuestionParseModel turns deserialized question lists into the
    /// parse models whose QUID, UUID, type and Response fill the answer columns.
    /// </summary>
    private readonly QuestionnaireService _questionnaireService;
    
    
    /// <summary>
    /// Only stores the dependencies; no workbook or query work happens until an export method is
    /// called.
    /// </summary>
    public QuestionnaireExportService(IAtlasDataRepository dataRepository, IUserService userService,
        QuestionnaireService questionnaireService)
    {
        _dataRepository = dataRepository;
        _userService = userService;
        _questionnaireService = questionnaireService;
    }
    
    
    /// <summary>
    /// Writes one row per history entry of a single instance. Columns A to D hold entry metadata,
    /// and each distinct question UUID found in any entry gets its own column from E onward, with
    /// its QUID in row 1 and its prompt in row 2.
    /// </summary>
    public async Task<FileStreamResult> ExportQuestionnaireResponse(int questionnaireInstanceId, FileMetaData fileMetaData, CancellationToken cancellationToken = default)
    {
        // The instance is read only for its title. When no instance matches, title becomes empty
        // and the file is named "_Questionnaire_Response.xlsx", while the entries are still
        // exported.
        var instance = _dataRepository.Read<QuestionnaireInstances>(null, cancellationToken).FirstOrDefault(x => x.Id == questionnaireInstanceId);

        // Entries are materialized with ToList before parsing. No ordering is applied here, so row
        // order follows whatever order the repository query yields.
        var entries = _dataRepository.Read<QuestionnaireHistoryEntry>(null, cancellationToken)
            .Where(x => x.QuestionnaireInstanceId == questionnaireInstanceId).ToList();

        var parsedEntries = new List<QuestionnaireHistoryEntryParseModel>();
        var uniqueQuestions = new List<QuestionParseModel>();


        foreach (var entry in entries)
        {
            // Copies the entry's own fields into a parse model; the questions are attached below
            // once instructional items are removed.
            var parsedEntry = new QuestionnaireHistoryEntryParseModel().FromQuestionnaireHistoryEntry(entry);
      
            // Each entry's JsonData must be a JSON array of questions, since the next line calls
            // RemoveAll on the deserialized list.
            var entryQuestionData = JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(entry.JsonData);
            // Instructional items carry no answer, so they are removed before mapping and never
            // get a header column or an answer cell.
            entryQuestionData.RemoveAll(x => x.QuestionType == QuestionnaireQuestionTypes.Instructional);

            
            var entryFormattedNoInstructional = _questionnaireService.MapQuestionParseModel(entryQuestionData);
            // Collects every entry's questions, duplicates included; the de-duplication that sets
            // the header columns happens once, after the loop.
            uniqueQuestions.AddRange(entryFormattedNoInstructional);
            
            // The same mapped list is kept on the entry and read again in the writing loop to
            // place each answer under its column.
            parsedEntry.Questions = entryFormattedNoInstructional;
            
            parsedEntries.Add(parsedEntry);
        }

        // DistinctBy keeps the first question seen for each UUID, in entry order and then question
        // order. Entries [a, b] and [b, c] give columns a, b, c. Matching is by UUID while the
        // header shows QUID, so two questions sharing a QUID but not a UUID get separate columns.
        var uniqueQuestionIdsList = uniqueQuestions.DistinctBy(x => x.UUID).ToList();
        

        // A new engine per call; it is disposed at the end of the method once the workbook has
        // been saved to the stream.
        var excelEngine = new ExcelEngine();
        var application = excelEngine.Excel;
        // Makes workbooks created from this engine use the .xlsx format, matching the file
        // extension given to the download.
        application.DefaultVersion = ExcelVersion.Xlsx;
        // Strips every character outside A-Z, a-z and 0-9, with a one-second regex timeout. "Site
        // Audit #2" becomes "SiteAudit2", giving "SiteAudit2_Questionnaire_Response.xlsx".
        var title = Regex.Replace(instance?.Title ?? "", "[^a-zA-Z0-9]", "", RegexOptions.None, TimeSpan.FromMilliseconds(1000));
        var fileName = $"{title}_Questionnaire_Response.xlsx"; ;
        // One worksheet, renamed "Questions" below; all content in this export goes onto it.
        var workbook = application.Workbooks.Create(1);
        var worksheet = workbook.Worksheets[0];
        worksheet.Name = "Questions";

        
        // Row 1 holds the headers and row 2 the question prompts, so entry data starts on row 3.
        worksheet["A1"].Text = "Entry Id";
        worksheet["B1"].Text = "Login Required";
        worksheet["C1"].Text = "Date Completed";
        worksheet["D1"].Text = "State";
        

        for (int i = 0; i < uniqueQuestionIdsList.Count; i++)
        {
            // Header column i+5 follows the order of the de-duplicated list. The answer cells
            // below are placed by each question's index within this same list, matched by UUID.
            worksheet[1, i + 5].Text = uniqueQuestionIdsList[i].QUID ?? "";
            
            // Row 2 carries the prompt under each QUID. Setting ColumnWidth on one cell widens the
            // whole column, so every question column ends up 50 wide.
            worksheet[2, i + 5].Text = uniqueQuestionIdsList[i].Prompt ?? "";
            worksheet[2, i + 5].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
            worksheet[2, i + 5].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
            worksheet[2, i + 5].ColumnWidth = 50;
        }

        // Starts below the QUID and prompt rows. It advances once per entry, after the inner loop,
        // so each entry occupies exactly one row; an entry with no questions leaves a blank row.
        int firstRowIndex = 3;
        foreach (var entry in parsedEntries)
        {
            
            // The four metadata cells are rewritten with the same values for every question of the
            // entry. Only entries with at least one question therefore show their metadata.
            foreach (var question in entry.Questions)
            {
                
                worksheet[firstRowIndex, 1].Text = entry.Id.ToString();
                worksheet[firstRowIndex, 2].Text = entry.LoginRequired.ToString();
                worksheet[firstRowIndex, 3].Text = entry.DateLastUpdated.ToString();
                worksheet[firstRowIndex, 4].Text = entry.Discriminator.ToString();

                // Signatures are stored as a data URL such as "data:image/png;base64,<payload>"
                // and become an embedded picture instead of cell text. The continue at the end of
                // this block stops the raw string from also being written into the cell.
                if (question.QuestionType == QuestionnaireQuestionTypes.DigitalSignature)
                {
                    // Response must be non-null here because Split is called on it directly.
                    string response = question.Response;
                    var splitBase64Response = response.Split(',', StringSplitOptions.None);

                    // Exactly one comma and a "data:image" prefix are required; a response of any
                    // other shape leaves the cell empty and writes no picture.
                    if (splitBase64Response.Length == 2 && splitBase64Response[0].StartsWith("data:image"))
                    {
                        string base64Image = splitBase64Response[1];

                        // Convert.FromBase64String throws FormatException when the payload is not
                        // valid base64, which would end the whole export.
                        byte[] imageBytes = Convert.FromBase64String(base64Image);

                        using (var imageStream = new MemoryStream(imageBytes))
                        {
                            // FindIndex finds this question's UUID in the de-duplicated header
                            // list. The column is therefore 5 plus its header position.
                            IPictureShape picture = worksheet.Pictures.AddPicture(firstRowIndex, 5 + uniqueQuestionIdsList.FindIndex(x => x.UUID == question.UUID), imageStream);
                            // The cell under the picture; it is used only to raise its row height
                            // so the image has room.
                            IRange range = worksheet[firstRowIndex, 5 + uniqueQuestionIdsList.FindIndex(x => x.UUID == question.UUID)];
                            // Rows are filled top-down and this entry's metadata is already
                            // written, so the last row of the used range is the current entry's
                            // row.
                            worksheet.Rows.Last().VerticalAlignment = ExcelVAlign.VAlignTop;
                            
                            // Picture set to 340 by 200 and the row to height 180. This is larger
                            // than the multi-instance exports use, where a row also holds many
                            // other answers.
                            picture.Width = 340;
                            picture.Height = 200;
                            range.RowHeight = 180;
                        }

                    }
                    
                    continue;
                }
                
                // FindIndex never returns -1 here: every question in entry.Questions was added to
                // uniqueQuestions, and DistinctBy keeps one item per UUID, so the column is always
                // 5 or more. It is looked up separately on each of these two lines.
                worksheet[firstRowIndex, 5 + uniqueQuestionIdsList.FindIndex(x => x.UUID == question.UUID)].Text = question.Response;
                worksheet[firstRowIndex, 5 + uniqueQuestionIdsList.FindIndex(x => x.UUID == question.UUID)].CellStyle.VerticalAlignment = ExcelVAlign.VAlignTop;
                
            }

            firstRowIndex++;
        }




        var rangeHeaders = worksheet["A1:H1"];
        rangeHeaders.CellStyle.Font.Bold = true;
        rangeHeaders.CellStyle.Font.Size = 14;

        // Widths and alignment for the four metadata columns. Question columns were already set to
        // 50 in the header loop.
        worksheet["A1"].ColumnWidth = 20;
        worksheet["A1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        worksheet["B1"].ColumnWidth = 40;
        worksheet["B1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
        worksheet["C1"].ColumnWidth = 40;
        worksheet["C1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
        worksheet["D1"].ColumnWidth = 20;
        worksheet["D1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
        
        
        // Enable word wrap for the first row
        worksheet.Range["1:1"].WrapText = true;

        
        // Rows.Length is the number of used rows counted from row 1, so this inserts one row just
        // below the data. With two header rows and three entries it inserts at row 6, formatted
        // like the row after it.
        worksheet.InsertRow(worksheet.Rows.Length + 1, 1, ExcelInsertOptions.FormatAsAfter);
        
        // Rows is a zero-based array, so the even indexes 0, 2, 4 are sheet rows 1, 3, 5. That
        // shades the QUID header row and every other entry row, starting with the first entry.
        for (int i = 0; i < worksheet.Rows.Length; i++)
        {
            if (i % 2 == 0 )
            {
                worksheet.Rows[i].CellStyle.Color = Color.LightGray;
            }
        }

        // Wraps every used row, so prompts and long answers wrap inside their width-50 columns.
        foreach (IRange row in worksheet.Rows)
        {
            row.WrapText = true;
        }
        
        // Makes the single sheet the one shown when the file is opened.
        workbook.Worksheets[0].Activate();

        // The stream is not disposed here; it is handed to the FileStreamResult, which owns it
        // from here on.
        MemoryStream stream = new MemoryStream();
        
        // SaveAs is synchronous, so Task.Run moves it onto a pool thread. The token only stops the
        // task from starting; it does not interrupt a save already running.
        await Task.Run(() => workbook.SaveAs(stream), cancellationToken);

        // SaveAs leaves the position at the end; without rewinding, the response would read zero
        // bytes.
        stream.Position = 0;

        var output = new FileStreamResult(stream, "application/excel");
        output.FileDownloadName = fileName;
        
        // The stream already holds the saved bytes, so closing the workbook and disposing the
        // engine does not affect the returned file.
        workbook.Close();
        excelEngine.Dispose();

        return output;
    }
    
    
    
    

      
    
    /// <summary>
    /// Writes one row per requested instance ID, in the order given, from each instance's current
    /// JsonData rather than its history. Columns A to F hold instance metadata, G holds only the
    /// "Score" header, and one column per distinct QUID starts at H. The list must not be empty,
    /// because the file name reads allInstances[0].
    /// </summary>
    public async Task<FileStreamResult> ExportSelectedResponses(List<int> questionnaireInstanceIds, FileMetaData fileMetaData, CancellationToken cancellationToken = default)
    {
      List<QuestionnaireInstances?> allInstances = new List<QuestionnaireInstances?>();
      List<List<QuestionParseModel>> allInstanceQuestions = new List<List<QuestionParseModel>>();

        // Gather data for each instance
        foreach (var instanceId in questionnaireInstanceIds)
        {
            // One query per ID. Reviewer is eager-loaded because the Reviewer column reads its
            // email and names later on.
            var instance = _dataRepository
                .Read<QuestionnaireInstances>(null, cancellationToken)
                .Include( x=> x.Reviewer )
                .FirstOrDefault(x => x.Id == instanceId);
            
            // Added before the null check, but a null instance throws immediately below, so the
            // list never reaches the writing stage holding a null.
            allInstances.Add(instance);

            if (instance == null)
                throw new ArgumentException($"Unable to find questionnaire instance ID {instanceId}");

            // A null JsonData is replaced with an empty string so DeserializeObject is not passed
            // null. Unlike the single-instance export, instructional questions are not removed, so
            // they get columns too.
            var questionData = JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(instance.JsonData ?? string.Empty);
            var formattedQuestions = _questionnaireService.MapQuestionParseModel(questionData);
            allInstanceQuestions.Add(formattedQuestions);
        }

        var excelEngine = new ExcelEngine();
        var application = excelEngine.Excel;
        application.DefaultVersion = ExcelVersion.Xlsx;

        var workbook = application.Workbooks.Create(1);
        // The only sheet, at index 0; it keeps its default name.
        IWorksheet secondWorksheet = workbook.Worksheets[0];


        // Create a HashSet to store unique question IDs and the count of unique questions
        var uniqueQuestionIds = new HashSet<string>();
    
        // Collect unique question IDs
        foreach (var questionsForInstance in allInstanceQuestions)
        {
            // Keyed by QUID, not UUID as in the single-instance export. A null QUID is allowed
            // once by the HashSet and becomes a column with an empty header.
            foreach (var question in questionsForInstance)
            {
                // Add the question ID to the HashSet; duplicates are automatically ignored
                uniqueQuestionIds.Add(question.QUID);
            }
        }

        // Convert the HashSet back to a List to maintain order and access by index
        List<string> uniqueQuestionIdsList = uniqueQuestionIds.ToList();

        // Filled in the same order as uniqueQuestionIdsList, so index i of both lists describes
        // the same column.
        List<string> questionPromptsList = new List<string>();
        
        foreach (var questionId in uniqueQuestionIdsList)
        {
            // One query per distinct QUID, taking the first Question row with that QUID. When none
            // exists the prompt is null and the row-2 cell is written as an empty string.
            var questionPrompt = _dataRepository.Read<Question>(null, cancellationToken)
                .FirstOrDefault(x => x.QUID == questionId)
                ?.Prompt;
            
            questionPromptsList.Add(questionPrompt);
        }
        
        // Column headers for questions
        secondWorksheet["A1"].Text = "Questionnaire Id";
        // Each metadata header sits at a fixed column that the instance loop below writes to by
        // number (1 to 6).
        secondWorksheet["B1"].Text = "Response Id";
        secondWorksheet["C1"].Text = "Assignee";
        secondWorksheet["D1"].Text = "Reviewer";
        secondWorksheet["E1"].Text = "Status";
        secondWorksheet["F1"].Text = "Date Completed";
        // Column G is given a header only; no row cell in this method writes to column 7.
        secondWorksheet["G1"].Text = "Score";


        // Question columns begin at 8 (H): with three QUIDs, i runs 1 to 3, giving columns H, I,
        // J, and i-1 indexes both the QUID list and the prompt list.
        for (int i = 1; i <= uniqueQuestionIdsList.Count; i++)
        {
            secondWorksheet[1, i + 7].Text =  uniqueQuestionIdsList[i-1] ?? "";
            secondWorksheet[2, i + 7].Text =  questionPromptsList[i-1] ?? "";
        }

        
        
        // Header styling
        var headerRange = secondWorksheet["1:1"];
        // Styles the whole of row 1, so every QUID header is bold at size 14, not only the
        // metadata headers.
        headerRange.CellStyle.Font.Bold = true;
        headerRange.CellStyle.Font.Size = 14;

        
        secondWorksheet["A1"].ColumnWidth = 20;
        secondWorksheet["A1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["B1"].ColumnWidth = 20;
        secondWorksheet["B1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["C1"].ColumnWidth = 20;
        secondWorksheet["C1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["D1"].ColumnWidth = 20;
        secondWorksheet["D1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["E1"].ColumnWidth = 20;
        secondWorksheet["E1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["F1"].ColumnWidth = 20;
        secondWorksheet["F1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["G1"].ColumnWidth = 20;
        secondWorksheet["G1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        
        
        // Width 50 is set through the row-1 cell, but ColumnWidth applies to the whole column;
        // alignment is set only on the prompt cells in row 2.
        for (int i = 1; i <= uniqueQuestionIdsList.Count; i++)
        {
            secondWorksheet[1, i + 7].ColumnWidth = 50;
            
            secondWorksheet[2, i + 7].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
            secondWorksheet[2, i + 7].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
        }
        
        // Data starts on row 3, below the QUID row and the prompt row.
        int startRow = 3;
        foreach (var instance in allInstances)
        {
            // Row is 3 plus the instance's position in the list, so the third instance lands on
            // row 5. IndexOf is a linear search run once per instance.
            int thisInstanceRow = startRow + allInstances.IndexOf(instance);
            
            // Populate data for each question
            var questions = JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(instance.JsonData ?? string.Empty);
            // Mapped from the same JsonData that produced the QUID headers, so every QUID found
            // here already has a column.
            var questionData = _questionnaireService.MapQuestionParseModel(questions);
            
            secondWorksheet[thisInstanceRow, 1].Text = instance.ParentQuestionnaireId.ToString();
            secondWorksheet[thisInstanceRow, 2].Text = instance.Id.ToString();
            // One awaited lookup per instance. When it returns null, the instance's EmailList text
            // is written as-is instead of a name.
            var questionnaireUser = await _userService.GetUserById(instance.AssigneeId, cancellationToken);
            if (questionnaireUser != null)
            {
                // Formatted as "First Last: email".
                secondWorksheet[thisInstanceRow, 3].Text = $"{questionnaireUser?.FirstName} {questionnaireUser?.LastName}: {questionnaireUser.Email}";
            }
            else
            {
                secondWorksheet[thisInstanceRow, 3].Text = instance.EmailList;
            }

            if (instance.Reviewer != null)
            {
                // Formatted as "email (First, Last)"; this needs the Include on Reviewer done when
                // the instance was loaded.
                secondWorksheet[thisInstanceRow, 4].Text = $"{instance.Reviewer?.Email} ({instance.Reviewer?.FirstName}, {instance.Reviewer?.LastName})";
            }
            else
            {
                secondWorksheet[thisInstanceRow, 4].Text = "No Reviewer";
            }
            
            secondWorksheet[thisInstanceRow, 5].Text = instance.InstanceState.ToString();
            // The date is written as text, not as an Excel date value, so the sheet cannot sort or
            // filter it as a date.
            secondWorksheet[thisInstanceRow, 6].Text = instance.DateLastUpdated.ToString();

            //Populate the Answers for each instance
            foreach (var uniqueId in uniqueQuestionIdsList)
            {
                // Find returns the first question with this QUID, so if an instance holds two
                // questions sharing a QUID only the first response appears.
                QuestionParseModel question = questionData.Find(q => q.QUID == uniqueId);

                if (question != null)
                {
                    if (question.QuestionType == QuestionnaireQuestionTypes.DigitalSignature)
                    {
                        // Index plus 8 matches the header loop, where column i+7 holds QUID i-1:
                        // the first QUID, at index 0, lands in column 8.
                        int columnIndex = uniqueQuestionIdsList.IndexOf(uniqueId) + 8;
                        
                        string response = question.Response;
                        // Same data-URL rule as the single export: exactly two comma-separated
                        // parts with a "data:image" prefix, otherwise nothing is written; Response
                        // must be non-null.
                        var splitBase64Response = response.Split(',', StringSplitOptions.None);

                        if (splitBase64Response.Length == 2 && splitBase64Response[0].StartsWith("data:image"))
                        {
                            string base64Image = splitBase64Response[1];

                            // Invalid base64 throws FormatException here and ends the whole
                            // export.
                            byte[] imageBytes = Convert.FromBase64String(base64Image);

                            using (var imageStream = new MemoryStream(imageBytes))
                            {
                                // Picture 160 by 60 with the row raised to 100, smaller than the
                                // single-instance export because one row holds every answer of an
                                // instance.
                                IPictureShape picture = secondWorksheet.Pictures.AddPicture(thisInstanceRow, columnIndex, imageStream);
                                secondWorksheet[thisInstanceRow, columnIndex].VerticalAlignment = ExcelVAlign.VAlignTop;
                            
                                picture.Width = 160;
                                picture.Height = 60;
                                secondWorksheet[thisInstanceRow, columnIndex].RowHeight = 100;
                            }

                        }
                        

                        // Skips the text write below, so the raw data URL never appears as cell
                        // text.
                        continue;
                    }
                    
                    int resultColumnIndex = uniqueQuestionIdsList.IndexOf(uniqueId) + 8;
                    secondWorksheet[thisInstanceRow, resultColumnIndex].Text = question.Response;
                }
                else
                {
                    int resultColumnIndex = uniqueQuestionIdsList.IndexOf(uniqueId) + 8;
                    // A QUID that this instance lacks gets an explicitly empty cell, which keeps
                    // the columns aligned across instances.
                    secondWorksheet[thisInstanceRow, resultColumnIndex].Text = "";
                }
            }
        }
        
        // Enable word wrap for the first row
        secondWorksheet.Range["1:1"].WrapText = true;
        
        // Define shading pattern: shade every other row
        int lastColumn = uniqueQuestionIdsList.Count + 2;
        
        // The bound comes from the question count, not from the number of instance rows. With
        // three QUIDs, lastColumn is 5 and rows 2, 4, 6, 8 and 10 are shaded; row 2 is the prompt
        // row.
        for (int row = 2; row <= lastColumn * 2; row++)
        {
            if (row % 2 == 0) // Every second row (2, 4, 6, ...)
            {
                var rowRange = secondWorksheet.Range[$"{row}:{row}"];
                rowRange.CellStyle.Color = Color.LightGray; // Set less intense shading for rows
            }
        }
        
        
        // Applied after shading here; the two loops set different cell properties, so their order
        // does not change the result.
        foreach (IRange row in secondWorksheet.Rows)
        {
            row.WrapText = true;
        }

        
        // Makes the single sheet the one shown when the file is opened.
        workbook.Worksheets[0].Activate();

        MemoryStream stream = new MemoryStream();
        // Synchronous save on a pool thread; the token only prevents the task from starting.
        await Task.Run(() => workbook.SaveAs(stream), cancellationToken);
        // Rewinds so the response reads the workbook from its first byte.
        stream.Position = 0;
        var output = new FileStreamResult(stream, "application/excel");
        // Named after the first instance's parent questionnaire ID, e.g.
        // "12_Questionnaire_Response.xlsx". An empty ID list would throw on allInstances[0].
        output.FileDownloadName = $"{allInstances[0].ParentQuestionnaireId}_Questionnaire_Response.xlsx";
        
        workbook.Close();
        excelEngine.Dispose();

        return output;
    }
    

    /// <summary>
    /// Same sheet layout and cell rules as ExportSelectedResponses, but the instances come from one
    /// query on ParentQuestionnaireId. No match gives a sheet with only the header rows, and the
    /// file is named from the parameter, so an empty result still exports.
    /// </summary>
    public async Task<FileStreamResult> ExportAllResponses(int questionnaireParentId, FileMetaData fileMetaData, CancellationToken cancellationToken = default)
    {
        List<QuestionnaireInstances?> allInstances = new List<QuestionnaireInstances?>();
        List<List<QuestionParseModel>> allInstanceQuestions = new List<List<QuestionParseModel>>();

        int sourceParentId = questionnaireParentId;

        // A single query with Reviewer eager-loaded for the Reviewer column. No ordering is
        // applied, so row order is whatever the repository returns.
        allInstances = _dataRepository
            .Read<QuestionnaireInstances>(null, cancellationToken)
            .Where( x=> x.ParentQuestionnaireId == sourceParentId)
            .Include( x=> x.Reviewer )
            .ToList();
         
        // Gather data for each instance

        foreach (var instance in allInstances)
        {
            if (instance == null)
                throw new ArgumentException("Unable to find questionnaire instance");

            // Null JsonData is replaced with an empty string before deserializing; instructional
            // questions are kept and get their own columns.
            var questionData = JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(instance.JsonData ?? string.Empty);
            var formattedQuestions = _questionnaireService.MapQuestionParseModel(questionData);
            allInstanceQuestions.Add(formattedQuestions);
        }

        var excelEngine = new ExcelEngine();
        var application = excelEngine.Excel;
        application.DefaultVersion = ExcelVersion.Xlsx;

        var workbook = application.Workbooks.Create(1);
        IWorksheet secondWorksheet = workbook.Worksheets[0];


        // Create a HashSet to store unique question IDs and the count of unique questions
        var uniqueQuestionIds = new HashSet<string>();
    
        // Collect unique question IDs
        foreach (var questionsForInstance in allInstanceQuestions)
        {
            // QUIDs are collected across all instances, so a question that only some instances
            // answered still gets a column; the others show an empty cell.
            foreach (var question in questionsForInstance)
            {
                // Add the question ID to the HashSet; duplicates are automatically ignored
                uniqueQuestionIds.Add(question.QUID);
            }
        }

        // Convert the HashSet back to a List to maintain order and access by index
        List<string> uniqueQuestionIdsList = uniqueQuestionIds.ToList();

        List<string> questionPromptsList = new List<string>();
        
        foreach (var questionId in uniqueQuestionIdsList)
        {
            // One query per distinct QUID; a QUID with no Question row gets an empty prompt cell.
            var questionPrompt = _dataRepository.Read<Question>(null, cancellationToken)
                .FirstOrDefault(x => x.QUID == questionId)
                ?.Prompt;
            
            questionPromptsList.Add(questionPrompt);
        }
        
        // Column headers for questions
        secondWorksheet["A1"].Text = "Questionnaire Id";
        secondWorksheet["B1"].Text = "Response Id";
        secondWorksheet["C1"].Text = "Assignee";
        secondWorksheet["D1"].Text = "Reviewer";
        secondWorksheet["E1"].Text = "Status";
        secondWorksheet["F1"].Text = "Date Completed";
        secondWorksheet["G1"].Text = "Score";


        for (int i = 1; i <= uniqueQuestionIdsList.Count; i++)
        {
            // Question headers start at column H (8), after the six metadata columns and the Score
            // header.
            secondWorksheet[1, i + 7].Text =  uniqueQuestionIdsList[i-1] ?? "";
            secondWorksheet[2, i + 7].Text =  questionPromptsList[i-1] ?? "";
        }

        
        
        // Header styling
        var headerRange = secondWorksheet["1:1"];
        headerRange.CellStyle.Font.Bold = true;
        headerRange.CellStyle.Font.Size = 14;

        
        secondWorksheet["A1"].ColumnWidth = 20;
        secondWorksheet["A1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["B1"].ColumnWidth = 20;
        secondWorksheet["B1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["C1"].ColumnWidth = 20;
        secondWorksheet["C1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["D1"].ColumnWidth = 20;
        secondWorksheet["D1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["E1"].ColumnWidth = 20;
        secondWorksheet["E1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["F1"].ColumnWidth = 20;
        secondWorksheet["F1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        secondWorksheet["G1"].ColumnWidth = 20;
        secondWorksheet["G1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        
        
        for (int i = 1; i <= uniqueQuestionIdsList.Count; i++)
        {
            secondWorksheet[1, i + 7].ColumnWidth = 50;
            
            secondWorksheet[2, i + 7].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
            secondWorksheet[2, i + 7].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
        }
        
        int startRow = 3;
        foreach (var instance in allInstances)
        {
            // Row is 3 plus the instance's position in the materialized list, found by a linear
            // IndexOf.
            int thisInstanceRow = startRow + allInstances.IndexOf(instance);
            
            // Populate data for each question
            var questions = JsonConvert.DeserializeObject<List<QuestionSerializedModel>>(instance.JsonData ?? string.Empty);
            // Mapped from the same JsonData used for the header QUIDs, so every QUID here already
            // has a column.
            var questionData = _questionnaireService.MapQuestionParseModel(questions);
            
            secondWorksheet[thisInstanceRow, 1].Text = instance.ParentQuestionnaireId.ToString();
            secondWorksheet[thisInstanceRow, 2].Text = instance.Id.ToString();
            
            // A null user falls back to the instance's raw EmailList text in the Assignee column.
            var questionnaireUser = await _userService.GetUserById(instance.AssigneeId, cancellationToken);

            if (questionnaireUser != null)
            {
                secondWorksheet[thisInstanceRow, 3].Text = $"{questionnaireUser?.FirstName} {questionnaireUser?.LastName}: {questionnaireUser.Email}";
            }
            else
            {
                secondWorksheet[thisInstanceRow, 3].Text = instance.EmailList;
            }

            if (instance.Reviewer != null)
            {
                secondWorksheet[thisInstanceRow, 4].Text = $"{instance.Reviewer?.Email} ({instance.Reviewer?.FirstName}, {instance.Reviewer?.LastName})";
            }
            else
            {
                secondWorksheet[thisInstanceRow, 4].Text = "No Reviewer";
            }

            secondWorksheet[thisInstanceRow, 5].Text = instance.InstanceState.ToString();
            secondWorksheet[thisInstanceRow, 6].Text = instance.DateLastUpdated.ToString();

            //Populate the Answers for each instance
            foreach (var uniqueId in uniqueQuestionIdsList)
            {
                // First question with this QUID wins; a later duplicate QUID in the same instance
                // is not shown.
                QuestionParseModel question = questionData.Find(q => q.QUID == uniqueId);

                if (question != null)
                {
                    if (question.QuestionType == QuestionnaireQuestionTypes.DigitalSignature)
                    {
                        // Column is list index plus 8, matching the header loop's i+7 with i
                        // starting at 1.
                        int columnIndex = uniqueQuestionIdsList.IndexOf(uniqueId) + 8;
                        
                        string response = question.Response;
                        var splitBase64Response = response.Split(',', StringSplitOptions.None);

                        // A response that is not a two-part "data:image" data URL leaves the cell
                        // empty; a null Response would fail at the Split above.
                        if (splitBase64Response.Length == 2 && splitBase64Response[0].StartsWith("data:image"))
                        {
                            string base64Image = splitBase64Response[1];

                            byte[] imageBytes = Convert.FromBase64String(base64Image);

                            using (var imageStream = new MemoryStream(imageBytes))
                            {
                                IPictureShape picture = secondWorksheet.Pictures.AddPicture(thisInstanceRow, columnIndex, imageStream);
                                secondWorksheet[thisInstanceRow, columnIndex].VerticalAlignment = ExcelVAlign.VAlignTop;
                            
                                // Picture 160 by 60 in a row raised to height 100.
                                picture.Width = 160;
                                picture.Height = 60;
                                secondWorksheet[thisInstanceRow, columnIndex].RowHeight = 100;
                            }

                        }
                        

                        continue;
                    }
                    
                    int resultColumnIndex = uniqueQuestionIdsList.IndexOf(uniqueId) + 8;
                    secondWorksheet[thisInstanceRow, resultColumnIndex].Text = question.Response;
                }
                else
                {
                    int resultColumnIndex = uniqueQuestionIdsList.IndexOf(uniqueId) + 8;
                    // Written explicitly empty so an instance without this QUID leaves no stale
                    // content in the column.
                    secondWorksheet[thisInstanceRow, resultColumnIndex].Text = "";
                }
            }
        }
        
        
        
        foreach (IRange row in secondWorksheet.Rows)
        {
            row.WrapText = true;
        }
        
        // Define shading pattern: shade every other row
        int lastColumn = uniqueQuestionIdsList.Count + 2;
        
        // Shading depends only on the question count: with four QUIDs, lastColumn is 6 and even
        // rows 2 to 12 are shaded, however many instance rows exist.
        for (int row = 2; row <= lastColumn * 2; row++)
        {
            if (row % 2 == 0) // Every second row (2, 4, 6, ...)
            {
                var rowRange = secondWorksheet.Range[$"{row}:{row}"];
                rowRange.CellStyle.Color = Color.LightGray; // Set less intense shading for rows
            }
        }
        
        workbook.Worksheets[0].Activate();

        MemoryStream stream = new MemoryStream();
        // SaveAs is synchronous; Task.Run keeps it off the request thread, and the token only
        // prevents the task from starting.
        await Task.Run(() => workbook.SaveAs(stream), cancellationToken);
        stream.Position = 0;
        var output = new FileStreamResult(stream, "application/excel");
        // Named from the requested parent ID, e.g. "12_Questionnaire_All_Responses.xlsx".
        output.FileDownloadName = $"{questionnaireParentId}_Questionnaire_All_Responses.xlsx";
        
        workbook.Close();
        excelEngine.Dispose();

        return output;
    }
    
    
    
    
    public async Task<FileStreamResult> ExportQuestionnaire(int questionnaireId, FileMetaData fileMetaData, CancellationToken cancellationToken = default)
        {

            var instance = _dataRepository.Read<Questionnaires>(null, cancellationToken).FirstOrDefault(x => x.Id == questionnaireId);
            
            
            // An unknown ID throws ArgumentException before any workbook is created.
            if (instance == null)
                throw new ArgumentException("Unable to find questionnaire instance ID " + questionnaireId);
    
            // Sorted by Section and then SectionIndex, so question rows come out grouped by
            // section in their in-section order.
            var questions = _dataRepository.Read<Question>(null, cancellationToken)
                .Where(x => x.ParentQuestionnaireId == questionnaireId)
                .OrderBy(x => x.Section)
                .ThenBy(x => x.SectionIndex).ToList();


            var excelEngine = new ExcelEngine();
            var application = excelEngine.Excel;
            application.DefaultVersion = ExcelVersion.Xlsx;
            // Unlike the response export, Title is not null-coalesced here, so a null Title makes
            // Regex.Replace throw ArgumentNullException. "Site Audit" gives
            // "SiteAudit_Questionnaire.xlsx".
            var title = Regex.Replace(instance.Title, "[^a-zA-Z0-9]", "", RegexOptions.None, TimeSpan.FromMilliseconds(1000));
            var fileName = $"{title}_Questionnaire.xlsx"; 
            // Four sheets created up front; indexes 0 to 3 become Questions, Sections, Details and
            // Rules below.
            var workbook = application.Workbooks.Create(4);
        
            
            // Sheet 1: Questions //
            var worksheet = workbook.Worksheets[0];
            worksheet.Name = "Questions";

            // Column headers for questions
            worksheet["A1"].Text = instance.Title ?? "";
            // A1 holds the questionnaire's title rather than a label; the remaining headers match
            // the example template so both files share one column layout.
            worksheet["B1"].Text = "Control # / CCI #";
            worksheet["C1"].Text = "Answers";
            worksheet["D1"].Text = "Selections";
            worksheet["E1"].Text = "Section";
            worksheet["F1"].Text = "Required";
            worksheet["G1"].Text = "Upload Enabled";
            worksheet["H1"].Text = "QUID";
            worksheet["I1"].Text = "NOTES";
            
            
            // Column widths and styling
            worksheet["A1"].ColumnWidth = 69;
            worksheet["A1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
            
            worksheet["B1"].ColumnWidth = 20;
            worksheet["B1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
            
            worksheet["C1"].ColumnWidth = 20;
            worksheet["C1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
            
            worksheet["D1"].ColumnWidth = 57;
            worksheet["D1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
            
            worksheet["E1"].ColumnWidth = 12;
            worksheet["E1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
            
            worksheet["F1"].ColumnWidth = 12;
            worksheet["F1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
            
            worksheet["G1"].ColumnWidth = 30;
            worksheet["G1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
            
            worksheet["H1"].ColumnWidth = 30;
            worksheet["H1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
            
            worksheet["I1"].ColumnWidth = 30;
            worksheet["I1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
            

            // Bolds the whole first row up to column Z, which covers all nine headers.
            var headerRange = worksheet["A1:Z1"];
            headerRange.CellStyle.Font.Bold = true;
            headerRange.CellStyle.Font.Size = 14;
            
            
            
            // Sheet 2: Sections //
            var detailsSheet = workbook.Worksheets[1];
            // The Sections sheet lists each section's Id in column A and its Name in column B, one
            // row per section from row 2.
            var detailsRange = detailsSheet["A1:Z1"];
            detailsSheet.Name = "Sections";
            detailsRange.CellStyle.Font.Bold = true;
            detailsRange.CellStyle.Font.Size = 14;
            
            detailsSheet["A1"].Text = "Id";
            detailsSheet["A1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
            detailsSheet["A1"].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
            detailsSheet["A1"].CellStyle.Font.Bold = true;
            detailsSheet["A1"].ColumnWidth = 100;
            
            detailsSheet["B1"].Text = "Name";
            detailsSheet["B1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
            detailsSheet["B1"].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
            detailsSheet["B1"].CellStyle.Font.Bold = true;
            detailsSheet["B1"].ColumnWidth = 100;
            
            // Sections must hold a JSON array of section objects; the foreach below iterates the
            // result directly.
            List<QuestionnaireSectionResponseModel> sectionModels = JsonConvert.DeserializeObject<List<QuestionnaireSectionResponseModel>>(instance.Sections);

            // Row offset for the next section: the first section lands on row 2 and the third on
            // row 4.
            int sectionAddCount = 0;
            
            foreach (var section in sectionModels)
            {
                detailsSheet[sectionAddCount + 2, 1].Text = section.Id.ToString();
                detailsSheet[sectionAddCount + 2, 1].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                detailsSheet[sectionAddCount + 2, 1].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                
                detailsSheet[sectionAddCount + 2, 2].Text = section.Name ;
                detailsSheet[sectionAddCount + 2, 2].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                detailsSheet[sectionAddCount + 2, 2].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                
                sectionAddCount++;
            }
            
            
            
            
            
            
            
            
            
            // Sheet 3: Details //
            var descriptionSheet = workbook.Worksheets[2];
            var descriptionRange = descriptionSheet["A1:Z1"];
            descriptionRange.CellStyle.Font.Bold = true;
            descriptionRange.CellStyle.Font.Size = 14;
            
            // The Details sheet has one data row: the description in A2 and the instructions in
            // B2.
            descriptionSheet.Name = "Details";
            descriptionSheet["A1"].Text = "Description";
            descriptionSheet["B1"].Text = "Instructions";
            descriptionSheet["A1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
            descriptionSheet["A1"].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
            descriptionSheet["A1"].CellStyle.Font.Bold = true;
            descriptionSheet["A1"].ColumnWidth = 10;
            
            
            descriptionSheet["B1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
            descriptionSheet["B1"].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
            descriptionSheet["B1"].CellStyle.Font.Bold = true;
            descriptionSheet["B1"].ColumnWidth = 100;
            
            
            descriptionSheet["A2"].Text = instance?.Description;
            descriptionSheet["B2"].Text = instance?.Instructions;
            
            
            // Sheet 4: Rules //
            var rulesSheet = workbook.Worksheets[3];
            var rulesRange = rulesSheet["A1:Z1"];
            rulesRange.CellStyle.Font.Bold = true;
            rulesRange.CellStyle.Font.Size = 14;
            
            rulesSheet.Name = "Rules";
            // 255 is Excel's maximum column width. A1 and A2 are in the same column, so the second
            // width setting repeats the first.
            rulesSheet["A1"].ColumnWidth = 255;
            rulesSheet["A1"].Text = "Rules";
            rulesSheet["A2"].ColumnWidth = 255;
            rulesSheet["A2"].Text = instance?.Rules; 
            
            
            // Populate data for each question
            for (int i = 0; i < questions.Count; i++)
            {
                // One row per question under the header, so question i is on row i+2.
                worksheet[i + 2, 1].Text = questions[i].Prompt;
                worksheet[i + 2, 1].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                
                worksheet[i + 2, 2].Text = questions[i].ControlNumber;
                worksheet[i + 2, 2].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet[i + 2, 2].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                
                // The Answers column receives the question type's enum name, such as
                // "ShortAnswer", not an answer.
                worksheet[i + 2, 3].Text = Enum.GetName(typeof(QuestionnaireQuestionTypes), questions[i].QuestionType);
                worksheet[i + 2, 3].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet[i + 2, 3].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
               
                
                var answerOptions = questions[i].StaticAnswerOptions;
                // Only an exact empty string skips parsing; any other value must be JSON array
                // text for JArray.Parse.
                var jsonAnswers = answerOptions != string.Empty ? JArray.Parse(answerOptions) : new JArray();

                
                List<string> answerCombo = new();
                foreach (var jToken in jsonAnswers)
                {
                    // Each option element is read by its AnswerOption and AnswerScore keys; the
                    // int cast needs AnswerScore to be present and numeric.
                    // {"AnswerOption":"Yes","AnswerScore":1} becomes "AnswerOption:Yes &&
                    // AnswerScore:1".
                    string answerOption = (string)jToken["AnswerOption"];
                    int answerScore = (int)jToken["AnswerScore"];
                    string combo = $"AnswerOption:{answerOption} && AnswerScore:{answerScore}";
                    answerCombo.Add(combo);
                }
                // Options are joined with Environment.NewLine into one cell; the row wrap applied
                // later shows them one per line.
                var result = string.Join(Environment.NewLine, answerCombo);
                
                worksheet[i + 2, 4].Text = result;
                worksheet[i + 2, 4].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                
                worksheet[i + 2, 5].Text = questions[i].Section.ToString();
                worksheet[i + 2, 5].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet[i + 2, 5].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                
                worksheet[i + 2, 6].Text = questions[i].Required.ToString();
                worksheet[i + 2, 6].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet[i + 2, 6].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                
                worksheet[i + 2, 7].Text = questions[i].UploadEnabled.ToString();
                worksheet[i + 2, 7].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet[i + 2, 7].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;

                // The QUID column lets each exported row be matched back to its question.
                worksheet[i + 2, 8].Text = questions[i].QUID;
                worksheet[i + 2, 8].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet[i + 2, 8].CellStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;

                // Sets font size 12 on columns A to G of this row; the QUID in column H keeps the
                // default size.
                worksheet[i + 2, 1, i + 2, 7].CellStyle.Font.Size = 12;

            }
            
            
            // Enable word wrap
            foreach (IRange row in worksheet.Rows)
            {
                // Wraps every used row, so multi-line selection lists and long prompts stay inside
                // their columns.
                row.WrapText = true;
            }
            
            // Opens the sheet at 110 percent zoom.
            worksheet.Zoom = 110;
            // Inserts one row just below the used rows, formatted like the row after it, e.g. at
            // row 12 when there is a header and ten questions.
            worksheet.InsertRow(worksheet.Rows.Length + 1, 1, ExcelInsertOptions.FormatAsAfter);
            
            //Set active sheet to first //
            workbook.Worksheets[0].Activate();

            MemoryStream stream = new MemoryStream();
            
            // The synchronous save runs on a pool thread; the token only stops it from starting.
            await Task.Run(() => workbook.SaveAs(stream), cancellationToken);

            // Rewinds so the download starts at the first byte.
            stream.Position = 0;

            var output = new FileStreamResult(stream, "application/excel");
            output.FileDownloadName = fileName;
            
            workbook.Close();
            excelEngine.Dispose();

            return output;
        }
        
   
   
   
   /// <summary>
   /// Writes a fixed example workbook showing the Questions-sheet column layout and one sample row
   /// per question type. It reads nothing from the repository; every row comes from
   /// BuildTemplateRowData.
   /// </summary>
   public async Task<FileStreamResult> ExportQuestionnaireExample(FileMetaData fileMetaData, CancellationToken cancellationToken = default)
    {
        var excelEngine = new ExcelEngine();
        var application = excelEngine.Excel;
        application.DefaultVersion = ExcelVersion.Xlsx;

        var workbook = application.Workbooks.Create(1);
        // The single sheet keeps its default name, unlike the "Questions" sheet of
        // ExportQuestionnaire.
        var worksheet = workbook.Worksheets[0];

        worksheet["A1"].Text = "Example Questionnaire";
        worksheet["B1"].Text = "Control # / CCI #";
        worksheet["C1"].Text = "Answers";
        worksheet["D1"].Text = "Selections";
        worksheet["E1"].Text = "Section";
        worksheet["F1"].Text = "Required";
        worksheet["G1"].Text = "Upload Enabled";
        worksheet["H1"].Text = "QUID";
        worksheet["I1"].Text = "NOTES";

        // Poplulate data with updated examples demonstrating all question types and descriptions
        var rowData = BuildTemplateRowData();

        // Write row data to the worksheet
        for (int i = 0; i < rowData.Length; i++)
        {
            // Column j+1 follows the header order A to I, and row i+2 puts the first template row
            // just under the header.
            for (int j = 0; j < rowData[i].Length; j++)
            {
                // j == 3 is column D (Selections). "Selection 1,Selection 2,Selection 3" becomes
                // three lines in one cell; an empty string splits into one empty part and leaves
                // the cell empty.
                if (j == 3)
                {
                    //Set choices so they are on all one cell
                    string[] choices = rowData[i][j].Split(',', StringSplitOptions.None);
                    var result = string.Join(Environment.NewLine, choices);
                    
                    worksheet[i + 2, j + 1].Text = result;
                    continue;
                }
                
                
                // Every other value, including the "1"/"0" flags, is written verbatim as text.
                worksheet[i + 2, j + 1].Text = rowData[i][j];
            }
        }
        
        worksheet["A1"].ColumnWidth = 69;
        worksheet["A1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        worksheet["B1"].ColumnWidth = 20;
        worksheet["B1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
        worksheet["C1"].ColumnWidth = 20;
        worksheet["C1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
        // Selections is 25 wide here, narrower than the 57 used in ExportQuestionnaire.
        worksheet["D1"].ColumnWidth = 25;
        worksheet["D1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignLeft;
        
        worksheet["E1"].ColumnWidth = 12;
        worksheet["E1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
        worksheet["F1"].ColumnWidth = 12;
        worksheet["F1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
        worksheet["G1"].ColumnWidth = 18;
        worksheet["G1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
        worksheet["H1"].ColumnWidth = 15;
        worksheet["H1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
        worksheet["I1"].ColumnWidth = 30;
        worksheet["I1"].CellStyle.HorizontalAlignment = ExcelHAlign.HAlignCenter;
        

        // Bolds the whole header row up to column Z at size 14.
        var headerRange = worksheet["A1:Z1"];
        headerRange.CellStyle.Font.Bold = true;
        headerRange.CellStyle.Font.Size = 14;
        
        // Enable word wrap for the first row
        worksheet.Range["1:1"].WrapText = true;
        // Unlike the other exports, only row 1 gets word wrap here, so data rows are not wrapped.
        worksheet.Zoom = 110;
        
        
        workbook.Worksheets[0].Activate();

        MemoryStream stream = new MemoryStream();
        // The synchronous save runs on a pool thread; the token only prevents the task from
        // starting.
        await Task.Run(() => workbook.SaveAs(stream), cancellationToken);
        stream.Position = 0;

        var output = new FileStreamResult(stream, "application/excel");
        // Fixed name, since the file does not depend on any stored data.
        output.FileDownloadName = "Example_Questionnaire.xlsx";
        
        workbook.Close();
        excelEngine.Dispose();

        return output;
    }
    
    
    
    /// <summary>
    /// Returns eleven rows of nine strings in header order A to I: HTML prompt, control number,
    /// type name, comma-separated selections, section, required flag, upload flag, QUID and note.
    /// Most type names come from the QuestionnaireQuestionTypes enum through interpolation, while
    /// "CheckBoxes" and "Dropdown" are written as literals.
    /// </summary>
    private static string[][] BuildTemplateRowData()
    {
        // A new array is built on every call, so the exporter can never alter a shared copy
        // between requests.
        string[][] data = new string[][]
        {
            new string[] { 
                "<p>This is an Example Multiple Choice Question</p>",           
                "This will be your Control Number", 
                $"{QuestionnaireQuestionTypes.MultipleChoice}", 
                $"Selection 1,Selection 2,Selection 3",
                "1","1","0","HA8JE9H", "BLANK" },
           
            new string[] { 
                "<p>This is an Example Short Answer Question</p>",             
                "", 
                $"{QuestionnaireQuestionTypes.ShortAnswer}",          
                ""                      
                ,"1","0","0","V4DGDD2", "BLANK"  },

            new string[] { 
                "<p>This is an Example Instructional Text</p>",          
                "", 
                $"{QuestionnaireQuestionTypes.Instructional}",        
                ""                      
                ,"1","1","0","WRW3142", "BLANK" },
            
            new string[] { 
                "<p>This is an Example Date Selection Question</p>",        
                "", 
                $"{QuestionnaireQuestionTypes.Date}",                 
                ""                      
                ,"1","0","0","NRA136B", "BLANK" },

            new string[] { 
                "<p>This is an Example of Phone Number Input</p>", 
                "", 
                $"{QuestionnaireQuestionTypes.PhoneNumber}",          
                ""                      
                ,"1","1","0","KTLCVCR", "BLANK" },

            new string[] { 
                "<p>This is an Example Email Input</p>",           
                "", 
                $"{QuestionnaireQuestionTypes.Email}",                
                ""                      
                ,"1","0","0","0J5IDSS", "BLANK" },

            new string[] { 
                "<p>This is an Example Example Electronic Signature Input</p>",           
                "", 
                $"{QuestionnaireQuestionTypes.DigitalSignature}",                
                ""                      
                ,"1","1","0","E6UQKD2", "BLANK" },

            new string[] { 
                "<p>This is an Example Multi-Check Box Question</p>", 
                "", 
                "CheckBoxes",    
                $"Selection 1,Selection 2,Selection 3" ,
                "1","0","0","8X3G0HF", "BLANK" },

            new string[] { 
                "<p>This is an Example Drop-Down Question</p>",   
                "", 
                "Dropdown",                 
                "Dropdown Choice 1,Dropdown Choice 2,Dropdown Choice 3", 
                "1","1","0","856MANA", "BLANK" },
            new string[] { 
                "<p>This is an Example Long Answer Question</p>",  
                "", 
                $"{QuestionnaireQuestionTypes.LongAnswer}",                
                ""                      
                ,"1","0","0","9XBRNNO", "BLANK" }, 
           
            new string[] { 
                "<p>The above options are the Question Types we have thus far, these options will expand as time goes on.</p>",  
                "", 
                $"{QuestionnaireQuestionTypes.PhoneNumber}",                
                "Notice,the structure,of creating choices."
                ,"1","1","0","CUSTOMIZABLE","THIS IS A NOTE, THIS IS NOT PART OF THE QUESTIONNAIRE BUT FOR USAGE TO KEEP BETTER ORGANIZED." }
            
        };
        // The caller indexes rows and cells by position, so each inner array must keep nine
        // entries in header order.
        return data;
    }
    
    
    
    /// <summary>
    /// Nested value type with one settable FileName, taken by every export method as a parameter.
    /// </summary>
    public struct FileMetaData
    {
        public string FileName { get; set; } 
    }
    
}
