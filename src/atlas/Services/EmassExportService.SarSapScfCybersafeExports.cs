/*
 * Builds three eMASS Excel exports: the combined SAP/SAR workbook, the SCF form and the CYBERSAFE
 * grade form. Each one opens an .xlsx template from Resources/eMASS/ExcelTemplates, writes
 * security plan fields, role holders, classification rows and saved questionnaire answers into
 * template cells, and returns the workbook as a downloadable FileStreamResult. Each export does
 * its workbook work inside Task.Factory.StartNew. Questionnaire answers come from the plan's Data
 * records, where DataSource names a form and RawData holds a JSON object of string values. The SCF
 * export runs its helpers in a set order (identification, roles, classification rows, then the
 * questionnaire extras), and the row that ScfRoles returns decides where the classification block
 * starts.
 */
using Atlas.Application.Interfaces;
using Atlas.Application.Entities;
using atlas.Models;
using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using atlas.ViewModels;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Syncfusion.XlsIO;

namespace atlas.Services;

public partial class EmassExportService : IEmassExportService
{
    /// <summary>
    /// Fills the six SAP/SAR template sheets from the plan aggregate, the requesting user and two
    /// saved questionnaire records, then streams the workbook back as an .xlsx download.
    /// </summary>
    public async Task<FileStreamResult> ExportEmassSARSAP(SecurityPlanAggregateResult data, FileMetaData fileMetaData, CancellationToken cancellationToken = default)
    {
        // The workbook calls are synchronous, so they run on a pool thread. The token only stops
        // the task if it is cancelled before the task starts.
        return await Task.Factory.StartNew(() =>
        {
            // Blocks on .Result inside the pool task. The user record is only passed to the
            // personnel sheet.
            atlasUser user = _userService.GetUserByUserName(_requestContext.UserName, cancellationToken).Result;
            using ExcelEngine excelEngine = new ExcelEngine();
            IApplication application = excelEngine.Excel;
            application.DefaultVersion = ExcelVersion.Xlsx;

            // The relative template path resolves against the process working directory. The file
            // stream stays open until the lambda ends.
            using var stream = new FileStream("Resources/eMASS/ExcelTemplates/EMASS_SAPSAR_Template.xlsx", FileMode.Open, FileAccess.Read);
            IWorkbook workbook = application.Workbooks.Open(stream);

            // Named styles are registered on this workbook and handed to the sheet helpers. All
            // three are 10 pt, top-aligned, wrapped and thin-bordered on every edge, and they
            // differ only in bold or italic.
            IStyle bodyStyle = workbook.Styles.Add("bodyStyle");
            bodyStyle.Font.Size = 10;
            bodyStyle.VerticalAlignment = ExcelVAlign.VAlignTop;
            bodyStyle.WrapText = true;
            bodyStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
            bodyStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
            bodyStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
            bodyStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;

            IStyle boldNormalStyle = workbook.Styles.Add("boldNormal");
            boldNormalStyle.Font.Size = 10;
            boldNormalStyle.Font.Bold = true;
            boldNormalStyle.VerticalAlignment = ExcelVAlign.VAlignTop;
            boldNormalStyle.WrapText = true;
            boldNormalStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
            boldNormalStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
            boldNormalStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
            boldNormalStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;

            IStyle testBatteryStyle = workbook.Styles.Add("testBattery");
            testBatteryStyle.Font.Size = 10;
            testBatteryStyle.Font.Italic = true;
            testBatteryStyle.VerticalAlignment = ExcelVAlign.VAlignTop;
            testBatteryStyle.WrapText = true;
            testBatteryStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
            testBatteryStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
            testBatteryStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
            testBatteryStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;

            // Only Data rows whose ParentId is this plan and whose ParentModule is "securityplans"
            // are read. Rows with other data sources are ignored by the switch below.
            List<Data> dataFile = _dataRepository.Read<Data>().Where(x => x.ParentId == data.SecurityPlan.Id && x.ParentModule == "securityplans").ToList();
            string exceptionsDataSource = "RMF SAP Exceptions";
            string sarDataSource = "RMF SAP Assessment Questionnaire and Results";
            var exceptionsRawData = new Dictionary<string, string>();
            var sarRawData = new Dictionary<string, string>();
            // There is no break, so if several rows share a data source the last one read wins. If
            // none match, the dictionary stays empty rather than null.
            foreach (Data curData in dataFile)
            {
                switch (curData.DataSource)
                {
                    case var value when value == exceptionsDataSource:
                        exceptionsRawData = JsonConvert.DeserializeObject<Dictionary<string, string>>(curData.RawData);
                        break;
                    case var value when value == sarDataSource:
                        sarRawData = JsonConvert.DeserializeObject<Dictionary<string, string>>(curData.RawData);
                        break;
                }
            }

            // Worksheet indexes 0 to 5 must match the sheet order of the SAP/SAR template. Each
            // helper gets only its sheet, the data it writes and the styles it applies.
            SapAssessmentArchitecture(workbook, workbook.Worksheets[0], data, bodyStyle);
            SapAssessmentMethods(workbook.Worksheets[1], data, testBatteryStyle);
            SapAssessmentPersonnel(workbook.Worksheets[2], data, user, bodyStyle, boldNormalStyle);
            SarExceptions(workbook.Worksheets[3], data, exceptionsRawData, exceptionsDataSource);
            SarSecurityTestReport(workbook.Worksheets[4], data, bodyStyle);
            SarExecutiveSummary(workbook.Worksheets[5], data, sarRawData, sarDataSource);

            // Makes the first sheet the one shown when the file is opened.
            workbook.Worksheets[0].Activate();

            // The memory stream is not disposed here because the FileStreamResult reads it when
            // the response is written.
            MemoryStream memoryStream = new();
            workbook.SaveAs(memoryStream);
            memoryStream.Position = 0;

            // Only the system name is cleaned of illegal file-name characters.
            // OverallCategorization goes into the download name as is, and the date is the UTC day
            // in yyyyMMdd form.
            string name = _fileStorageService.RemoveIllegalCharacters(data.SecurityPlan.SystemName, cancellationToken);

            var result = new FileStreamResult(memoryStream, "application/excel")
            {
                FileDownloadName = $"eMASS_{data.SecurityPlan.OverallCategorization}_-_{name}_SAP_SAR_Export_{DateTime.UtcNow:yyyyMMdd}.xlsx"
            };
            // Rewinds the stream again so the response is read from the first byte.
            memoryStream.Position = 0;
            // Closing is done after SaveAs, so the saved bytes already sit in the memory stream.
            workbook.Close();
            return result;
        }, cancellationToken);
    }

