using Atlas.RepositoryContracts;
using Atlas.ServiceContracts;
using Syncfusion.XlsIO;

namespace atlas.Services
{
    /// <summary>
    /// Service for filling eMASS assessment spreadsheets from security plan data.
    /// </summary>
    public partial class EmassExportService : IEmassExportService
    {
        /// <summary>
        /// Populates assessment methods in a SAP document.
        /// </summary>
        public void SapAssessmentMethods(IWorksheet worksheet, atlas.ViewModels.SecurityPlanAggregateResult data, IStyle? testBatteryStyle)
        {
            // Row 6 is the fixed NIST assessment procedure row. Inserted component rows copy its
            // styles.
            worksheet.Range["B6"].Text = "NIST SP 800-53A Rev4 Security Controls Assessment Procedures (categorization and overlays captured in eMASS record";
            worksheet.Range["C6"].Text = data.SecurityPlan.SystemName;
            
            // The template rows are cleared first so leftover sample text doesn't survive when
            // fewer rows are filled.
            BlankCells(worksheet, 7, 13, ["B", "C"]);
            
            worksheet.Range["D16"].Text = "No - Every testable component will be validated as part of this assessment";

            IRange range;

            // Create a StringBuilder to store the asset names
            var assetNames = new System.Text.StringBuilder();

            // create a list of assets and group them by wizId
            var wizIdGroupedAssets = data.Assets.Where(x => x.WizId != null).GroupBy(x => x.WizId).ToList();
            // Components are split into two groups: titles that look like STIGs and those that
            // don't. Both groups are written below, one after the other, in the order their first
            // components come.
            var componentGroupedAssets = data.Components.GroupBy(x => x.Title.Contains("Security Technical Implementation Guide") || x.Title.Contains("(STIG)")).ToList();

            // get the starting rows
            int assetRow = 7;
            // secAssetRow marks where the checklist rows begin, so the test battery style is
            // applied from that row onward.
            int secAssetRow = 7;
            int cmdLineNumber = 0;

            // if there are any wiz asset already add one to the count for including the scanner 
            // and each singular asset and add an extra row for that
            if(wizIdGroupedAssets.Count > 0)
            {
                // add one to the tag and battery description rows to be inserted under 
                assetRow++;
                secAssetRow++;

                // append text for each asset
                foreach (var asset in data.Assets)
                {
                    // Only assets with a WizId are listed under the scanner row. Any other asset
                    // causes the scanner row to appear only when at least one WizId group exists.
                    if (asset.WizId != null)
                    {
                        assetNames.Append(asset.Name + "\n");
                    }
                }
                worksheet.Range["B7"].Text = "Wiz Scanner";
                worksheet.Range["C7"].Text = assetNames.ToString();

                // autofit the row
                worksheet.AutofitRow(7);
            }

            // if there are any components the user has, add a row for them grouped by asset
            if(componentGroupedAssets.Count > 0)
            {
                // get values for the component group based on STIGS and grouped assets
                foreach (var component in componentGroupedAssets.SelectMany(x => x))
                {

                    // The template holds component rows 7 to 12. Past row 12 each component gets a
                    // freshly inserted row, which is merged and styled like row 6, and
                    // cmdLineNumber counts these insertions.
                    if (assetRow > 12)
                    {
                        cmdLineNumber += 1;
                        // insert a missing row into the range and add count to the counter
                        worksheet.InsertRow(assetRow, 1);

                        worksheet.Range[$"C{assetRow}:E{assetRow}"].Merge();

                        // apply the missing style to this row only item
                        worksheet.Range[$"B{assetRow}"].CellStyle = worksheet.Range[$"B6"].CellStyle;
                        worksheet.Range[$"C{assetRow}"].CellStyle = worksheet.Range[$"C6"].CellStyle;

                        worksheet.Range["B" + assetRow].CellStyle.Color = worksheet.Range[$"B6"].CellStyle.Color;
                    }


                    // create a string builder to hold the asset names
                    var assetString = new System.Text.StringBuilder();

                    // find the asset mappings for all component mappings associated with this component
                    var mappings = _dataRepository.Read<atlas.Models.AssetMappings>().Where(x => x.ComponentId == component.Id).Select(x => x.Asset).ToList();

                    // loop through the mappings and add the asset names to the string builder
                    foreach (var mapping in mappings)
                    {
                        assetString.Append(mapping.Name + "\n");
                    }

                    // add a row to the spreadsheet for each
                    worksheet.Range[$"B{assetRow}"].Text = component.Title;
                    worksheet.Range[$"C{assetRow}"].Text = assetString.ToString();

                    // autofit the row and add one to the counter
                    worksheet.AutofitRow(assetRow);
                    assetRow++;
                    secAssetRow++;
                }
                
            }

            // get the countand if there is STIG rows we need to add a new row for each one we want. insert a row into the sheet for each acquisition
            // package that we need
            if (data.SecurityChecklists.Count() > 5)
            {
                int addRows = data.SecurityChecklists.Count() - 5;
                cmdLineNumber = cmdLineNumber + addRows;
                // Rows are inserted only past five checklist groups; the count also includes rows
                // inserted earlier for components beyond row 12. For example, 8 groups plus 2
                // extra component rows inserts 3 + 2 = 5 rows here.
                worksheet.InsertRow(assetRow, cmdLineNumber);
            }
            
            // if there are any security checklists then we need to add a row for each one and the
            // asset badget that came with it
            if (data.SecurityChecklists.Any())
            {
                foreach (var instance in data.SecurityChecklists)
                {
                    // Each checklist group writes its key and the names of its assets, one per
                    // line, into a merged C:E cell.
                    worksheet.Range[$"B{assetRow}"].Text = instance.Key;
                    string securityChecklistAssets = "";

                    foreach (var checklistInstance in instance.SecurityChecklists)
                    {
                        securityChecklistAssets = securityChecklistAssets + checklistInstance.Asset.Name + "\n";
                    }

                    worksheet.Range[$"C{assetRow}:E{assetRow}"].Merge();
                    worksheet.Range[$"C{assetRow}"].Text = securityChecklistAssets;
                    worksheet.AutofitRow(assetRow);
                    assetRow++;
                }

                // The style covers one row past the last written row, because assetRow already
                // points at the next free row.
                worksheet.Range[$"B{secAssetRow}:B{assetRow}"].CellStyle = testBatteryStyle;
            }

            // When rows were inserted, the borders follow the last written row. Otherwise they use
            // a fixed span of five rows past secAssetRow.
            if (cmdLineNumber > 0)
            {
                // Set borders around the range that was being used
                range = worksheet.Range[$"B5:B{assetRow}"];
                range.BorderAround(Syncfusion.XlsIO.ExcelLineStyle.Medium);
                range = worksheet.Range[$"C5:E{assetRow}"];
                range.BorderAround(Syncfusion.XlsIO.ExcelLineStyle.Medium);
            }
            else
            {
                // Set borders around the range that was being used
                range = worksheet.Range[$"B5:B{secAssetRow + 5}"];
                range.BorderAround(Syncfusion.XlsIO.ExcelLineStyle.Medium);
                range = worksheet.Range[$"C5:E{secAssetRow + 5}"];
                range.BorderAround(Syncfusion.XlsIO.ExcelLineStyle.Medium);
            }
        }

