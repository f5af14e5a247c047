using Atlas.ServiceContracts;
using atlas.ViewModels;
using atlas.Models;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using HtmlAgilityPack;
using System.Reflection;
using Syncfusion.Drawing;
using System.Text.RegularExpressions;
using AtlasQLNS;

namespace atlas.Services
{
    /// <summary>
    /// SISP Helper Class
    /// </summary>
    public partial class SspDocBuilder : ISspDocBuilder
    {
        #region Methods

        private void ReplaceDoeMixTable(string toReplace, string fullPath)
        {
            try
            {
                // For a DOE submission package giving the SSP Blank template to use rather than the template file being passed in and overriding the other one.
                // For DOE case of making a whole separate simpler template document to just fill in.
                FileStream blankWordDoc = new FileStream(@"Resources/DOE/WordTemplates/RenlaRen-DOE-SSP-Blank-Template.docx", FileMode.Open, FileAccess.Read);
                WordDocument classDoc = new WordDocument(blankWordDoc, FormatType.Docx);

                IWSection section = classDoc.AddSection();
                IWTable table = section.AddTable();
                // Row layout: row 0 column headers, row 1 section header, one row per
                // classification, then High Water Mark, Modified High Water Mark and
                // categorization rows. With 3 classifications that is 8 rows: data in rows 2 to 4,
                // the two mark rows in 5 and 6, and categorization in 7.
                int totalRowCount = _passedMegaApiData.Classification.Count() + 5;
                // The number 5 = 3 headers, security plan row, and modified high water mark row

                table.ResetCells(totalRowCount, 4);

                // Header
                SetDoeClassificationTableHeader(table, 0, 0, "Information Type", true);
                SetDoeClassificationTableHeader(table, 0, 1, "Confidentiality", true);
                SetDoeClassificationTableHeader(table, 0, 2, "Integrity", true);
                SetDoeClassificationTableHeader(table, 0, 3, "Availability", true);

                // Section headers (and also the column headers but they are already there)
                // Controls and Oversight
                SetDoeClassificationSectionHeader(table, 1, 0, "Controls and Oversight");
                // Only cell 0 holds text, so merging it across all four columns makes the section
                // header span the table.
                table.Rows[1].Cells[0].CellFormat.HorizontalMerge = CellMerge.Start;
                table.Rows[1].Cells[1].CellFormat.HorizontalMerge = CellMerge.Continue;
                table.Rows[1].Cells[2].CellFormat.HorizontalMerge = CellMerge.Continue;
                table.Rows[1].Cells[3].CellFormat.HorizontalMerge = CellMerge.Continue;

                // The classifications themselves
                int curRow = 2;
                // Every mark starts at Low, so an empty classification list still prints Low in
                // both mark rows.
                string confidentialityHwm = "Low";
                string integrityHwm = "Low";
                string availabilityHwm = "Low";
                string modConfidentialityHwm = "Low";
                string modIntegrityHwm = "Low";
                string modAvailabilityHwm = "Low";
                // Each row raises the running marks, so the final values are the highest level
                // seen in each column across all rows.
                foreach (var curRecord in _passedMegaApiData.Classification)
                {
                    // The table shows only the adjusted levels, but the original levels still feed
                    // the first High Water Mark row below.
                    SetDoeClassificationRow(table, curRow, curRecord);

                    // HWM for adjusted versions is not necessarily explained well, but it is the same logic as the original HWM adjusting for in hind sight this being really no different really, since murky explanation
                    confidentialityHwm = CalculateNewHighWaterMark(confidentialityHwm, curRecord.Confidentiality);
                    integrityHwm = CalculateNewHighWaterMark(integrityHwm, curRecord.Integrity);
                    availabilityHwm = CalculateNewHighWaterMark(availabilityHwm, curRecord.Availability);
                    modConfidentialityHwm = CalculateNewHighWaterMark(modConfidentialityHwm, curRecord.AdjustedConfidentiality);
                    modIntegrityHwm = CalculateNewHighWaterMark(modIntegrityHwm, curRecord.AdjustedIntegrity);
                    modAvailabilityHwm = CalculateNewHighWaterMark(modAvailabilityHwm, curRecord.AdjustedAvailability);
                    curRow += 1;
                }

                // HWM rows now, after each data point has been checked
                SetDoeClassificationHighWaterMarks(table, curRow, "High Water Mark:", confidentialityHwm, integrityHwm, availabilityHwm);
                curRow += 1;
                SetDoeClassificationHighWaterMarks(table, curRow, "Modified High Water Mark:", modConfidentialityHwm, modIntegrityHwm, modAvailabilityHwm);
                curRow += 1;

                // Information system categorization - overall high water mark
                // fieldname=SecurityPlan.OverallCategorization
                SetDoeClassificationTableHeader(table, curRow, 0, "Information System Categorization:", false);
                SetDoeClassificationCell(table, curRow, 1, _passedMegaApiData.SecurityPlan.OverallCategorization, 10, Color.White, false);
                // The categorization value is merged across the three level columns so it sits
                // under all of them.
                table.Rows[curRow].Cells[1].CellFormat.HorizontalMerge = CellMerge.Start;
                table.Rows[curRow].Cells[2].CellFormat.HorizontalMerge = CellMerge.Continue;
                table.Rows[curRow].Cells[3].CellFormat.HorizontalMerge = CellMerge.Continue;
                WParagraphFormat paraFormat = ((WTextBody)(table[curRow, 1])).LastParagraph.ParagraphFormat;
                paraFormat.HorizontalAlignment = HorizontalAlignment.Center;

                // Set column widths
                for (int i = 0; i < totalRowCount; i++)
                {
                    table.Rows[i].Cells[0].Width = 200;
                    table.Rows[i].Cells[1].Width = 80;
                    table.Rows[i].Cells[2].Width = 80;
                    table.Rows[i].Cells[3].Width = 80;
                }

                // Replace the table
                _passedDoc.Replace(toReplace, classDoc, false, false);

                classDoc.Close();
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the placeholder stays in the output document
                // unchanged.
                Console.WriteLine("Error message in ReplaceDoeMixTable method:  " + ex.Message + "  Field tag to replace:  " + toReplace + " =>" + ex.StackTrace);
            }

            return;
        }