    /// <summary>
    /// Fills the SCF template's second sheet with identification fields, role holders,
    /// classification rows and the saved "SCF Form" answers, then returns it as an .xlsx download.
    /// </summary>
    public async Task<FileStreamResult> ExportEmassSCF(SecurityPlanAggregateResult data, FileMetaData fileMetaData, CancellationToken cancellationToken = default)
    {
        // Unlike the other two exports, this one reads the plan's Data rows asynchronously before
        // the pool task starts, and the list is then shared with ScfExtras.
        List<Data> dataFile = await _dataRepository.Read<Data>(null, cancellationToken).Where(x => x.ParentId == data.SecurityPlan.Id && x.ParentModule == "securityplans").ToListAsync();
        return await Task.Factory.StartNew(() =>
        {
            using ExcelEngine excelEngine = new ExcelEngine();
            IApplication application = excelEngine.Excel;
            application.DefaultVersion = ExcelVersion.Xlsx;

            using var stream = new FileStream("Resources/eMASS/ExcelTemplates/EMASS_SCF_Template.xlsx", FileMode.Open, FileAccess.Read);
            IWorkbook workbook = application.Workbooks.Open(stream);
            // The form lives on sheet index 1. Sheet 0 is left as the template has it.
            IWorksheet worksheet = workbook.Worksheets[1];

            FillSystemIdentification(worksheet, data);
            // Roles must run before the classification rows, because the row ScfRoles returns
            // shifts where the classification block is written.
            int endRow = ScfRoles(worksheet, data);
            AdjustAndClassifyRows(worksheet, data, endRow);
            ScfExtras(worksheet, data, dataFile);

            workbook.Worksheets[1].Activate();

            MemoryStream memoryStream = new MemoryStream();
            workbook.SaveAs(memoryStream);
            memoryStream.Position = 0;

            string name = _fileStorageService.RemoveIllegalCharacters(data.SecurityPlan.SystemName, cancellationToken);

            var result = new FileStreamResult(memoryStream, "application/excel")
            {
                FileDownloadName = $"eMASS_{data.SecurityPlan.OverallCategorization}_-_{name}_SCF_Export_{DateTime.UtcNow:yyyyMMdd}.xlsx"
            };
            memoryStream.Position = 0;
            workbook.Close();
            return result;
        }, cancellationToken);
    }