        /// <summary>
        /// Fills the Validator Info section of the SAP agenda.
        /// </summary>
        public static void SapAssessmentPersonnel(IWorksheet worksheet, atlas.ViewModels.SecurityPlanAggregateResult data, atlas.Models.atlasUser validator, IStyle normalStyle, IStyle boldNormalStyle)
        {
            BlankCells(worksheet, 7, 12, ["D", "G", "I"]);
            // The validator user fills row 8 by default, before the stakeholder loop runs.
            worksheet.Range["D8"].Text = $"{validator.FirstName} {validator.LastName}";
            worksheet.Range["G8"].Text = validator.PhoneNumber;
            worksheet.Range["I8"].Text = validator.Email;
            int row = 12;
            int count = 0;
            if (data.Stakeholders.Count() > 0)
            {
                foreach (var stakeholder in data.Stakeholders)
                {
                    switch (stakeholder.Title)
                    {
                        case "Program Manager":
                            // Fixed roles overwrite their own template row. A "Validator"
                            // stakeholder replaces the validator details written above.
                            worksheet.Range["D7"].Text = stakeholder.Name;
                            worksheet.Range["G7"].Text = stakeholder.Phone;
                            worksheet.Range["I7"].Text = stakeholder.Email;
                            break;
                        case "Validator":
                            worksheet.Range["D8"].Text = stakeholder.Name;
                            worksheet.Range["G8"].Text = stakeholder.Phone;
                            worksheet.Range["I8"].Text = stakeholder.Email;
                            break;
                        case "Site/Program ISSM":
                            worksheet.Range["D9"].Text = stakeholder.Name;
                            worksheet.Range["G9"].Text = stakeholder.Phone;
                            worksheet.Range["I9"].Text = stakeholder.Email;
                            break;
                        case "Site/Program ISSE":
                            worksheet.Range["D10"].Text = stakeholder.Name;
                            worksheet.Range["G10"].Text = stakeholder.Phone;
                            worksheet.Range["I10"].Text = stakeholder.Email;
                            break;
                        case "System Administrator":
                            worksheet.Range["D11"].Text = stakeholder.Name;
                            worksheet.Range["D11"].AutofitColumns();
                            worksheet.Range["G11"].Text = stakeholder.Phone;
                            worksheet.Range["I11"].Text = stakeholder.Email;
                            break;
                        default:
                            // Only stakeholders with unrecognised titles go to row 12 and below. A
                            // new row is inserted when any stakeholder was processed before this
                            // one, including the fixed-role ones. With one other stakeholder
                            // listed after two fixed roles, an insert still happens.
                            if (count > 0)
                            {
                                worksheet.InsertRow(row, 1);
                            }
                            worksheet.Range[$"B{row}:C{row}"].Merge();
                            worksheet.Range[$"B{row}"].Text = stakeholder.Title;
                            worksheet.Range[$"B{row}:C{row}"].AutofitColumns();
                            worksheet.Range[$"D{row}:F{row}"].Merge();
                            worksheet.Range[$"D{row}"].Text = stakeholder.Name;
                            worksheet.Range[$"G{row}:H{row}"].Merge();
                            worksheet.Range[$"G{row}"].Text = stakeholder.Phone;
                            worksheet.Range[$"I{row}:K{row}"].Merge();
                            worksheet.Range[$"I{row}"].Text = stakeholder.Email;
                            row++;
                            break;
                    }
                    count++;
                }
                // The styles cover rows 7 through the last extra row. When no extra stakeholder
                // exists, row - 1 is 11, so only the fixed role rows are restyled.
                worksheet.Range[$"B7:C{row - 1}"].CellStyle = boldNormalStyle;
                worksheet.Range[$"D7:K{row - 1}"].CellStyle = normalStyle;
            }
        }