        /// <summary>
        /// Assumes levels arrive as "Low", "Moderate" or "High" and returns the higher of the two.
        /// Equal inputs come back unchanged, a Low on either side yields the other value, and any
        /// remaining pair (Moderate with High) yields "High". For example, ("Low", "Moderate")
        /// gives "Moderate" and ("Moderate", "High") gives "High". Any other unequal pair without a
        /// Low also gives "High".
        /// </summary>
        private string CalculateNewHighWaterMark(string curHwm, string classSetting)
        {
            // H - L - M assumed schema

            // Omitting need to check for null, since the calculator forced these to be at least low... in the past, could break if not up to date still mixing versions, but shouldn't happen at least till at least is implemented
            if (curHwm == classSetting)
            {
                // Can just return current HWM since a loss of this can't be worst than something row is already at
                return curHwm;
            }

            // Some known combination constellations that can't give different results now
            if (curHwm == "Low" && classSetting != "Low")
            {
                // Something other than Low better raise to this level since it is not lower than low
                return classSetting;
            }
            else if (classSetting == "Low" && curHwm != "Low")
            {
                // Something other than low Hwm is already higher than incoming value which is less than Low which is impossible, so just retain current HWM
                return curHwm;
            }

            // Medium doesn't even need to be checked now, due to its relationship incoming to one or the other but changing or Ignoring depending on the direction of where it is coming from basically
            // if we get past those test points basically Low is covered and our return value will be High since not (Low + Low) OR (High + Something) and we haven't been sent anything besides M, L, or H by schema
            return "High";
        }


        private void SetDoeClassificationTableHeader(IWTable table, int row, int column, string headerText, bool centered)
        {
            SetDoeClassificationCell(table, row, column, headerText, 11, Color.FromArgb(0, 190, 211, 237), true);
            WParagraphFormat paraFormat = ((WTextBody)(table[row, column])).LastParagraph.ParagraphFormat;
            paraFormat.HorizontalAlignment = HorizontalAlignment.Right;
            if (centered)
            {
                paraFormat.HorizontalAlignment = HorizontalAlignment.Center;
            }
        }

        private void SetDoeClassificationSectionHeader(IWTable table, int row, int column, string headerText)
        {
            SetDoeClassificationCell(table, row, column, headerText, 10, Color.FromArgb(0, 212, 212, 212), true);
            WParagraphFormat paraFormat = ((WTextBody)(table[row, column])).LastParagraph.ParagraphFormat;
            paraFormat.HorizontalAlignment = HorizontalAlignment.Center;
        }

