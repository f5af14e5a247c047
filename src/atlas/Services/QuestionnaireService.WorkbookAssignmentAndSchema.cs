/*
 * Reads uploaded Excel workbooks with Syncfusion XlsIO for two jobs: assigning an existing
 * questionnaire to a list of respondent emails, and building a new questionnaire with its
 * questions from a schema workbook. Assignment first validates every email row and looks up
 * reviewer user IDs. It then creates one instance per respondent through
 * CreateQuestionnaireInstancesFromQuestionnaires and sends each respondent a response link with
 * SendAssignmentEmail. Schema parsing reads up to four sheets, builds Question objects row by row,
 * passes them through UpdateSectionIndex and ValidateRequiredQuestions, and saves the questions
 * before the questionnaire. CreateQuestionnaireInstanceLink builds an HTML email body from the
 * instance's reviewer and the tenant's company name.
 */
using atlas.Helpers;
using atlas.Models;
using Atlas.Models;
using Atlas.ResponseModels;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Quartz.Util;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Parser.Biff_Records.Escher10;
using OneOf;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using atlas.ViewModels;

namespace atlas.Services
{

    public partial class QuestionnaireService
    {
        /// <summary>
        /// Expects respondent emails in column 0 of the first sheet and optional reviewer emails in
        /// column 1. Every row is validated before the questionnaire is read, so one bad address
        /// aborts the call before any instance is created or email sent.
        /// </summary>
        public async Task AssignQuestionnaireToUser(int questionnaireId, IFormFile file, string originUrl)
        {
            using ExcelEngine excelEngine = new();
            IApplication application = excelEngine.Excel;

            application.DefaultVersion = ExcelVersion.Xlsx;
        
            // Maps each respondent email to a reviewer user ID, which is null when no user has the
            // reviewer email. A respondent listed twice with a reviewer both times makes
            // Dictionary.Add throw on the duplicate key.
            Dictionary<string, string> userIdsByEmail = new Dictionary<string, string>();

            IWorkbook workbook = application.Workbooks.Open(file.OpenReadStream());

            if(workbook.Worksheets.Count == 0) 
                throw new ArgumentException("No worksheets found in file.");
            
            if(workbook.Worksheets.First().Columns.Length == 0)
                throw new ArgumentException("No columns found in file.");

            IWorksheet worksheet = workbook.Worksheets.First();
            // This count of column 0 cells sets how many rows the loop below reads.
            int emailRowsCount = worksheet.Columns[0].Where(x => x.Row > 0).Select(x => x.Value).Count();

            if(emailRowsCount == 0)
                throw new ArgumentException("No emails found in file.");
            
            List<string> emails = new List<string>();

            for(var rowIndex = 0; rowIndex < emailRowsCount; rowIndex++) {
                string? email =  worksheet.Columns[0].Rows[rowIndex].Cells[0].Value;
                
                if(!ValidateEmail(email))
                    throw new ArgumentException($"Invalid email address: {email}");
                
                emails.Add(email);

                // The reviewer column is optional. A blank reviewer cell skips the lookup, so that
                // respondent gets no dictionary entry.
                if(worksheet.Columns.Length > 1) {
                    string? tenantAdminEmail = worksheet.Columns[1].Rows[rowIndex].Cells[0].Value;

                    if(tenantAdminEmail == "")
                        continue;
                    
                    if(!ValidateEmail(tenantAdminEmail))
                        throw new ArgumentException($"Invalid email address: {tenantAdminEmail}");

                    var user = await _userService.GetUserByEmail(tenantAdminEmail);
                    userIdsByEmail.Add(email, user?.Id);
                }
            }

            // An unknown questionnaire ID throws only after the whole sheet has been read and the
            // reviewers looked up.
            Questionnaires? questionnaire = await _atlasDataRepository.Read<Questionnaires>()
                .FirstOrDefaultAsync(x => x.Id == questionnaireId);

            if(questionnaire == null) 
                throw new ArgumentException($"Unable to find questionnaire ID {questionnaireId}");

            // A single-element list, so each create call copies only this questionnaire.
            List<int> questionnaireIds = new List<int>() { questionnaireId };

            foreach (string email in emails) 
            {
                // When the respondent has no entry, FirstOrDefault returns a default pair whose
                // Value is null, so ReviewerId stays null.
                var reviewerId = userIdsByEmail.FirstOrDefault(x => x.Key == email).Value;
                // create questionnaire instance
                QuestionnaireInstanceCreateModel model = new QuestionnaireInstanceCreateModel()
                {
                    Title = questionnaire.Title,
                    Rules = questionnaire.Rules,
                    ParentQuestionnaireId = questionnaire.Id,
                    TenantsId = questionnaire.TenantsId,
                    CreatedById = questionnaire.CreatedById,
                    EmailList = email,
                    QuestionnaireIds = questionnaireIds,
                    LoginRequired = questionnaire.LoginRequired,
                    ReviewerId = reviewerId
                };

                // Runs once per email, so ten emails yield ten instances and ten sent emails. If a
                // later iteration throws, the earlier iterations have already completed.
                List<QuestionnaireInstanceCreateModel>? questionnaireInstances = 
                    await CreateQuestionnaireInstancesFromQuestionnaires(model);

                if(questionnaireInstances == null)
                    throw new ArgumentException($"Unable to create questionnaire instance from questionnaire.");

                QuestionnaireInstanceCreateModel questionnaireInstance = questionnaireInstances.First();

                // Sets this respondent's address on the returned instance before it is passed to
                // SendAssignmentEmail.
                questionnaireInstance.EmailList = email;
                // The link is originUrl followed by /questionnaires/response/ and the new
                // instance's UUID.
                string? link = originUrl + "/questionnaires/response/" + questionnaireInstances.First()?.UUID;

                await SendAssignmentEmail(questionnaireInstance, link, email);
            }
        }