        /// <summary>
        /// Helper to populate a cell with questionnaire data. If not found, populates the cell with
        /// the RegScale questionnaire key and highlights this for the user to update
        /// the missing data manually.
        /// </summary>
        /// <param name="worksheet">Spreadsheet to modify.</param>
        /// <param name="questionnaireData">Questionnaire data from API</param>
        /// <param name="questionKey">Questionnaire key to retrieve.</param>
        /// <param name="cell">Cell to populate with data</param>
        /// <param name="missingDataMessage">Identifier to provide in case data is missing.</param>
        private static void PopulateQuestionnaireValue(
            IWorksheet worksheet,
            Dictionary<string, string>? questionnaireData,
            string questionKey,
            string cell,
            string missingDataMessage)
        {
            string? value;
            // A missing key and a null dictionary are both treated as missing data. The cell then
            // shows the key itself, is highlighted yellow, and carries a comment naming the
            // source.
            if (questionnaireData != null && questionnaireData.TryGetValue(questionKey, out value))
            {
                worksheet.Range[cell].Text = value;
            }
            else
            {
                worksheet.Range[cell].Text = questionKey;
                worksheet.Range[cell].CellStyle.Color = Syncfusion.Drawing.Color.Yellow;
                // The file name is passed as the message, so the comment points the user at the
                // questionnaire file that lacks the answer.
                worksheet.Range[cell].AddComment().Text = $"Missing Data - " + missingDataMessage;
            }
        }