        private void SetDoeClassificationHighWaterMarks(IWTable table, int row,
            string headerText, string confidentiality, string integrity, string availability)
        {
            SetDoeClassificationCell(table, row, 0, headerText, 10, Color.FromArgb(0, 190, 211, 237), true);
            WParagraphFormat paraFormat = ((WTextBody)(table[row, 0])).LastParagraph.ParagraphFormat;
            paraFormat.HorizontalAlignment = HorizontalAlignment.Right;

            SetDoeClassificationCell(table, row, 1, confidentiality, 10, Color.White, false);
            paraFormat = ((WTextBody)(table[row, 1])).LastParagraph.ParagraphFormat;
            paraFormat.HorizontalAlignment = HorizontalAlignment.Center;

            SetDoeClassificationCell(table, row, 2, integrity, 10, Color.White, false);
            paraFormat = ((WTextBody)(table[row, 2])).LastParagraph.ParagraphFormat;
            paraFormat.HorizontalAlignment = HorizontalAlignment.Center;

            SetDoeClassificationCell(table, row, 3, availability, 10, Color.White, false);
            paraFormat = ((WTextBody)(table[row, 3])).LastParagraph.ParagraphFormat;
            paraFormat.HorizontalAlignment = HorizontalAlignment.Center;
        }

        private void SetDoeClassificationRow(IWTable table, int row, NormalizedClassifications classificationRow)
        {
            // fieldname=Classification[{x}].Title
            SetDoeClassificationCell(table, row, 0, classificationRow.Title, 10, Color.White, false);

            // Modified versions Hwm exist only by way of the classification row itself, not it's own standalone row as like the original HWM
            // Adjusted Confidentiality
            // fieldname=Classification[{x}].AdjustedConfidentiality
            SetDoeClassificationCell(table, row, 1, classificationRow.AdjustedConfidentiality, 10, Color.White, false);
            WParagraphFormat paraFormat = ((WTextBody)(table[row, 1])).LastParagraph.ParagraphFormat;
            paraFormat.HorizontalAlignment = HorizontalAlignment.Center;

            // Adjusted Integrity
            // adjustedIntegrity
            SetDoeClassificationCell(table, row, 2, classificationRow.AdjustedIntegrity, 10, Color.White, false);
            paraFormat = ((WTextBody)(table[row, 2])).LastParagraph.ParagraphFormat;
            paraFormat.HorizontalAlignment = HorizontalAlignment.Center;

            // Adjusted Availability
            // adjustedAvailability
            SetDoeClassificationCell(table, row, 3, classificationRow.AdjustedAvailability, 10, Color.White, false);
            paraFormat = ((WTextBody)(table[row, 3])).LastParagraph.ParagraphFormat;
            paraFormat.HorizontalAlignment = HorizontalAlignment.Center;
        }

        private void SetDoeClassificationCell(IWTable table, int row, int column, string valueText, int fsize, Color cellBackColor, bool bold)
        {
            IWTextRange txtRg = ((WTextBody)(table[row, column])).AddParagraph().AppendText(valueText);
            txtRg.CharacterFormat.FontName = wantedFontName;
            txtRg.CharacterFormat.FontSize = fsize;
            txtRg.CharacterFormat.Bold = bold;
            table[row, column].CellFormat.BackColor = cellBackColor;

        }