        /// <summary>
        /// Sheet layout is: sheet 0 holds the question schema, sheet 1 the sections, sheet 2 the
        /// description and instructions, and sheet 3 the public notes. Only the first sheet is
        /// required. Returns the new questionnaire's Id.
        /// </summary>
        public async Task<int> ParseFileToQuestionnaireSchema(IFormFile file, string strUserId, int tenantId)
        {
            using ExcelEngine excelEngine = new();
            IApplication application = excelEngine.Excel;

            application.DefaultVersion = ExcelVersion.Xlsx;

            IWorkbook workbook = application.Workbooks.Open(file.OpenReadStream());

            IWorksheet schemaSheet = workbook.Worksheets[0];
            IWorksheet? sectionSheet = (workbook.Worksheets.Count > 1) ? workbook.Worksheets[1] : null;
            IWorksheet? questionnaireDescriptionSheet = (workbook.Worksheets.Count > 2) ? workbook.Worksheets[2] : null;
            IWorksheet? questionnaireNotesSheet = (workbook.Worksheets.Count > 3) ? workbook.Worksheets[3] : null;

            // CalculatedValue is used here, so a formula in the title cell yields its result
            // rather than the formula text.
            string questionnaireTitle = schemaSheet.Columns[0].Rows[0].Cells[0].CalculatedValue;
            // Description and instructions come from the third sheet and are empty strings when
            // that sheet is missing.
            string questionnaireDescription = (questionnaireDescriptionSheet == null) 
                ? string.Empty  
                : GetCellValue(questionnaireDescriptionSheet, 0, 1, 0);
            string questionnaireUserInstructions = (questionnaireDescriptionSheet == null) 
                ? string.Empty  
                : GetCellValue(questionnaireDescriptionSheet, 1, 1, 0);
            List<string> publicNotes = new List<string>();

            if(questionnaireNotesSheet != null) {
                // Skips the header cell, drops blank cells and removes duplicates. For example,
                // notes "A", "B", "A" become Rules "A\nB" after the join below.
                publicNotes = questionnaireNotesSheet.Columns[0]
                    .Skip(1)
                    .Where(x => x.Value != string.Empty)
                    .Select(x => x.Value)
                    .Distinct().ToList();
            }

            string questionnaireRules = string.Join("\n", publicNotes);

            // The questionnaire is created before the rows are parsed because its Id becomes each
            // question's ParentQuestionnaireId. The parsed text fields are then set on the
            // returned object.
            Questionnaires questionnaire = await CreateQuestionnaire(questionnaireTitle, string.Empty, strUserId, tenantId);

            questionnaire.Description = questionnaireDescription;
            questionnaire.Instructions = questionnaireUserInstructions;
            questionnaire.Rules = questionnaireRules;

            // Row index 0 is treated as a header, so the question loop starts at index 1.
            int questionRowCount = schemaSheet.Columns[0].Where(x => x.Row > 0)
                .Select(x => x.Value).Count();

            if(sectionSheet == null) {
                // Without a sections sheet there is one section with Id 1 named "1", matching the
                // section 1 default given to questions below.
                questionnaire.Sections = "[{ \"Id\": 1, \"Name\": \"1\" }]";
            }
            else {
                var sections = new StringBuilder();
                sections.Append("[");

                int sectionRows = sectionSheet.Columns[0].Where(x => x.Row > 0)
                    .Select(x => x.Value).Count();

                // Skips the header row and any row whose first cell is not an integer. For
                // example, id 2 and name "Data" append { "Id": 2, "Name": "Data" }.
                for(int sectionRowIndex = 1; sectionRowIndex < sectionRows; sectionRowIndex++) {
                    if(!Int32.TryParse(sectionSheet.Columns[0].Rows[sectionRowIndex].Value, out int id))
                        continue;

                    string? name = sectionSheet.Columns[1].Rows[sectionRowIndex].Value;

                    sections.Append(@"{ ""Id"": " + id + @", ""Name"": """ + name + @"""" +" }");
                    // Adds a comma after every entry except one built from the final row index.
                    if(sectionRowIndex != sectionRows - 1)
                        sections.Append(",");
                }

                sections.Append("]");
                questionnaire.Sections = sections.ToString();
            }

            List<Question> questions = new List<Question>();

            for(int questionRowIndex = 1; questionRowIndex < questionRowCount; questionRowIndex++) {
                // The column mapping is: 0 prompt, 1 control number (blank becomes null), 2
                // question type, 3 static answer options, 4 section (unparsable becomes 1), 5
                // required flag, 6 image upload flag, and 7 QUID.
                string? controlNumber = schemaSheet.Columns[1].Rows[questionRowIndex].Cells[0].Value == String.Empty ? null : schemaSheet.Columns[1].Rows[questionRowIndex].Cells[0].Value;
                if(!Int32.TryParse(schemaSheet.Columns[4].Rows[questionRowIndex].Cells[0].Value, out int section))
                    section = 1;
                string importIsRequired = Convert.ToString(schemaSheet.Columns[5].Rows[questionRowIndex].Cells[0].Value);
                // Accepts "1", "true" or "t", ignoring case for the last two. Any other value,
                // including a blank, means false. The upload flag below follows the same rule.
                bool isRequired = importIsRequired == "1" || importIsRequired?.ToLower() == "true" || importIsRequired?.ToLower() == "t" ? true : false;
                var questionType = ParseQuestionType(schemaSheet.Columns[2].Rows[questionRowIndex].Cells[0].Value);
                string staticAnswerOptions = ParseStaticAnswerOptions(schemaSheet.Columns[3].Rows[questionRowIndex].Cells[0].Value);
                string allowImageUpload = (schemaSheet.Columns[6].Rows[questionRowIndex].Cells[0].Value);
                bool uploadEnabled = allowImageUpload == "1" || allowImageUpload?.ToLower() == "true" || allowImageUpload?.ToLower() == "t" ? true : false;
                // A blank QUID cell gets a new value from GenerateQuid. A non-blank cell is kept
                // as written.
                string quid = schemaSheet.Columns[7].Rows[questionRowIndex].Cells[0].Value == String.Empty ? GenerateQuid() : schemaSheet.Columns[7].Rows[questionRowIndex].Cells[0].Value;
                // Each import gives every question a fresh UUID. Each question also starts with
                // SectionIndex 1 and with AskQuestion and IsPublic set to true.
                Question question = new Question() {
                    ParentQuestionnaireId = questionnaire.Id,
                    UUID = Guid.NewGuid().ToString(),
                    Prompt = schemaSheet.Columns[0].Rows[questionRowIndex].Cells[0].Value,
                    DateCreated = DateTime.UtcNow,
                    CreatedById = strUserId,
                    QuestionType = questionType,
                    TenantsId = tenantId,
                    ControlNumber = controlNumber,
                    Section = section,
                    SectionIndex = 1,
                    StaticAnswerOptions = staticAnswerOptions,
                    Required = isRequired,
                    AskQuestion = true,
                    UploadEnabled = uploadEnabled,
                    QUID = quid,
                    IsPublic = true,
                    LastUpdatedById = strUserId,
                    DateLastUpdated = DateTime.UtcNow
                };
                
                questions.Add(question);
            }

            // Both helpers run on the full list before anything is saved. The questions are stored
            // first, then the questionnaire with its description, instructions, rules and
            // sections.
            questions = UpdateSectionIndex(questions);
            questions = ValidateRequiredQuestions(questions);

            await _atlasDataRepository.AddOrUpdate<Question>(questions);
            
            await _atlasDataRepository.AddOrUpdate<Questionnaires>(questionnaire);

            return questionnaire.Id;
        }

        /// <summary>
        /// Returns an HTML email body rather than a bare link. It dereferences model.Reviewer and
        /// takes the first entry of QuestionnaireIds, so both must be present. The questionnaire
        /// read with that first ID supplies the tenant's company name.
        /// </summary>
        public async Task<string> CreateQuestionnaireInstanceLink(QuestionnaireInstances model, string link) 
        {
            var questionnaire = await _atlasDataRepository.Read<Questionnaires>(q => q.Id == model.QuestionnaireIds.First()).FirstOrDefaultAsync();

            // The reviewer name, link and company name are HTML-encoded so that markup characters
            // in them do not change the message structure.
            string reviewerName = System.Net.WebUtility.HtmlEncode(model.Reviewer.FirstName + " " + model.Reviewer.LastName);
            string encodedLink = System.Net.WebUtility.HtmlEncode(link);
            // "FORMS" is used when the questionnaire, tenant, settings or company name is missing.
            string companyName = System.Net.WebUtility.HtmlEncode(questionnaire?.Tenant?.Settings?.CompanyName ?? "FORMS");

            StringBuilder emailBody = new StringBuilder();
            // The encoded link is used both as the anchor's href and as its visible text.
            emailBody.Append("<div style=\"font-family: Rubik !important; font-weight: 300;\"><p>Hello there,<br><br>" + reviewerName + " would like you to complete a new Atlas form. "
                    + "Please use this link to access the form. Once you give the tool access to view your cloud accounts and resources, you may begin answering questions about your agency's AI. Your partial responses will continue to save as you answer so you can complete the form in one session or return to it later. "
                    + "If you need to start over, you can use the File menu at the top of the form page.<br><br>"
                    + "<a href=\"" + encodedLink + "\">" + encodedLink + "</a><br><br>"
                    + "<b>Security Reminders:</b><br>"
                    + "When granting access permissions to the AI tool, we encourage you to familiarize yourself with the included permissions and your own company policies.<br>"
                    + "<ul>"
                    + "<li>Access permissions will be checked daily. Therefore, if your company policies require setting a minimum session timeout (for example, setting the session timeout to 24 hours instead of the default 8 hours), you would only need to repeat this step daily.</li>"
                    + "<li>If your company policies forbid these permissions, you can re-review the questionnaire to update responses accordingly.</li>"
                    + "</ul>"
                    + "<br><br>Thank you for your consideration,<br>"
                    + "The " + companyName + " Team<br>"
                    + companyName + " is an initiative of the Northwind Council and supported by the Contoso Bureau (CB)."
                    + "</p></div>");

            return emailBody.ToString();
        }
    }
}