        /// <summary>
        /// Fills in the Test Limitations and Exceptions table of the SAR report.
        /// </summary>
        public static void SarExceptions(IWorksheet worksheet, atlas.ViewModels.SecurityPlanAggregateResult data, Dictionary<string, string>? rmfExceptions, string fileName)
        {
            // The C and D columns of rows 5 to 7 are all overwritten below. Only D is cleared
            // first.
            BlankCells(worksheet, 5, 7, ["D"]);
            PopulateQuestionnaireValue(
                worksheet,
                rmfExceptions,
                "TESTING_LIMITATIONS",
                "C5",
                fileName);
            PopulateQuestionnaireValue(
                worksheet,
                rmfExceptions,
                "TESTING_LIMITATIONS_INFO",
                "D5",
                fileName);
            PopulateQuestionnaireValue(
                worksheet,
                rmfExceptions,
                "ADDITIONAL_TEST_CONSIDERATIONS",
                "C6",
                fileName);
            PopulateQuestionnaireValue(
                worksheet,
                rmfExceptions,
                "ADDITIONAL_TEST_CONSIDERATIONS_INFO",
                "D6",
                fileName);
            PopulateQuestionnaireValue(
                worksheet,
                rmfExceptions,
                "CUSTOM_TEST_CASES_REQUIRED",
                "C7",
                fileName);
            PopulateQuestionnaireValue(
                worksheet,
                rmfExceptions,
                "CUSTOM_TEST_CASES_INFO",
                "D7",
                fileName);
        }