    /// <summary>
    /// Writes five identification values down column B, from B2 to B6, of the SCF form sheet.
    /// </summary>
    private void FillSystemIdentification(IWorksheet worksheet, SecurityPlanAggregateResult data)
    {
        worksheet["B2"].Text = data.SecurityPlan.SystemName;
        worksheet["B3"].Text = data.SecurityPlan.OtherIdentifier;
        worksheet["B4"].Text = data.SecurityPlan.Version;
        worksheet["B5"].Text = data.SecurityPlan.EmassId.ToString();
        worksheet["B6"].Text = data.SecurityPlan.DitprId;
    }

    /// <summary>
    /// Writes one template row per classification type linked to the plan's classified records,
    /// plus a three-row block per entry further down the sheet, and makes rows visible as they are
    /// filled.
    /// </summary>
    private void AdjustAndClassifyRows(IWorksheet worksheet, SecurityPlanAggregateResult data, int endRow)
    {
        // Entries start at row 36 and their blocks at row 84. Only rows 41 to 81 are unhidden by
        // this loop.
        int rowNumber = 36;
        int adjustRowNumber = 84;
        int minStart = 41;
        int maxEnd = 81;
        // Every start and limit moves down by the number of role rows past 20. For example, endRow
        // 22 moves the start to row 38, the block to row 86, minStart to 43 and maxEnd to 83.
        if (endRow > 20)
        {
            rowNumber += endRow - 20;
            adjustRowNumber += endRow - 20;
            minStart += endRow - 20;
            maxEnd += endRow - 20;
        }

        // Issues one extra query per classified record to fetch the classification types whose Id
        // matches its ClassificationTypeId.
        List<ClassifiedRecords> classifiedRecords = _dataRepository.Read<ClassifiedRecords>().Where(x => x.ParentRecordId == data.SecurityPlan.Id).ToList();
        foreach (ClassifiedRecords classifiedRecord in classifiedRecords)
        {
            List<ClassificationTypes> classificationTypes = _dataRepository.Read<ClassificationTypes>().Where(y => y.Id == classifiedRecord.ClassificationTypeId).ToList();

            foreach (ClassificationTypes classificationType in classificationTypes)
            {
                // The break leaves only the inner loop. Every later type also breaks at once, so
                // at most 46 entries (rows 36 to 81) are written.
                if (rowNumber > maxEnd)
                    break;

                ScfClassification(worksheet, classifiedRecord, classificationType, rowNumber, adjustRowNumber);
                // Rows from minStart on are shown together with the row above the entry's block
                // and the block's two rows. Earlier rows keep the visibility they have in the
                // template.
                if (minStart <= rowNumber)
                {
                    worksheet.ShowRow(rowNumber, true);
                    worksheet.ShowRow(adjustRowNumber - 1, true);
                    worksheet.ShowRow(adjustRowNumber, true);
                    worksheet.ShowRow(adjustRowNumber + 1, true);
                }

                // Each entry takes one row and three block rows. For example, the sixth entry
                // lands on row 41, with block rows 98 to 100.
                rowNumber++;
                adjustRowNumber += 3;
            }
        }
    }