        private void ReplaceDoeTable(string toReplace, string fullPath)
        {
            // Handling table building
            List<DoeTable> tables;
            try
            {
                tables = new List<DoeTable>
                {
                    new DoeTable
                    {
                        Name = "DOEINTERCONNECTS",
                        ColHeaders = "External Organization Name and IP Address of System|External Point of Contact and Phone Number|SP* IP Address and Interface|Connection Security (IPSec VPN, SSL, Certificates, Secure File Transfer, etc.)**|Data Direction (incoming, outgoing, or both)|Information Being Transmitted|Port or Circuit Numbers",
                        ColMappings = "interconnectItem.Organization,interconnectItem.ExternalIpAddress|interconnectItem.ExternalPOC,interconnectItem.ExternalPhone|interconnectItem.SourceIpAddress,interconnectItem.SourceFQDN|interconnectItem.AuthorizationType|interconnectItem.DataDirection|interconnectItem.ConnectionType|interconnectPortList",
                        TableData = Interconnects
                    },
                    new DoeTable
                    {
                        Name = "DOELAWSREGULATIONS",
                        ColHeaders = "Title|Reference Type|Link",
                        ColMappings = "title|referenceType|link",
                        TableData = LawsRegulations
                    },
                    new DoeTable
                    {
                        Name = "DOESTANDARDSGUIDANCE",
                        ColHeaders = "Title|Reference Type|Link",
                        ColMappings = "title|referenceType|link",
                        TableData = StandardsGuidance
                    },
                    new DoeTable
                    {
                        Name = "DOEUSERS",
                        ColHeaders = "Person|Functional Roles|Cyber Roles|RACI Matrix",
                        ColMappings =
                            "Member,MemberWorkPhone,MemberMobilePhone,MemberEmail|FunctionalRoles|CyberRoles|RaciMatrix",
                        TableData = TeamData
                    },
                    new DoeTable
                    {
                        Name = "CLASSIFICATIONS",
                        ColHeaders =
                            "Information Type|Recommended Confidentiality Impact Level|Recommended Integrity Impact Level|Recommended Availability Impact Level|Selected Confidentiality Impact Level|Selected Integrity Impact Level|Selected Availability Impact Level|Statement for Impact Adjustment Justification",
                        ColMappings =
                            "Title|Confidentiality|Integrity|Availability|AdjustedConfidentiality|AdjustedIntegrity|AdjustedAvailability|StatementJustification",
                        TableData = ClassificationList
                    }
                };
                // The second "|" segment of the path selects which table definition is built.
                var mergeFieldName = fullPath.Split(_keySeparator);
                string tableLookupName = mergeFieldName[1];

                // For a DOE submission package giving the SSP Blank template to use rather than the template file being passed in and overriding the other one.
                // For DOE case of making a whole separate simpler template document to just fill in.
                FileStream blankWordDoc = new FileStream(@"Resources/DOE/WordTemplates/RenlaRen-DOE-SSP-Blank-Template.docx", FileMode.Open, FileAccess.Read);
                WordDocument passedDoc = new WordDocument(blankWordDoc, FormatType.Docx);

                IWSection section = passedDoc.AddSection();
                IWTable table = section.AddTable();

                // First throws when no definition has that name. The catch below logs it and
                // leaves the placeholder in place.
                DoeTable curTable = tables.First(doeTable => doeTable.Name == tableLookupName);

                // Headers and mappings are split on the same separator, so each mapping segment
                // lines up with the header in the same position. Commas inside a mapping combine
                // several properties into one cell.
                var headerList = curTable.ColHeaders.Split(_keySeparator);
                var properties = curTable.ColMappings.Split(_keySeparator);

                // Data that is not a sequence of reference objects casts to null and is handled as
                // empty.
                var tableData = curTable.TableData as IEnumerable<object>;
                bool isEmpty = tableData == null || !tableData.Any();
                // The header row is added only when rows exist, so an empty table never shows up
                // as a bare header.
                if (isEmpty == false)
                {
                    // Add header row
                    WTableRow curRow = table.AddRow(true, false);
                    foreach (var colHeader in headerList)
                    {
                        WTableCell cell = curRow.AddCell();
                        // Per-cell padding overrides the table default so headers get 3pt above
                        // and below.
                        cell.CellFormat.SamePaddingsAsTable = false;
                        cell.CellFormat.Paddings.Top = 3f;
                        cell.CellFormat.Paddings.Bottom = 3f;

                        cell.CellFormat.BackColor = Color.FromArgb(198, 217, 241);  // From template notes and blue heading color
                        var curPara = cell.AddParagraph();
                        curPara.ApplyStyle("Normal");

                        curPara.AppendText(colHeader);

                    }

                    // Fill in table data itself
                    foreach (var dataRow in tableData)
                    {
                        // Each data object becomes one row, with its cells filled from the
                        // mappings.
                        BuildTable(table, properties, dataRow);
                    }
                }
                else
                {
                    // Table is empty just add name as the content instead
                    string fieldPrefix = "doetable";
                    // CleanUpTag has no case for "doetable" and returns null, so the replace is
                    // skipped and the original tag remains.
                    var cleanTag = CleanUpTag(toReplace, fieldPrefix);
                    if (!string.IsNullOrEmpty(cleanTag))
                    {
                        _passedDoc.Replace(toReplace, cleanTag, true, true);
                    }

                    Console.WriteLine("TableData is null for table: " + tableLookupName);
                    // The early return skips inserting the built table, because only an empty
                    // table exists at this point.
                    return; // exit since nothing to do on this replace
                }
                _passedDoc.Replace(toReplace, passedDoc, false, false);
                passedDoc.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error message in ReplaceTable method:  " + ex.Message + "  Field tag to replace:  " + toReplace + " =>" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Tells if a string is an Html string.
        /// </summary>
        /// <param name="checkString"></param>
        /// <returns></returns>
        static bool ContainsHtml(string checkString)
        {
            // Any "<" followed later by ">" counts as HTML, even across newlines. A match taking
            // longer than one second throws, and the caller's catch handles it.
            return Regex.IsMatch(checkString, "<(.|\n)*?>", RegexOptions.None, TimeSpan.FromSeconds(1));
        }

        /// <summary>
        /// Replaces placeholder text with property from object
        /// </summary>
        /// <param name="toReplace"></param>
        /// <param name="prop"></param>
        /// <param name="prefix"></param>
        private void ReplacePlaceholder(string toReplace, string prop, string prefix)
        {
            try
            {
                //Create an empty word document instance
                FileStream fileStream = new FileStream(@"Resources/GeneralTemplates/RenlaRen-Exports-Template-blank.docx", FileMode.Open, FileAccess.Read);
                WordDocument tempDoc = new WordDocument(fileStream, FormatType.Docx);

                IWSection section = tempDoc.AddSection();
                IWParagraph paragraph = section.AddParagraph();

                TimeSpan timeout = TimeSpan.FromSeconds(5);

                HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();

                string replaceString = string.Empty;
                // Style attributes are removed before parsing, so the inserted content takes the
                // template's formatting.
                replaceString = StripStyleAttributes(prop);

                doc.LoadHtml(replaceString);
                // The HTML is added to the temporary paragraph only when tags are present, which is
                // the only path that uses the document.
                string innerText = doc.DocumentNode.InnerText;
                if (!string.IsNullOrEmpty(replaceString))
                {
                    // Tagged content is inserted as formatted document content. Plain text goes in
                    // as parsed inner text, matched by case and whole word.
                    if (ContainsHtml(replaceString))
                    {
                        paragraph.AppendHTML(XhtmlSanitizer(replaceString));
                        _passedDoc.Replace(toReplace, tempDoc, false, false);
                    }
                    else
                    {
                        _passedDoc.Replace(toReplace, innerText, true, true);
                    }
                }
                else
                {
                    // An empty value becomes a missing-data marker built from the tag and prefix.
                    var cleanTag = CleanUpTag(toReplace, prefix);
                    _passedDoc.Replace(toReplace, cleanTag, true, true);
                    // The table of contents is refreshed so that headers and TOC fields reflect
                    // the replaced text.
                    UpdateTableOfContents(_passedDoc); // Header and TOC all should be updateable fields
                }
                tempDoc.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error message in ReplacePlaceholder method: " + ex.Message + "  Field tag to replace:  " + toReplace + " =>" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Replaces the placeholders text with property from object
        /// </summary>
        /// <param name="toReplace"></param>
        /// <param name="prop"></param>
        /// <param name="prefix"></param>
        private void ReplacePlaceholderMaintainHtml(string toReplace, string prop, string prefix)
        {
            try
            {
                string replacementValue = prop;
                //If prop is null or empty check data "|" separated values
                if (string.IsNullOrEmpty(prop))
                {
                    // Empty values become the missing-data marker, which then goes through the
                    // same HTML path as real content.
                    replacementValue = CleanUpTag(toReplace, prefix);
                }

                //Create an empty word document instance
                FileStream fileStream = new FileStream(@"Resources/DOE/WordTemplates/RenlaRen-DOE-SSP-Blank-Template.docx", FileMode.Open, FileAccess.Read);
                WordDocument tempDoc = new WordDocument(fileStream, FormatType.Docx);

                IWSection section = tempDoc.AddSection();
                IWParagraph paragraph = section.AddParagraph();

                paragraph.AppendHTML(XhtmlSanitizer(replacementValue));

                // Unlike ReplacePlaceholder, this always inserts as a document, so HTML formatting
                // is kept even for plain text.
                _passedDoc.Replace(toReplace, tempDoc, true, true);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error message in ReplacePlaceholderMaintainHtml method: " + ex.Message + "  Field tag to replace:  " + toReplace + " =>" + ex.StackTrace);
            }
        }

        /// <summary>
        /// cleans up the tags when data is null from Replace methods
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="type"></param>
        /// <returns> </returns>
        private static string CleanUpTag(string tag, string type)
        {
            //remove {{ & }}
            tag = tag.TrimStart('{').TrimEnd('}');
            // The braces are trimmed first. For example, "{{SSP|SecurityPlan.Name}}" becomes
            // "SSP|SecurityPlan.Name" and splits into ["SSP", "SecurityPlan.Name"].
            var splitTag = tag.Split(@"|");
            string newTag = null;

            switch (type.ToUpper())
            {
                case "SSPN":
                case "SSP":
                    // This reads the second segment before the length check below, so an SSP tag
                    // needs at least one "|".
                    var srcTag = splitTag[1];
                    var indextag = srcTag.LastIndexOf('.') + 1;
                    if (splitTag.Length >= 2)
                    {
                        if (indextag > 0)
                        {
                            // Only the text after the last dot is shown. "SecurityPlan.Name" gives
                            // "<<Missing Data: Name>>".
                            newTag = string.Concat("<<Missing Data: ", srcTag.AsSpan(indextag), ">>");
                            break;
                        }
                        else
                            newTag = "<<Missing Data: " + srcTag + ">>";
                        break;
                    }

                    newTag = "<<Missing Data: " + tag + ">>";
                    break;

                case "CONTROL":
                    var Control = splitTag[1];

                    newTag = "<<Missing Control: " + Control + ">>";
                    break;

                case "TABLE":
                    var brkTag = splitTag[1];
                    newTag = "<<Missing Table: " + brkTag + ">>";

                    //specific field is cleared out of default string
                    if (brkTag == "INTERCONNECTS")
                    {
                        // An empty interconnects table gets a readable sentence instead of a
                        // missing-table marker.
                        newTag = "No interconnections are defined for this security plan.";
                    }
                    break;

                case "REV5TABLE":
                    var table = splitTag[1];
                    newTag = "<<Missing Table: " + table + ">>";
                    break;

                // Unknown types return null, and callers must handle that as no replacement.
                default:
                    break;
            }
            return newTag;
        }


        /// <summary>
        /// Replaces text with property from Attestation
        /// </summary>
        /// <param name="toReplace"></param>
        /// <param name="fullPath"></param>
        private void ReplaceMA(string toReplace, string fullPath)
        {
            // The tag suffix selects two properties. "FEDRAMPWEB" reads FEDRAMPWEBDISCREPANCIES
            // and FEDRAMPWEBDISCREPANCIESDESCRIPTION.
            void HandleSpecialFedRampTag(string passedTypeTag)
            {
                try
                {
                    var discrepanciesTag = passedTypeTag + "DISCREPANCIES";
                    var discrepanciesDescriptionTag = passedTypeTag + "DISCREPANCIESDESCRIPTION";

                    var toFillIn = GetPropertyValue(_passedMasterAssessmentData, discrepanciesTag)?.ToString();
                    var toFillInDescription = GetPropertyValue(_passedMasterAssessmentData, discrepanciesDescriptionTag)?.ToString();

                    var template = string.Empty;

                    // Removed or replaced special handling to just a simple fedramp ret paragraph. Can leave this method alone for expansion if ever wanted though and just use the template paragraph.
                    if (toFillIn?.ToLower() == "yes")
                    {
                        template = "Discrepancies with the scanned inventory and the documented inventory have been recorded in the RET. The discrepancies were due to " + toFillInDescription;
                    }
                    else
                    {
                        template =
                            "There were no discrepancies found between the scanned and documented inventory.";
                    }

                    var tempDoc = ReplaceWordDoc(template);
                    if (tempDoc == null)
                    {
                        Console.WriteLine("Failed to create replacement document.");
                        return; // no doc to replace
                    }
                    // The paragraph is inserted as a document, matching whole words only.
                    _passedDoc.Replace(toReplace, tempDoc, false, true);
                    tempDoc.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error message in HandleSpecialFedRampTag method: " + ex.Message + " => " + ex.StackTrace);
                }
            }

            if (string.IsNullOrEmpty(toReplace)) return;

            if (_passedMasterAssessmentData == null)
            {
                Console.WriteLine("Master Assessment Data is not initialized.");
                _passedDoc.Replace(toReplace, "", false, true);
                return;
            }

            var mergedFieldName = fullPath.Split(_keySeparator);
            if (mergedFieldName.Length < 2)
            {
                Console.WriteLine("Unexpected format for fullPath.");
                return;
            }
            var propName = mergedFieldName[1];

            if (_passedDoc == null)
            {
                Console.WriteLine("_passedDoc is not initialized.");
                return;
            }

            try
            {
                // Special FedRAMP processing
                if (fullPath == "MA|SPECIAL|FEDRAMPDATABASE" || fullPath == "MA|SPECIAL|FEDRAMPWEB" ||
                   fullPath == "MA|SPECIAL|FEDRAMPCONTAINER")
                {
                    var special = fullPath.Split(_keySeparator);
                    HandleSpecialFedRampTag(special[2]);
                    return;
                }

                var value = GetPropertyValue(_passedMasterAssessmentData, propName);
                // A missing assessment value blanks the tag instead of showing a missing-data
                // marker.
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    _passedDoc.Replace(toReplace, "", false, true);
                    return;
                }

                _passedDoc.Replace(toReplace, value.ToString(), false, true);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error message in ReplaceMA method: {ex.Message} Field tag to replace: {toReplace} => {ex.StackTrace}");
            }
        }


        /// <summary>
        /// Replaces text with property from object
        /// </summary>
        /// <param name="toReplace"></param>
        /// <param name="fullPath"></param>
        private void ReplaceTextbox(string toReplace, string fullPath, bool imagesOnly = false)
        {
            if (string.IsNullOrEmpty(toReplace)) return;

            try
            {
                var mergedFieldName = fullPath.Split(_keySeparator);
                var propName = mergedFieldName[1];
                // A null property value throws on ToString. The catch logs it and leaves the tag
                // in the document.
                var value = GetPropertyValue(_passedMegaApiData, propName).ToString();
                if (string.IsNullOrEmpty(value))
                {
                    _passedDoc.Replace(toReplace, "", false, true);
                    return;
                }

                // With imagesOnly set, the returned document has no added content, so the tag is
                // replaced with the empty template.
                var tempDoc = ReplaceWordDoc(value, imagesOnly);
                _passedDoc.Replace(toReplace, tempDoc, false, true);
                tempDoc.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error message in ReplaceTextbox method: {ex.Message} Field tag to replace: {toReplace} => {ex.StackTrace}");
            }
        }

        /// <summary>
        /// Pull the Base64 image from the database and put it in the specified placeholder position
        /// </summary>
        /// <param name="toReplace"></param>
        /// <param name="fullPath"></param>
        private void ReplaceUploadImageFile(string toReplace, string fullPath, WordDocument passedDoc)
        {
            if (string.IsNullOrEmpty(toReplace)) return;

            try
            {
                //loop through the collection
                foreach (var item in _passedMegaApiData.Attachments)
                {
                    // GetImageFile runs for each tagged attachment until a match is found,
                    // including ones whose tag does not fit this path.
                    if (!string.IsNullOrEmpty(item.Tags))
                    {
                        var binaryImage = GetImageFile(item.Id);
                        if (binaryImage != null)
                        {
                            // The path is compared with its braces and exact case. The first
                            // attachment whose tag matches the path wins, and later ones are
                            // ignored.
                            if (item.Tags == "authorization-boundary" && fullPath == "{{UPLOAD|SECURITYPLAN.AUTHORIZATIONBOUNDARY}}")
                            {
                                ReplaceImage(toReplace, fullPath, binaryImage, passedDoc, 0);
                                break;
                            }
                            else if (item.Tags == "network-architecture" && fullPath == "{{UPLOAD|SECURITYPLAN.NETWORKARCHITECTURE}}")
                            {
                                ReplaceImage(toReplace, fullPath, binaryImage, passedDoc, 0);
                                break;
                            }
                            else if (item.Tags == "data-flow" && fullPath == "{{UPLOAD|SECURITYPLAN.DATAFLOW}}")
                            {
                                ReplaceImage(toReplace, fullPath, binaryImage, passedDoc, 0);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error message in ReplaceTextbox method: {ex.Message} Field tag to replace: {toReplace} => {ex.StackTrace}");
            }
        }

        /// <summary>
        /// Replaces text with property from object
        /// </summary>
        /// <param name="prop"></param>
        private WordDocument ReplaceWordDoc(string prop, bool imagesOnly = false)
        {
            WordDocument tempDoc = null;
            // This path is relative to the working directory. A missing file returns null, which
            // callers must check.
            string templatePath = "Exports/Resources/FedRAMP/RenlaRen-Placeholder.docx";

            if (!File.Exists(templatePath))
            {
                Console.WriteLine("File not found: " + templatePath);
                return null;
            }

            try
            {
                using (FileStream fileStream = new FileStream(templatePath, FileMode.Open, FileAccess.Read))
                {
                    tempDoc = new WordDocument(fileStream, FormatType.Docx);
                }

                var doc = new HtmlAgilityPack.HtmlDocument();
                doc.LoadHtml(prop);
                // The page width is read from the target document's last section, so images scale
                // to where they end up.
                float pageWidth = _passedDoc.LastSection.PageSetup.ClientWidth;
                // The HTML is split at each embedded data-URI image. The text before an image gets
                // its own section, then the image, and any trailing text gets a final section.
                var imgNodes = doc.DocumentNode.Descendants("img").ToList();
                int lastPosition = 0;

                if (!imagesOnly)
                {
                    foreach (var imgNode in imgNodes)
                    {
                        var attr = imgNode.Attributes["src"];

                        if (attr != null && attr.Value.StartsWith("data:image/"))
                        {
                            string imgStr = imgNode.OuterHtml;
                            int index = prop.IndexOf(imgStr, StringComparison.Ordinal);

                            // An image at the very start has no preceding text, so no text section
                            // is added for it.
                            if (index > 0)
                            {
                                IWSection section = tempDoc.AddSection();
                                IWParagraph paragraph = section.AddParagraph();
                                var substring = prop.Substring(lastPosition, index - lastPosition);
                                paragraph.AppendHTML(XhtmlSanitizer(substring));
                            }

                            // The part after the first comma of a data URI is the base64 payload.
                            var sepData = attr.Value.Split(',')[1];
                            // The image goes through a temporary file that is read back as a
                            // stream. The file is deleted once the picture is added.
                            var tempFileName = Path.GetTempFileName() + ".jpg";

                            using (FileStream fileStream = new FileStream(tempFileName, FileMode.Create))
                            {
                                using (BinaryWriter writer = new BinaryWriter(fileStream))
                                {
                                    var btyesImg = Convert.FromBase64String(sepData);
                                    writer.Write(btyesImg);
                                }
                            }

                            IWSection sec = tempDoc.LastSection;
                            IWParagraph par = sec.AddParagraph();

                            using (FileStream fileStream = new FileStream(tempFileName, FileMode.Open, FileAccess.Read))
                            {
                                IWPicture picture = par.AppendPicture(fileStream);
                                picture.TextWrappingStyle = TextWrappingStyle.Inline;
                                // Pictures are scaled to the full page width with their aspect
                                // ratio kept, enlarging small ones too. A 468pt page with a
                                // 936×600 image gives a ratio of 0.5 and a size of 468×300.
                                double ratio = (double)pageWidth / picture.Width;
                                picture.Width = (int)(picture.Width * ratio);
                                picture.Height = (int)(picture.Height * ratio);
                                par = sec.AddParagraph();
                            }

                            File.Delete(tempFileName);
                            attr.Value = Path.GetFileName(tempFileName);
                            // Removing the image tag shortens the string, so the text following it
                            // now starts at the old index. Assigning lastPosition to that index
                            // makes the next slice begin right after the image.
                            prop = prop.Replace(imgStr, string.Empty);
                            lastPosition = index;
                        }
                    }
                }

                // Whatever follows the last image, or the whole string when there are no images,
                // is added as sanitized HTML.
                if (!imagesOnly && lastPosition < prop.Length)
                {
                    var remainingString = prop.Substring(lastPosition);
                    IWSection section = tempDoc.AddSection();
                    IWParagraph paragraph = section.AddParagraph();
                    paragraph.AppendHTML(XhtmlSanitizer(remainingString));
                }

                return tempDoc;
            }
            catch (Exception ex)
            {
                // On failure the document built so far, possibly partial or null, is still
                // returned.
                Console.WriteLine("Error message in ReplaceWordDoc method: " + ex.Message);
            }

            return tempDoc;
        }
    }
    #endregion
}