        /// <summary>
        /// Fills in the Security Testing Report section of the SAR report.
        /// </summary>
        public void SarSecurityTestReport(IWorksheet worksheet, atlas.ViewModels.SecurityPlanAggregateResult data, IStyle normalStyle)
        {
            BlankCells(worksheet, 8, 13, ["B", "C", "D", "E", "F"]);
            BlankCells(worksheet, 17, 22, ["B", "C", "D", "E"]);
            string deviations = "";

            // get the false positives
            var falsepositives = data.Issues.Where(x => x.FalsePositive == "yes" || x.FalsePositive == "Yes").ToList();
            int falsePositiveRow = 8;
            int startingFalsePositiveRow = 8;

            // check counts and add more rows that we need
            int falsePositiveAdditional = 0;
            // The template has six false positive rows, 8 to 13. For example, 9 false positives
            // insert 3 rows at row 8 and push the findings table down by 3.
            if (falsepositives.Count() > 6)
            {
                falsePositiveAdditional = falsepositives.Count() - 6;
                worksheet.InsertRow(falsePositiveRow, falsePositiveAdditional);
            }

            // get commments
            var allComments = _dataRepository.Read<atlas.Models.comments>();

            // loop over each issue and get the columns filled from issues and
            // related comments
            foreach (var issue in falsepositives)
            {
                worksheet.Range["B" + falsePositiveRow.ToString()].Text = issue.Title;

                // get the issue id and anything missing related to checks
                worksheet.Range["C" + falsePositiveRow.ToString()].Text = issue.Id.ToString();
                // issue.Id.ToString() is never empty, so this check depends only on Syncfusion
                // returning the written text.
                if (string.IsNullOrEmpty(worksheet.Range[$"C{falsePositiveRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"C{falsePositiveRow}", $"False Positive {issue.Title} is missing Test ID.");
                }

                // get the description and anything missing related to description for vulnerability
                worksheet.Range["D" + falsePositiveRow.ToString()].Text = StripHtml(issue.Description);
                if (string.IsNullOrEmpty(worksheet.Range[$"D{falsePositiveRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"D{falsePositiveRow}", $"False Positive {issue.Title} is missing Description of Vulnerability/Weakness.");
                }

                // get the comments
                var comments = allComments.Where(x => x.ParentId == issue.Id && x.ParentModule == "issues").ToList();
                string commentsString = "";
                if (comments.Count() > 0)
                {
                    foreach (var comment in comments)
                    {
                        commentsString = commentsString + comment.Comment + "\n";
                    }
                }
                worksheet.Range["E" + falsePositiveRow.ToString()].Text = StripHtml(commentsString);

                // set the script output as blank
                worksheet.Range["F" + falsePositiveRow.ToString()].Text = "";

                worksheet.AutofitRow(falsePositiveRow);
                falsePositiveRow++;

                // add the issue to deviation as needed
                if (issue.DeviationRationale != null && issue.DeviationRationale.Length > 0) //make sure it's not empty
                {
                    //add a comma to seperate them if we have something already
                    if (deviations.Length > 0)
                    {
                        // Deviation rationales from both tables are joined into one
                        // comma-separated string, in the order they were written.
                        deviations = deviations + ", ";
                    }

                    deviations = deviations + issue.DeviationRationale;
                }
            }

            // apply the style to the current range
            if (falsePositiveAdditional > 0)
            {
                worksheet.Range[$"B{startingFalsePositiveRow}:F{falsePositiveRow - 1}"].CellStyle = normalStyle;
            }
            else
            {
                // Without insertions the fixed template rows 8 to 12 are styled, whatever the
                // number of issues written.
                worksheet.Range[$"B{startingFalsePositiveRow}:F{12}"].CellStyle = normalStyle;
            }

            // get the matching issues
            var matchingIssues = data.Issues.Where(x => x.DateCreated != null && (DateTime.UtcNow - (DateTime)x.DateCreated).TotalDays < 30 && x.FalsePositive != "yes" && x.FalsePositive != "Yes").ToList();

            //get the search results report
            int searchResultsReportRow = 17;
            int startingSearchResultsReportRow = 17;
            if (falsePositiveAdditional > 0)
            {
                // The findings table starts three rows after the last false positive. With no
                // insertion it stays at template row 17, and the offset matches the 17 - 14 gap.
                searchResultsReportRow = falsePositiveRow + 3;
                startingSearchResultsReportRow = falsePositiveRow + 3;
            }

            // check the counts and add more
            int searchResultsAdditional = 0;
            // The findings table also holds six template rows. Extra rows are inserted at its
            // start, so the template rows shift down.
            if (matchingIssues.Count() > 6)
            {
                searchResultsAdditional = matchingIssues.Count() - 6;
                worksheet.InsertRow(searchResultsReportRow, searchResultsAdditional);
            }

            //loop through the issues and add them to the Spreadsheet
            foreach (var issue in matchingIssues)
            {
                worksheet.Range["B" + searchResultsReportRow.ToString()].Text = issue.Title;

                // get the test id and check for anything missing from the checks
                worksheet.Range["C" + searchResultsReportRow.ToString()].Text = issue.Id.ToString();
                if (string.IsNullOrEmpty(worksheet.Range[$"C{searchResultsReportRow}"].Text))
                {
                    // The text says "False Positive" even in the findings table, because it was
                    // copied from the loop above.
                    AddCommentAndHighlightToCell(worksheet, $"C{searchResultsReportRow}", $"False Positive {issue.Title} is missing Test ID.");
                }

                // get the description and check or anything missing from the description for the vulnerability
                worksheet.Range["D" + searchResultsReportRow.ToString()].Text = StripHtml(issue.Description);
                if (string.IsNullOrEmpty(worksheet.Range[$"D{searchResultsReportRow}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"D{searchResultsReportRow}", $"False Positive {issue.Title} is missing Description of Vulnerability/Weakness.");
                }

                //merge the cells and kick out comments as needed
                worksheet.Range["E" + searchResultsReportRow.ToString() + ":F" + searchResultsReportRow.ToString()].Merge();
                var comments = allComments.Where(x => x.ParentId == issue.Id && x.ParentModule == "issues").ToList();
                string commentsString = "";
                if (comments.Count() > 0)
                {
                    foreach (var comment in comments)
                    {
                        commentsString = commentsString + comment.Comment + "\n";
                    }
                }
                worksheet.Range["E" + searchResultsReportRow.ToString()].Text = StripHtml(commentsString);

                worksheet.AutofitRow(searchResultsReportRow);
                searchResultsReportRow++;

                // add the issue to deviation as needed
                if (issue.DeviationRationale != null && issue.DeviationRationale.Length > 0) //make sure it's not empty
                {
                    //add a comma to seperate them if we have something already
                    if (deviations.Length > 0)
                    {
                        deviations = deviations + ", ";
                    }

                    deviations = deviations + issue.DeviationRationale;
                }
            }

            // if rows were added, apply the style to the rows used
            if (searchResultsAdditional > 0)
            {
                worksheet.Range[$"B{startingSearchResultsReportRow}:F{searchResultsReportRow - 1}"].CellStyle = normalStyle;
            }
            else
            {
                worksheet.Range[$"B{startingSearchResultsReportRow}:F{21}"].CellStyle = normalStyle;
            }

            // Set borders around the range that was being used
            Syncfusion.XlsIO.IRange range;
            // The outer border runs 12 rows past the last finding so it encloses the deviations
            // area below.
            range = worksheet.Range["B2:F" + (searchResultsReportRow + 12).ToString()];
            range.BorderAround(Syncfusion.XlsIO.ExcelLineStyle.Medium);

            // fill the deviations cell if we got anything
            if (deviations.Length > 0)
            {
                // B24 is the template address. It moves down by the number of rows inserted
                // above.
                worksheet.Range[$"B{24 + falsePositiveAdditional + searchResultsAdditional}"].Text = deviations;
            }
        }

        /// <summary>
        /// Fills in the Executive Summary of the SAR report.
        /// </summary>
        void SarExecutiveSummary(IWorksheet worksheet, atlas.ViewModels.SecurityPlanAggregateResult data, Dictionary<string, string>? questionnaireData, string filename)
        {
            BlankCells(worksheet, 8, 16, ["B", "C", "D"]);
            // Only the D explanation column is cleared here. The C answers are always overwritten
            // by the calls below.
            BlankCells(worksheet, 19, 35, ["D"]);

            // add in the risk score from the questionnaire
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "OVER_SYS_RISK",
                "C19",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "NUM_FAIL_SEC_CTRL",
                "C20",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "NUM_HIGH_RISK_FAIL_CTRL",
                "C21",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "SEC_CTRL_ASSESS_ONSITE",
                "C22",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "SEC_CTRL_ASSESS_ONSITE_NO_EXPLAIN",
                "D22",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "ADEQ_TEST_RES_ASSESS_PROC",
                "C23",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "ADEQ_TEST_RES_ASSESS_PROC_NO_EXPLAIN",
                "D23",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "INHERIT_SEC_CTRL_UNAUTH_ACCESS",
                "C24",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "INHERIT_SEC_CTRL_UNAUTH_ACCESS_YES_EXPLAIN",
                "D24",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "INHERIT_NON_COMPLIANT_CTRL_POAM",
                "C25",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "RISK_INHERIT_CTRL_INCR_OVER_SYS_RISK",
                "C26",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "RISK_INHERIT_CTRL_INCR_OVER_SYS_RISK_YES_EXPLAIN",
                "D26",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "UNSUPPORTED_HW_SW_AUTH_BOUND",
                "C27",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "UNSUPPORTED_HW_SW_AUTH_BOUND_YES_EXPLAIN",
                "D27",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "UNSUPPORTED_HW_SW_MITIGATED_RAW",
                "C28",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "EFFICACY_TECHNICAL_MITIGATIONS",
                "C29",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "SYS_FULLY_PKI_COMPLIANT",
                "C30",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "SYS_FULLY_PKI_COMPLIANT_NO_EXPLAIN",
                "D30",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "INFO_SYS_HBSS_FULL_IMPL",
                "C31",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "INFO_SYS_HBSS_FULL_IMPL_NO_EXPLAIN",
                "D31",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "ONGOING_VULN_ENTERED_EMASS_POAM",
                "C32",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "ONGOING_VULN_ENTERED_EMASS_POAM_NO_EXPLAIN",
                "D32",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "FAIL_SEC_CTRL_CORR_VULN_POAM",
                "C33",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "FAIL_SEC_CTRL_CORR_VULN_POAM_NO_EXPLAIN",
                "D33",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "NON_COMPLIANT_CTRL_EMASS_COMP",
                "C34",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "NON_COMPLIANT_CTRL_EMASS_COMP_NO_EXPLAIN",
                "D34",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "DISAGREEMENTS_ASSESS_RES_SCA_COMM",
                "C35",
                filename
            );
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "DISAGREEMENTS_ASSESS_RES_SCA_COMM_YES_EXPLAIN",
                "D35",
                filename
            );
            // This repeats the call above for D35. Running it twice writes the same value, or adds
            // a second missing-data comment.
            PopulateQuestionnaireValue(
                worksheet,
                questionnaireData,
                "DISAGREEMENTS_ASSESS_RES_SCA_COMM_YES_EXPLAIN",
                "D35",
                filename
            );

            // Checklist rows start at row 8, the first of the blanked rows 8 to 16.
            int row = 8;
            List<atlas.Models.SecurityChecklist> checklists = new List<atlas.Models.SecurityChecklist>();
            foreach(var instance in data.SecurityChecklists)
            {
                foreach (var checklist in instance.SecurityChecklists)
                {
                    checklists.Add(checklist);
                }
            }
            // The template holds nine checklist rows. For example, 12 checklists insert 3 rows at
            // row 8, before any data is written.
            CheckAndAddRows(worksheet, 9, checklists.Count, row);
            foreach (var checklist in checklists)
            {
                worksheet.Range[$"B{row}"].Text = checklist.Baseline;
                IRange range = worksheet.Range[$"B{row}"];
                range.BorderAround(Syncfusion.XlsIO.ExcelLineStyle.Thin);

                // get the date of the check and any missing formations
                if (checklist.DatePerformed == null)
                {
                    // A missing date is left blank and highlighted with a comment instead of
                    // having text written.
                    AddCommentAndHighlightToCell(worksheet, $"C{row}", $"Date Performed is missing from Security Check with Vulnerability ID {checklist.VulnerabilityId} in Asset #{checklist.AssetId} in RegScale");
                }
                else
                {
                    worksheet.Range[$"C{row}"].Text = checklist.DatePerformed?.ToShortDateString();
                }
                range = worksheet.Range[$"C{row}"];
                range.BorderAround(Syncfusion.XlsIO.ExcelLineStyle.Thin);

                // get the version from the security check and return anything missing
                worksheet.Range[$"D{row}"].Text = checklist.Version;
                if(string.IsNullOrEmpty(worksheet.Range[$"D{row}"].Text))
                {
                    AddCommentAndHighlightToCell(worksheet, $"D{row}", $"Version is missing from Security Check with Vulnerability ID {checklist.VulnerabilityId} in Asset #{checklist.AssetId} in RegScale");
                }
                range = worksheet.Range[$"D{row}"];
                range.BorderAround(Syncfusion.XlsIO.ExcelLineStyle.Thin);

                row++;
            }
        }

        /// <summary>
        /// Helper method to check if we need to add more rows to the excel file and add
        /// them if we need to.
        /// </summary>
        private static void CheckAndAddRows(IWorksheet worksheet, int existRowCount, int rowsNeeded, int rowIndex)
        {
            // Nothing is inserted when rowsNeeded is zero or no larger than the existing rows. The
            // existing rows then keep any stale content outside the blanked range.
            if (rowsNeeded > existRowCount)
            {
                int addRows = rowsNeeded - existRowCount;
                worksheet.InsertRow(rowIndex, addRows);
            }
        }


        /// <summary>
        /// Helper method to set cells empty.
        /// </summary>
        private static void BlankCells(IWorksheet worksheet, int startRow, int endRow, params string[] cols)
        {
            // Both row bounds are inclusive. A startRow greater than endRow blanks nothing.
            for (int i = startRow; i <= endRow; i++)
            {
                foreach(string col in cols)
                {
                    // Only the text of each named cell is cleared. Styles, merges and comments are
                    // kept.
                    worksheet.Range[$"{col}{i}"].Text = "";
                }
            }
        }
    }
}