    /// <summary>
    /// Inserts one new entry row at curRow and a three-row block at adjustRowNumber, then copies
    /// style and formulas or text for columns A to E from the rows above.
    /// </summary>
    private static void ScfAddNewClassificationRows(IWorksheet worksheet, int curRow, int adjustRowNumber)
    {
        //Add new rows as necessary by coping the previous rows
        worksheet.InsertRow(curRow, 1);
        // The row inserted at curRow has already pushed every lower row down by one before these
        // three rows go in.
        worksheet.InsertRow(adjustRowNumber, 3);
        // The entry row copies the row directly above it. Base 0 means only the source row number
        // is rewritten in formulas.
        ScfCopyStylingAndFormulas(worksheet, curRow, curRow - 1, "A", 0);
        ScfCopyStylingAndFormulas(worksheet, curRow, curRow - 1, "B", 0);
        ScfCopyStylingAndFormulas(worksheet, curRow, curRow - 1, "C", 0);
        ScfCopyStylingAndFormulas(worksheet, curRow, curRow - 1, "D", 0);
        ScfCopyStylingAndFormulas(worksheet, curRow, curRow - 1, "E", 0);

        // Each new block row copies the row six above it. Column A also passes curRow so that a
        // reference to curRow minus 2 is rewritten. For example, with target 99, source 93 and
        // curRow 42, the formula "=A40" becomes "=A42".
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber - 1, adjustRowNumber - 7, "A", curRow);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber - 1, adjustRowNumber - 7, "B", 0);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber - 1, adjustRowNumber - 7, "C", 0);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber - 1, adjustRowNumber - 7, "D", 0);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber - 1, adjustRowNumber - 7, "E", 0);

        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber, adjustRowNumber - 6, "A", curRow);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber, adjustRowNumber - 6, "B", 0);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber, adjustRowNumber - 6, "C", 0);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber, adjustRowNumber - 6, "D", 0);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber, adjustRowNumber - 6, "E", 0);

        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber + 1, adjustRowNumber - 5, "A", curRow);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber + 1, adjustRowNumber - 5, "B", 0);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber + 1, adjustRowNumber - 5, "C", 0);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber + 1, adjustRowNumber - 5, "D", 0);
        ScfCopyStylingAndFormulas(worksheet, adjustRowNumber + 1, adjustRowNumber - 5, "E", 0);
    }

    /// <summary>
    /// Copies one cell's style to the target row, then copies either its formula, with row numbers
    /// rewritten, or its plain text.
    /// </summary>
    private static void ScfCopyStylingAndFormulas(IWorksheet worksheet, int targetRow, int sourceRow, string column, int baseRow)
    {
        // The style is copied in every case, before any content.
        worksheet[column + targetRow.ToString()].CellStyle = worksheet[column + sourceRow.ToString()].CellStyle;

        string formula = worksheet[column + sourceRow.ToString()].Formula;

        // The replacement works on plain text, so every occurrence of the source row's digits in
        // the formula is rewritten. With source 40 and target 41, "=A40+B40" becomes "=A41+B41".
        if (formula != null)
        {
            // Replace row and base row references if necessary
            formula = formula.Replace(sourceRow.ToString(), targetRow.ToString());
            if (baseRow > 0)
            {
                // Applied after the row rewrite, this turns each occurrence of baseRow minus 2
                // into baseRow.
                formula = formula.Replace((baseRow - 2).ToString(), baseRow.ToString());
            }
            worksheet[column + targetRow.ToString()].Formula = formula;
        }
        // When the source cell has no formula (null), its text is copied instead.
        if (formula == null)
        {
            worksheet[column + targetRow.ToString()].Text = worksheet[column + sourceRow.ToString()].Text;
        }
    }

    /// <summary>
    /// Loads the "SCF Form" answers from the already-read Data rows and writes each known key into
    /// its cell on the SCF sheet.
    /// </summary>
    private void ScfExtras(IWorksheet worksheet, SecurityPlanAggregateResult data, List<Data> dataFile, CancellationToken cancellationToken = default)
    {
        string dataSource = "SCF Form";
        int dataId = 0;
        string rawData = "";

        // The first matching row wins because of the break.
        foreach (var item in dataFile)
        {
            if (item.DataSource == dataSource)
            {
                dataId = item.Id;
                rawData = item.RawData;
                break;
            }
        }

        Dictionary<string, string> fileKVP = new Dictionary<string, string>();

        // A dataId above 0 means a row was found. Without one, or with null RawData, the
        // dictionary stays empty and every cell call below still runs.
        if (dataId > 0 && rawData != null)
        {
            try
            {
                // Parsing only validates the JSON. On invalid JSON the message goes to the console
                // and the rethrow fails the whole export.
                JToken aJToken = JToken.Parse(rawData);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error parsing raw data: " + ex.Message);
                throw;
            }
            fileKVP = JsonConvert.DeserializeObject<Dictionary<string, string>>(rawData);
        }

        // Column F holds the main answers. Column H holds the "_OTHER" and "_YES" follow-up values
        // for the same row.
        PopulateQuestionnaireValue(worksheet, fileKVP, "SYS_CLASS", "F9", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "INFO_CLASS", "F10", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "INFO_REL", "F11", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "INFO_REL_OTHER", "H11", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "REQ_OVERLAYS", "F12", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "REQ_OVERLAYS_OTHER", "H12", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "INTER_SYS_SERV_LVL", "F13", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "INTER_SYS_SERV_LVL_YES", "H13", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "DATA_BREACH_ORDER_POLICY", "F14", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "DATA_BREACH_ORDER_POLICY_YES", "H14", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "CLEARANCE", "F15", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "CLEARANCE_YES", "H15", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "LOSS_IMPACT_VALUE", "F16", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "JOINT_AUTH", "F17", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "JOINT_AUTH_YES", "H17", dataSource);
        // The mission flags go in B24 to B30. The description and concept go in D24 and D28.
        PopulateQuestionnaireValue(worksheet, fileKVP, "INTEL_ACTIVITY", "B24", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "CRYPTO_ACTIVITY", "B25", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "C2_FORCES", "B26", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "WEAPON_SYSTEM_EQUIPMENT", "B27", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "CRITICAL_MISSION", "B28", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "ADMIN_APPS", "B29", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "CLASSIFIED_POLICY", "B30", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "SYS_DESCRIPTION", "D24", dataSource);
        PopulateQuestionnaireValue(worksheet, fileKVP, "SYS_CONCEPT", "D28", dataSource);
    }

    /// <summary>
    /// Scans role labels in A10 to A20 and, for each label that matches a plan role, writes the
    /// role holder into columns B and C of that row.
    /// </summary>
    public int ScfRoles(IWorksheet worksheet, SecurityPlanAggregateResult data, CancellationToken cancellationToken = default)
    {
        int i = 10;
        List<string> foundRoles = new List<string>();

        for (; i < 21; i++)
        {
            // Exact label matches are tried first. The first role in data.SystemRoles order with
            // that name is used.
            bool foundRole = false;
            string col = worksheet["A" + i.ToString()].Text;
            foreach (SystemRoles sysRole in data.SystemRoles)
            {
                if (sysRole.RoleName == col)
                {
                    ScfGetUser(worksheet, i, sysRole, cancellationToken);
                    foundRole = true;
                    foundRoles.Add(sysRole.RoleName);
                    break;
                }
            }
            if (!foundRole)
            {
                // For a label like "Name (ABBR)", curRole becomes "Name" and adjustRole becomes
                // "ABBR", and a role matching either one is used. A label with '(' must also
                // contain ')' after it, or Substring throws.
                if (col.Contains('('))
                {
                    string curRole = col.Substring(0, col.IndexOf('(')).Trim();
                    string adjustRole = col.Substring(col.IndexOf('(') + 1);
                    adjustRole = adjustRole.Substring(0, adjustRole.IndexOf(')'));
                    foreach (SystemRoles sysRole in data.SystemRoles)
                    {
                        if (sysRole.RoleName == curRole || sysRole.RoleName == adjustRole)
                        {
                            ScfGetUser(worksheet, i, sysRole, cancellationToken);
                            foundRoles.Add(sysRole.RoleName);
                            break;
                        }
                    }
                }
            }
        }
        // The loop always ends with i equal to 21, so this returns 20, the last scanned role row.
        return i - 1;
    }

    /// <summary>
    /// Resolves the user for a role and writes their name to column B and their company to column C
    /// of the given row.
    /// </summary>
    private void ScfGetUser(IWorksheet worksheet, int index, SystemRoles curRole, CancellationToken cancellationToken = default)
    {
        // Looks up the assigned user first and falls back to the external user, blocking on
        // .Result. If neither is found, the row keeps its template values.
        atlasUser? user = _userService.GetUserById(curRole.AssignedUserId, cancellationToken).Result;
        if (user == null)
        {
            user = _userService.GetUserById(curRole.ExternalUserId, cancellationToken).Result;
        }
        if (user == null)
        {
            return; // No user found for this role
        }
        // Column B is cleared first, so a user with no name fields leaves it empty.
        worksheet["B" + index.ToString()].Text = "";
        if (user.FullName != null)
        {
            worksheet["B" + index.ToString()].Text = user.FullName;
        }
        else
        {
            if (user.FirstName != null)
            {
                worksheet["B" + index.ToString()].Text = user.FirstName;
            }
            if (user.LastName != null)
            {
                // The space is always prefixed, so a user with only a last name gets a leading
                // space.
                worksheet["B" + index.ToString()].Text += " " + user.LastName;
            }
        }
        // Column C is written only when Company is set. Otherwise it keeps the template text.
        if (user.Company != null)
        {
            worksheet["C" + index.ToString()].Text = user.Company;
        }
    }

    /// <summary>
    /// Writes one classification entry: the identifier in A and the containment text in C of the
    /// entry row, the adjusted C/I/A values in C to E of the block row, and the justifications one
    /// row below.
    /// </summary>
    public static void ScfClassification(IWorksheet worksheet, ClassifiedRecords curClassification, ClassificationTypes classificationType, int rowNumber, int adjustRowNumber)
    {
        worksheet["A" + rowNumber.ToString()].Text = classificationType.Identifier;
        if (curClassification.HowInfoTypeContained != null)
        {
            worksheet["C" + rowNumber.ToString()].Text = curClassification.HowInfoTypeContained;
        }
        else
        {
            worksheet["C" + rowNumber.ToString()].Text = "";
        }
        // The adjusted values are written unconditionally, including null.
        worksheet["C" + adjustRowNumber.ToString()].Text = curClassification.AdjustedConfidentiality;
        worksheet["D" + adjustRowNumber.ToString()].Text = curClassification.AdjustedIntegrity;
        worksheet["E" + adjustRowNumber.ToString()].Text = curClassification.AdjustedAvailability;

        string confidentialityJustification = curClassification.ConfidentialityJustification;
        // Only an exact empty string is skipped, so a null justification is still assigned to the
        // cell.
        if (confidentialityJustification != "")
            worksheet["C" + (adjustRowNumber + 1).ToString()].Text = curClassification.ConfidentialityJustification;

        string integrityJustification = curClassification.IntegrityJustification;
        if (integrityJustification != "")
            worksheet["D" + (adjustRowNumber + 1).ToString()].Text = curClassification.IntegrityJustification;

        string availabilityJustification = curClassification.AvailabilityJustification;
        if (availabilityJustification != "")
        worksheet["E" + (adjustRowNumber + 1).ToString()].Text = curClassification.AvailabilityJustification;
    }

    /// <summary>
    /// Fills the CYBERSAFE grade form's first sheet with three plan fields and the saved "CYBERSAFE
    /// Form" answers, then returns it as an .xlsx download.
    /// </summary>
    public async Task<FileStreamResult> ExportEmassCybersafe(SecurityPlanAggregateResult data, FileMetaData fileMetaData, CancellationToken cancellationToken = default)
    {
        return await Task.Factory.StartNew(() =>
        {
            using ExcelEngine excelEngine = new ExcelEngine();
            IApplication application = excelEngine.Excel;
            application.DefaultVersion = ExcelVersion.Xlsx;

            using var stream = new FileStream("Resources/eMASS/ExcelTemplates/EMASS_CYBERSAFE_Grade_Form_Template.xlsx", FileMode.Open, FileAccess.Read);
            IWorkbook workbook = application.Workbooks.Open(stream);
            IWorksheet worksheet = workbook.Worksheets[0];

            // These header cells are written before the answers, so they are filled even when no
            // form record exists.
            worksheet["B2"].Text = data.SecurityPlan.SystemName;
            worksheet["B5"].Text = data.SecurityPlan.EmassId.ToString();
            worksheet["F2"].Text = data.SecurityPlan.OtherIdentifier;

            // Data rows are read synchronously inside the pool task, using the same plan and
            // "securityplans" filter as the other exports.
            List<Data> dataFile = _dataRepository.Read<Data>().Where(x => x.ParentId == data.SecurityPlan.Id && x.ParentModule == "securityplans").ToList();
            string dataSource = "CYBERSAFE Form";
            int dataId = 0;
            string rawData = "";

            // The first matching record wins because of the break.
            foreach (var item in dataFile)
            {
                if (item.DataSource == dataSource)
                {
                    dataId = item.Id;
                    rawData = item.RawData;
                    break;
                }
            }

            // When no record is found, the answer cells keep their template contents. Unlike
            // ScfExtras, there is no separate parse check, so invalid JSON throws from
            // DeserializeObject itself.
            if (dataId > 0 && rawData != null)
            {
                Dictionary<string, string> fileKVP = JsonConvert.DeserializeObject<Dictionary<string, string>>(rawData);

                // Maps each questionnaire key to its cell. The "_COMMENT" answers go in column B
                // under the rating row they belong to.
                PopulateQuestionnaireValue(worksheet, fileKVP, "PEO", "F5", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "PROGRAM_OFFICE", "B8", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "DATE", "F8", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "CONFIDENTIALITY", "C12", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "INTEGRITY", "E12", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "AVAILABILITY", "G12", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "BOUNDARY", "G14", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "BOUNDARY_COMMENT", "B15", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "CYBERSPACE", "G17", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "CYBERSPACE_COMMENT", "B18", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "ACCESSIBILITY", "G20", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "NSS", "G22", dataSource);
                PopulateQuestionnaireValue(worksheet, fileKVP, "NSS_COMMENT", "B23", dataSource);
            }

            // Makes the form sheet the one shown when the file is opened.
            workbook.Worksheets[0].Activate();

            MemoryStream memoryStream = new MemoryStream();
            workbook.SaveAs(memoryStream);
            memoryStream.Position = 0;

            string name = _fileStorageService.RemoveIllegalCharacters(data.SecurityPlan.SystemName, cancellationToken);

            var result = new FileStreamResult(memoryStream, "application/excel")
            {
                FileDownloadName = $"eMASS_{data.SecurityPlan.OverallCategorization}_-_{name}_CYBERSAFE_Export_{DateTime.UtcNow:yyyyMMdd}.xlsx"
            };
            // Rewinds the stream so the response reads it from the start. The stream is left open
            // for the FileStreamResult.
            memoryStream.Position = 0;
            workbook.Close();
            return result;
        }, cancellationToken);
    }
}
