/*
 * Builds a Word fragment for each security control and splices it into the shared document
 * `_passedDoc`, replacing a placeholder tag. Each builder looks the control up in the shared
 * `_controls` dictionary by the second token of a `_keySeparator`-delimited path. It then loads
 * the blank template, appends a section with a summary table and a narrative table, and replaces
 * the tag with that document. `ReplaceControlValue` is the simpler layout.
 * `ReplaceRev5ControlValue` first waits for `_controls` to be populated, falls back to a
 * normalized key via `NormalizeKey`, and orders parameters with `GetSortKey`. `FormatPhoneNumber`
 * is an independent helper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Drawing;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using Atlas.Application.Models;


namespace atlas.Services;


public partial class SspDocBuilder : ISspDocBuilder
{
    /// <summary>
    /// Renders one control's summary and narrative tables in place of the tag text `toReplace`. If
    /// the control is unknown, the tag is only cleaned up. Any exception is logged to the console,
    /// and the tag is left in `_passedDoc`.
    /// </summary>
    private void ReplaceControlValue(string toReplace, string fullPath)
    {

        try
        {
            // A path with fewer than two tokens makes `tokens[1]` throw, and that exception lands
            // in the catch below.
            var tokens = fullPath.Split(_keySeparator);
            string control = tokens[1];
            // `cc` stays null when the key is absent, which selects the cleanup branch.
            NormalizedControls? cc = _controls.TryGetValue(control, out var konst) ? konst : null;
            if (cc == null)
            {
                // Unknown control: `CleanUpTag` derives replacement text from the tag, and the
                // replace is case-sensitive and whole-word.
                string tag = "control";
                string rpl = CleanUpTag(toReplace, tag);
                _passedDoc.Replace(toReplace, rpl, true, true);
                return;
            }

            var normalizedControl = cc;
            string origStatementDescription = normalizedControl.Control.Item3.Description;
            // The upper-cased id is used for the label, for the checkbox lookups and for the "-1"
            // test further down.
            var cl = normalizedControl.Control.Item3.ControlId.ToUpper();
            string controlLabel;
            // Only the first two dot-separated pieces are used, so "AC-2.1" becomes "AC-2 (1)" and
            // any third piece is dropped.
            if (cl.Contains('.'))
            {
                var tks = cl.Split('.');
                controlLabel = tks[0] + " (" + tks[1] + ")";
            }
            else controlLabel = cl;
            using FileStream sourceStream = new FileStream("Exports/Resources/FedRAMP/RenlaRen-FedRAMP-SSP-Blank-Template.docx", FileMode.Open, FileAccess.Read);
            // The blank template is opened from a path relative to the process working directory.
            // Styles named below, such as "GSA Table Heading", are resolved against this document.
            WordDocument doc = new (sourceStream, Syncfusion.DocIO.FormatType.Docx);
            // The new section is appended after the template content, and both tables are built
            // inside it.
            IWSection section = doc.AddSection();
            var table = section.AddTable();
            // Keeps each row on one page instead of splitting it across a page break.
            table.TableFormat.IsBreakAcrossPages = false;
            // Rows are added without auto-populated cells, so every cell in this method is created
            // explicitly.
            WTableRow row0 = table.AddRow(true, false);
            // As a Word header row, this row repeats at the top of each page the table spans.
            row0.IsHeader = true;
            // GSA Control Title
            WTableCell rowZeroCellZero = row0.AddCell();
            // Per-cell padding applies only after the cell stops inheriting the table's paddings.
            rowZeroCellZero.CellFormat.SamePaddingsAsTable = false;
            rowZeroCellZero.CellFormat.Paddings.Top = 3f;
            rowZeroCellZero.CellFormat.Paddings.Bottom = 3f;
            rowZeroCellZero.CellFormat.BackColor = Color.FromArgb(36, 56, 104);
            // The widths 60 and 408 add up to 468, the width given to the single-cell rows below,
            // so the columns line up.
            rowZeroCellZero.Width = 60f;
            IWParagraph pz0Z = rowZeroCellZero.AddParagraph();
            pz0Z.ApplyStyle("GSA Table Heading");
            pz0Z.AppendText(controlLabel);
            WTableCell rowZeroCellOne = row0.AddCell();
            rowZeroCellOne.CellFormat.SamePaddingsAsTable = false;
            rowZeroCellOne.CellFormat.Paddings.Top = 3f;
            rowZeroCellOne.CellFormat.Paddings.Bottom = 3f;
            rowZeroCellOne.CellFormat.BackColor = Color.FromArgb(36, 56, 104);
            rowZeroCellOne.Width = 408f;
            IWParagraph pz0O = rowZeroCellOne.AddParagraph();
            pz0O.ApplyStyle("GSA Table Heading");
            pz0O.AppendText("Control Summary Information");

            // GSA Responsible Role
            WTableRow row1 = table.AddRow(true, false);
            WTableCell row1Cell0 = row1.AddCell();
            row1Cell0.Width = 468f;
            row1Cell0.CellFormat.BackColor = Color.Transparent;
            IWParagraph p1C0 = row1Cell0.AddParagraph();
            // Falls back to "(None Provided)" when there is no responsible role or it has no name.
            p1C0.AppendText("Responsible Role: " + (normalizedControl.ResponsibleRole?.RoleName ?? "(None Provided)"));
            p1C0.ApplyStyle("GSA Table Text");
            // Each parameter gets its own row, in the collection's order.
            foreach (var parameter in normalizedControl.Parameters)
            {
                // Parameters whose names are keys of `ReverseQuickMap` produce no row.
                if (!FedRampParametersRosetta.ReverseQuickMap.ContainsKey(parameter.Name))
                {
                    var mmKey = FedRampParametersRosetta.QuickMap.TryGetValue(parameter.Name, out var mm);
                    // A name found in `QuickMap` is shown as the mapped text plus a closing
                    // parenthesis; otherwise the raw name is shown.
                    var paramKeyName = mmKey ? mm + ")" : parameter.Name;
                    var paramValue = parameter.ComputedValue;
                    WTableRow row = table.AddRow(true, false);
                    WTableCell rowCell0 = row.AddCell();
                    rowCell0.CellFormat.BackColor = Color.Transparent;
                    IWParagraph p2C0 = rowCell0.AddParagraph();
                    p2C0.AppendText(paramKeyName + ": " + paramValue);
                    p2C0.ApplyStyle("GSA Table Text");
                }
            }
            // GSA Implementation Status
            WTableRow row2 = table.AddRow(true, false);
            WTableCell rowTwoCellZero = row2.AddCell();
            rowTwoCellZero.CellFormat.BackColor = Color.Transparent;
            IWParagraph pZeroZero = rowTwoCellZero.AddParagraph();
            pZeroZero.AppendText("Implementation Status (check all that apply): ");
            pZeroZero.ApplyStyle("GSA Table Text");
            // `PopulateCheckboxes` fills the cell with the checkbox set for the control under the
            // "STATUS" group.
            PopulateCheckboxes(rowTwoCellZero, cl, "STATUS", 0);
            pZeroZero.ApplyStyle("GSA Table Text");

            // GSA Control Origination 
            WTableRow row3 = table.AddRow(true, false);
            WTableCell rowThreeCellZero = row3.AddCell();
            rowThreeCellZero.CellFormat.BackColor = Color.Transparent;
            IWParagraph pThreeZero = rowThreeCellZero.AddParagraph();
            pThreeZero.AppendText("Control Origination (check all that apply): ");
            pThreeZero.ApplyStyle("GSA Table Text");
            PopulateCheckboxes(rowThreeCellZero, cl, ResponsibilityType1, 0);
            // `\b\w+-1\b` matches ids such as "AC-1" or "AC-1.2", but not "AC-10", because no word
            // boundary follows the 1. A matching id gets only the first origination group.
            var re = new Regex(@"\b\w+-1\b", RegexOptions.None, TimeSpan.FromMilliseconds(5000));
            var match = re.IsMatch(cl);
            if (!match)
            {
                PopulateCheckboxes(rowThreeCellZero, cl, ResponsibilityType2, 10);
            }
            // GSA Control Description
            section.AddParagraph();
            var table2 = section.AddTable();
            table2.TableFormat.IsBreakAcrossPages = false;
            WTableRow tOneR0 = table2.AddRow(true, false);
            tOneR0.IsHeader = true;
            WTableCell rowZeroCellZeroTwo = tOneR0.AddCell();
            rowZeroCellZeroTwo.CellFormat.SamePaddingsAsTable = false;
            rowZeroCellZeroTwo.CellFormat.Paddings.Top = 3f;
            rowZeroCellZeroTwo.CellFormat.Paddings.Bottom = 3f;
            rowZeroCellZeroTwo.CellFormat.BackColor = Color.FromArgb(36, 56, 104);
            rowZeroCellZeroTwo.Width = 468f;
            IWParagraph p2Top = rowZeroCellZeroTwo.AddParagraph();
            p2Top.ApplyStyle("GSA Table Heading");
            p2Top.AppendText(controlLabel + " What is the solution and how is it implemented?");
            // A lookbehind captures the text after "_smt." in the statement description:
            // "ac-2_smt.a.1" yields "a.1", which later renders as "Part a1".
            const string pattern = @"(?<=_smt\.)[a-zA-Z0-9.]+";

            var matches = Regex.Matches(origStatementDescription, pattern);

            // With no part markers, the whole sanitized implementation HTML goes into one
            // full-width row.
            if (!matches.Any())
            {
                WTableRow tOneR1 = table2.AddRow(true, false);
                WTableCell rowOneCellZeroTwo = tOneR1.AddCell();
                rowOneCellZeroTwo.CellFormat.BackColor = Color.Transparent;
                rowOneCellZeroTwo.Width = 468f;
                IWParagraph p1Top = rowOneCellZeroTwo.AddParagraph();
                p1Top.ApplyStyle("GSA Table Text");
                p1Top.AppendHTML(XhtmlSanitizer(normalizedControl.Control.Item2?.Implementation ?? string.Empty));
            }
            else
            {
                // Process each match
                foreach (Match tag in matches)
                {
                    // Each match gets a row made of a 50-wide "Part" label cell and a 418-wide
                    // text cell.
                    WTableRow tOneR1 = table2.AddRow(true, false);
                    WTableCell rowOneCellZero = tOneR1.AddCell();
                    rowOneCellZero.CellFormat.BackColor = Color.FromArgb(196, 211, 239);
                    IWParagraph p2R1C0 = rowOneCellZero.AddParagraph();
                    // `Groups[0]` is the whole match, which is the captured part name.
                    var tagText = tag.Groups[0].Value;
                    p2R1C0.AppendText("Part " + tagText.Replace(".", ""));
                    p2R1C0.ApplyStyle("GSA Table Heading");
                    rowOneCellZero.Width = 50f;
                    WTableCell rowOneCellOne = tOneR1.AddCell();
                    rowOneCellOne.CellFormat.BackColor = Color.Transparent;
                    rowOneCellOne.Width = 418f;
                    IWParagraph p2R1C1 = rowOneCellOne.AddParagraph();
                    p2R1C1.ApplyStyle("GSA Table Text");
                    // Only the first part's row receives the implementation HTML. Rows for later
                    // parts keep an empty text cell.
                    if (matches.First() == tag)
                    {
                        p2R1C1.AppendHTML(XhtmlSanitizer(normalizedControl.Control.Item2?.Implementation ?? string.Empty));
                    }
                }
            }
            // Every occurrence of the tag in `_passedDoc` is replaced with this document's body,
            // with case-insensitive, non-whole-word matching.
            _passedDoc.Replace(toReplace, doc, false, false);
            // Closing the document after the replace releases it. The template stream is disposed
            // when the method exits.
            doc.Close();
        }
        catch (Exception ex)
        {
            // Exceptions, including a missing template file, are swallowed here. The message, the
            // tag and the stack trace go to the console.
            Console.WriteLine("Error message in ReplaceControlTestValue method:  " + ex.Message + "  Field tag to replace:  " + toReplace + " =>" + ex.StackTrace);
        }
    }

    /// <summary>
    /// Turns a trailing ".digits" into "(digits)", so "ac-2.1" becomes "ac-2(1)". Keys that don't
    /// end in digits after a dot come back unchanged.
    /// </summary>
    private static string NormalizeKey(string key, TimeSpan regexTimeout)
    {
        // The lookahead requires the digits to run to the end of the string, so "ac-2.1.a" does
        // not match.
        var numberPattern = new Regex(@"\.(?=\d+$)(\d+)", RegexOptions.None, regexTimeout);
        key = numberPattern.Replace(key, m => $"({m.Groups[1].Value})");
        return key;
    }

    /// <summary>
    /// Builds a string key under which parameter names sort in numeric rather than textual order.
    /// </summary>
    private string GetSortKey(string parameterName)
    {
        // The pattern is not anchored and ignores case, so it finds the first "Parameter X-n…"
        // anywhere in the name. Text outside the match is not part of the key.
        var match = new Regex(@"Parameter (\w+)-(\d+)(\([a-z]\))?(?:(\(\d+\))(-\d+)?)?",
            RegexOptions.IgnoreCase);
        var m = match.Match(parameterName);

        if (!m.Success)
        {
            // Names that don't fit the pattern sort by their own text.
            return parameterName;
        }

        var prefix = m.Groups[1].Value;
        // Zero-padding to four digits makes "AC-10" (key "AC-0010") sort after "AC-2" (key
        // "AC-0002").
        var numPart = m.Groups[2].Value.PadLeft(4, '0');
        // A space sorts before "(", so a base parameter such as "Parameter AC-2" (key "AC-0002 ")
        // comes before "Parameter AC-2(a)" (key "AC-0002(a)").
        var letterPart = m.Groups[3].Success ? m.Groups[3].Value : " "; // Space for base parameters
        // The numeric suffix is padded to three digits, so "Parameter ac-2(a)(10)" gives the key
        // "ac-0002(a)(010)".
        var subPart = m.Groups[4].Success ? "(" + m.Groups[4].Value.Trim('(', ')').PadLeft(3, '0') + ")" : "";
        var rangePart = m.Groups[5].Success ? m.Groups[5].Value : "";

        // Sorting key format: PARAM-0001(a)(010)-150
        return $"{prefix}-{numPart}{letterPart}{subPart}{rangePart}";
    }

    /// <summary>
    /// Rev5 layout of the same tables. It adds implementing roles, sorted parameters and
    /// per-objective narratives, and `exportFileMetaData.ExportOptions` can force a single
    /// narrative. Unlike `ReplaceControlValue`, an unknown control leaves the tag untouched.
    /// </summary>
    private void ReplaceRev5ControlValue(string toReplace, string fullPath, 
        ExportFileMetaData exportFileMetaData)
    {
        try
        {
            // Polls at most 10 times at 500 ms, about 5 seconds in total, for `_controls` to
            // become non-null before giving up.
            const int maxRetries = 10;
            const int retryDelayMs = 500;
            int attempt;
            // The loop exits as soon as `_controls` is set. If it is already set, no delay
            // happens.
            for (attempt = 0; _controls == null && attempt < maxRetries; attempt++)
            {
                Console.WriteLine("Waiting for _controls initialization...");
                Thread.Sleep(retryDelayMs);
            }

            if (_controls == null)
            {
                Console.WriteLine("Critical Error: _controls dictionary is still null after waiting!");
                return;
            }
            var tokens = fullPath.Split(_keySeparator);
            // Guards the `tokens[1]` access below and logs paths that are too short.
            if (tokens.Length < 2)
            {
                Console.WriteLine("Invalid fullPath provided: '" + fullPath + "'");
                return;
            }

            string control = tokens[1];
            // The exact key is tried first, then the dotted form is normalized; for example,
            // "ac-2.1" is retried as "ac-2(1)".
            if (!_controls.TryGetValue(control, out var cc))
            {
                // Try fuzzy matching: "ac-2.1" → "ac-2(1)"
                var normalizedKey = NormalizeKey(control, TimeSpan.FromMilliseconds(500));
                // If this lookup also fails, `cc` is null and the method returns without replacing
                // anything.
                _controls.TryGetValue(normalizedKey, out cc);
            }

            if (cc == null)
            {
                return;
            }
            NormalizedControls? normalizedControl = cc;

            string origStatementDescription = normalizedControl.Control.Item3.Description;
            // The id is upper-cased and labelled the same way as in `ReplaceControlValue`; for
            // example, "AC-2.1" becomes "AC-2 (1)".
            var cl = normalizedControl.Control.Item3.ControlId.ToUpper();
            string controlLabel;
            if (cl.Contains('.'))
            {
                var tks = cl.Split('.');
                controlLabel = tks[0] + " (" + tks[1] + ")";
            }
            else controlLabel = cl;
            using FileStream sourceStream = new FileStream("Exports/Resources/FedRAMP/RenlaRen-FedRAMP-SSP-Blank-Template.docx", FileMode.Open, FileAccess.Read);
            // The template is loaded from the same relative path, and the new section is appended
            // after its content.
            WordDocument doc = new (sourceStream, Syncfusion.DocIO.FormatType.Docx);

            IWSection section = doc.AddSection();
            var table = section.AddTable();
            table.TableFormat.IsBreakAcrossPages = false;
            WTableRow row0 = table.AddRow(true, false);
            row0.IsHeader = true;
            // GSA Control Title
            var rowZeroCellZero = row0.AddCell();
            // These header cells keep the table's default paddings and use a lighter fixed fill
            // than the older layout.
            rowZeroCellZero.CellFormat.BackColor = Color.FromArgb(204, 236, 252);
            rowZeroCellZero.Width = 60f;
            var pz0Z = rowZeroCellZero.AddParagraph();
            pz0Z.ApplyStyle("Normal");
            // `AppendText` returns an interface, so the pattern match reaches the concrete
            // `WTextRange` and sets font properties directly on the run.
            if (pz0Z.AppendText(controlLabel) is WTextRange txtGAP1)
            {
                txtGAP1.CharacterFormat.Bold = true;
                txtGAP1.CharacterFormat.FontName = "Arial";
                txtGAP1.CharacterFormat.FontSize = 11;
            }
            WTableCell rowZeroCellOne = row0.AddCell();
            rowZeroCellOne.CellFormat.BackColor = Color.FromArgb(204, 236, 252);
            rowZeroCellOne.Width = 408f;
            var pz0O = rowZeroCellOne.AddParagraph();
            pz0O.ApplyStyle("Normal");
            if (pz0O.AppendText("Control Summary Information") is WTextRange txtGAP) 
            { 
                txtGAP.CharacterFormat.Bold = true; 
                txtGAP.CharacterFormat.FontName = "Cambria";
                txtGAP.CharacterFormat.FontSize = 11;

            }

            // GSA Responsible Role
            WTableRow row1 = table.AddRow(true, false);
            WTableCell row1Cell0 = row1.AddCell();
            row1Cell0.Width = 468f;
            row1Cell0.CellFormat.BackColor = Color.Transparent;
            var p1C0 = row1Cell0.AddParagraph();
            List<string> roleNames = new List<string>();

            // The role line is built when there is either a primary role or at least one
            // implementing role; otherwise "(None Provided)" is shown.
            if (normalizedControl.ResponsibleRole != null || normalizedControl.ImplementingRoles.Any())
            {

                if (normalizedControl.ResponsibleRole != null)
                {
                    // The primary role comes first and carries " (primary)". Implementing roles
                    // follow in collection order, giving text such as "Owner (primary), Operator".
                    roleNames.Add(normalizedControl.ResponsibleRole.RoleName + (normalizedControl.ResponsibleRole != null ? " (primary)" : ""));
                }

                // Iterate over the ImplementingRoles collection
                if (normalizedControl.ImplementingRoles.Any())
                {
                    foreach (var implementingRole in normalizedControl.ImplementingRoles)
                    {
                        // Access the Role object and then the RoleName property
                        string roleName = implementingRole.Role.RoleName;

                        // Add the role name to a list
                        roleNames.Add(roleName);
                    }
                }
                // Join the role names into a single string, separated by commas
                string roleNamesString = string.Join(", ", roleNames);
                // The names are joined with ", " into a single run at font size 10.
                if (p1C0.AppendText("Responsible Role: " + roleNamesString) is WTextRange txtGAP2) 
                { 
                    txtGAP2.CharacterFormat.FontName = "Cambria";
                    txtGAP2.CharacterFormat.FontSize = 10;
                };
            }
            else
            {
                if (p1C0.AppendText("Responsible Role: (None Provided)") is WTextRange txtGAP3)
                {
                    txtGAP3.CharacterFormat.FontName = "Cambria";
                    txtGAP3.CharacterFormat.FontSize = 10;
                }
                ;
            }

            p1C0.ApplyStyle("Normal");
            // Each parameter is paired with its display name, which is the
            // `FedRampRev5ParametersRosetta.QuickMap` value if one exists, and the pairs are
            // ordered by `GetSortKey` of that name.
            var sortedParameters = normalizedControl.Parameters
                .Select(p => new
                {
                    OriginalParameter = p,
                    TransformedName = FedRampRev5ParametersRosetta.QuickMap.TryGetValue(p.Name, out var transformed)
                        ? transformed
                        : p.Name
                })
                .OrderBy(x => GetSortKey(x.TransformedName))
                .ToList();

            // Unlike `ReplaceControlValue`, no parameter is skipped; every parameter gets a row.
            foreach (var paramItem in sortedParameters)
            {

                var parameter = paramItem.OriginalParameter;
                var paramKeyName = paramItem.TransformedName;
                // A value equal to its default is shown as blank, leaving just "name: ".
                var paramValue = parameter.ComputedValue == parameter.DefaultValue
                    ? ""
                    : parameter.ComputedValue;
                WTableRow row = table.AddRow(true, false);
                WTableCell rowCell0 = row.AddCell();
                rowCell0.CellFormat.BackColor = Color.Transparent;
                IWParagraph p2C0 = rowCell0.AddParagraph();
                if (p2C0.AppendText(paramKeyName + ": " + paramValue) is WTextRange txtGAP4)
                {
                    txtGAP4.CharacterFormat.FontName = "Cambria";
                    txtGAP4.CharacterFormat.FontSize = 10;
                }
                p2C0.ApplyStyle("Normal");
            }

            // GSA Implementation Status
            WTableRow row2 = table.AddRow(true, false);
            WTableCell rowTwoCellZero = row2.AddCell();
            rowTwoCellZero.CellFormat.BackColor = Color.Transparent;
            IWParagraph pZeroZero = rowTwoCellZero.AddParagraph();
            if (pZeroZero.AppendText("Implementation Status (check all that apply): ") is WTextRange txtGAP5)
            {
                txtGAP5.CharacterFormat.FontName = "Cambria";
                txtGAP5.CharacterFormat.FontSize = 10;
            }
            ;
            pZeroZero.ApplyStyle("Normal");
            // The status checkboxes are added after the label paragraph in the same cell.
            PopulateCheckboxes(rowTwoCellZero, cl, "STATUS", 10);
            pZeroZero.ApplyStyle("Normal");

            // GSA Control Origination 
            WTableRow row3 = table.AddRow(true, false);
            WTableCell rowThreeCellZero = row3.AddCell();
            rowThreeCellZero.CellFormat.BackColor = Color.Transparent;
            IWParagraph pThreeZero = rowThreeCellZero.AddParagraph();
            if (pThreeZero.AppendText("Control Origination (check all that apply): ") is WTextRange txtGAP6)
            {
                txtGAP6.CharacterFormat.FontName = "Cambria";
                txtGAP6.CharacterFormat.FontSize = 10;
            }
            ;
            pThreeZero.ApplyStyle("Normal");
            // Origination checkboxes use the same "-1" rule as `ReplaceControlValue`: ids such as
            // "AC-1" get only the first group.
            PopulateCheckboxes(rowThreeCellZero, cl, ResponsibilityType1, 10);
            var re = new Regex(@"\b\w+-1\b", RegexOptions.None, TimeSpan.FromMilliseconds(5000));
            var match = re.IsMatch(cl);
            if (!match)
            {
                PopulateCheckboxes(rowThreeCellZero, cl, ResponsibilityType2, 10);
            }

            // GSA Control Description
            section.AddParagraph();
            var table2 = section.AddTable();
            table2.TableFormat.IsBreakAcrossPages = false;
            var tOneR0 = table2.AddRow(true, false);
            tOneR0.IsHeader = true;
            var rowZeroCellZeroTwo = tOneR0.AddCell();
            rowZeroCellZeroTwo.CellFormat.BackColor = Color.FromArgb(204, 236, 252);
            rowZeroCellZeroTwo.Width = 468f;
            var p2Top = rowZeroCellZeroTwo.AddParagraph();
            p2Top.ApplyStyle("Normal");
            if (p2Top.AppendText(controlLabel + " What is the solution and how is it implemented?") is WTextRange txtGAP7)
            {
                txtGAP7.CharacterFormat.Bold = true;
                txtGAP7.CharacterFormat.FontName = "Cambria";
                txtGAP7.CharacterFormat.FontSize = 10;
            }

            // Override Control Narrative section
            if (exportFileMetaData.ExportOptions != null && exportFileMetaData.ExportOptions.Contains("overrideParts"))
            {
                // With the "overrideParts" export option, the per-objective rows are skipped and
                // the control-level implementation HTML fills one full-width row.
                var tOneR1 = table2.AddRow(true, false);
                var rowOneCellZeroTwo = tOneR1.AddCell();
                rowOneCellZeroTwo.CellFormat.BackColor = Color.Transparent;
                rowOneCellZeroTwo.Width = 468f;
                var p1Top = rowOneCellZeroTwo.AddParagraph();
                p1Top.ApplyStyle("GSA Table Text");
                p1Top.AppendHTML(XhtmlSanitizer(normalizedControl.Control.Item2?.Implementation ?? string.Empty));
            }
            else {
                // Objectives take precedence over "_smt." part markers. The marker-based layout is
                // used only when the objective list is null or empty.
                if (normalizedControl.Objectives != null && normalizedControl.Objectives.Any())
                {
                    var displayData = new List<ObjectivesInControls>();
                    foreach (var objective in normalizedControl.Objectives)
                    {
                        // Each objective is copied into an `ObjectivesInControls` row so the list
                        // can be sorted by `ObjId`.
                        var objectivesInControls = new ObjectivesInControls
                        {
                            ObjImplementation = objective.OptionDescription,
                            ObjName = objective.ObjectiveName,
                            ObjStatus = objective.Status,
                            ObjDescription = objective.ObjectiveDescription,
                            ObjDescriptionOverride = objective.OptionDescriptionOverride,
                            ObjCloudDescription = objective.OptionCloudDescriptionOverride,
                            ObjCustomerDescription = objective.OptionCustomerDescriptionOverride,
                            ObjId = objective.ObjectiveId
                        };
                       
                    displayData.Add(objectivesInControls);
                    }

                    // `OrderBy` is stable, so objectives with equal ids keep their original order.
                    var sortedData = displayData.OrderBy(item => item.ObjId).ToList();
                    // A lone objective gets no "Part" label cell, and its text cell widens to the
                    // full 468.
                    var isSingleObjective = sortedData.Count == 1;

                    foreach (var objInControl in sortedData)
                    {

                        var tOneR1 = table2.AddRow(true, false);

                        if (!isSingleObjective)
                        {
                            var rowOneCellZero = tOneR1.AddCell();
                            rowOneCellZero.Width = 50f;
                            var p2R1C0 = rowOneCellZero.AddParagraph();
                            // Dots are removed from the objective name; for example, "a.1" becomes
                            // "Part a1:".
                            var p1 = "Part " + objInControl.ObjName.Replace(".", "") + ":";
                            if (p2R1C0.AppendText(p1) is WTextRange txtGAP10)
                            {
                                txtGAP10.CharacterFormat.FontName = "Cambria";
                                txtGAP10.CharacterFormat.FontSize = 10;
                            }
                            p2R1C0.ApplyStyle("Normal");
                        }

                        var rowOneCellOne = tOneR1.AddCell();
                        rowOneCellOne.CellFormat.BackColor = Color.Transparent;
                        rowOneCellOne.Width = isSingleObjective ? 468 : 418;
                        var p2R1C1 = rowOneCellOne.AddParagraph();
                        p2R1C1.ApplyStyle("Normal");

                        var combinedHtmlContent = string.Empty;

                        // When the implementation text equals the description override, the text
                        // is built from the implementation. Otherwise it is built from the
                        // override. Cloud and customer descriptions are appended with a space when
                        // non-empty.
                        if (objInControl.ObjImplementation == objInControl.ObjDescriptionOverride)
                        {
                            combinedHtmlContent = objInControl.ObjImplementation ?? string.Empty;
                            if (!string.IsNullOrEmpty(objInControl.ObjCloudDescription))
                            {
                                combinedHtmlContent += " " + objInControl.ObjCloudDescription;
                            }
                            if (!string.IsNullOrEmpty(objInControl.ObjCustomerDescription))
                            {
                                combinedHtmlContent += " " + objInControl.ObjCustomerDescription;
                            }
                            // This branch passes the combined string to `AppendHTML` as is,
                            // without `XhtmlSanitizer` and without a fallback.
                            p2R1C1.AppendHTML(combinedHtmlContent);

                        }
                        else
                        {

                            combinedHtmlContent = objInControl.ObjDescriptionOverride ?? string.Empty;
                            if (!string.IsNullOrEmpty(objInControl.ObjCloudDescription))
                            {
                                combinedHtmlContent += " " + objInControl.ObjCloudDescription;
                            }
                            if (!string.IsNullOrEmpty(objInControl.ObjCustomerDescription))
                            {
                                combinedHtmlContent += " " + objInControl.ObjCustomerDescription;
                            }
                            // If the sanitized HTML still cannot be appended, the same combined
                            // text is added as plain text, so the row is never left empty because
                            // of a parse failure.
                            try
                            {
                                p2R1C1.AppendHTML(XhtmlSanitizer(combinedHtmlContent));
                            }
                            catch (Exception)
                            {
                                p2R1C1.AppendText(combinedHtmlContent);
                            }
                        }
                    }
                }
                else
                {

                    const string pattern = @"(?<=_smt\.)[a-zA-Z0-9.]+";
                    // A 100 ms timeout bounds the match. A timeout throws and ends in the outer
                    // catch, which leaves the tag in place.
                    var matches = Regex.Matches(origStatementDescription, pattern, RegexOptions.None,
                        TimeSpan.FromMilliseconds(100));
                    if (matches.Any())
                    {
                        // Process each match
                        foreach (Match tag in matches)
                        {
                            var tOneR1 = table2.AddRow(true, false);
                            var rowOneCellZero = tOneR1.AddCell();
                            rowOneCellZero.CellFormat.BackColor = Color.FromArgb(196, 211, 239);
                            rowOneCellZero.Width = 50f;
                            var p2R1C0 = rowOneCellZero.AddParagraph();
                            p2R1C0.ApplyStyle("GSA Table Heading");
                            p2R1C0.AppendText("Part " + tag.Groups[0].Value.Replace(".", ""));
                            var rowOneCellOne = tOneR1.AddCell();
                            rowOneCellOne.CellFormat.BackColor = Color.Transparent;
                            rowOneCellOne.Width = 418f;
                            var p2R1C1 = rowOneCellOne.AddParagraph();
                            p2R1C1.ApplyStyle("GSA Table Text");
                            // As in `ReplaceControlValue`, only the first part's row gets the
                            // implementation HTML, and the remaining rows have empty text cells.
                            if (matches.First() == tag)
                            {
                                p2R1C1.AppendHTML(XhtmlSanitizer(normalizedControl.Control.Item2?.Implementation ?? string.Empty));
                            }
                        }
                    }
                    else
                    {
                        // With neither objectives nor part markers, the sanitized implementation
                        // HTML fills a single 468-wide row.
                        var tOneR1 = table2.AddRow(true, false);
                        {

                            var rowOneCellZero = tOneR1.AddCell();
                            {
                                rowOneCellZero.CellFormat.BackColor = Color.Transparent;
                                rowOneCellZero.Width = 468f;
                                
                                var p2R1C0 = rowOneCellZero.AddParagraph();

                                {
                                    p2R1C0.ApplyStyle("GSA Table Text");
                                    p2R1C0.AppendHTML(XhtmlSanitizer(normalizedControl.Control.Item2?.Implementation ?? string.Empty));
                                }
                            }
                            
                        }
                    }
                }
            }
            // The tag is replaced with the built document using case-insensitive, non-whole-word
            // matching, and the document is then closed.
            _passedDoc.Replace(toReplace, doc, false, false);
            doc.Close();
        }
        catch (Exception ex)
        {
            // Failures, such as a missing template, a regex timeout or bad HTML outside the inner
            // try, are only logged, and `_passedDoc` keeps the tag.
            Console.WriteLine("Error message in ReplaceControlTestValue method:  " + ex.Message + "  Field tag to replace:  " + toReplace + " =>" + ex.StackTrace);
        }
    }

    /// <summary>
    /// Formats a string holding exactly ten digits as "(555) 123-4567", ignoring any non-digit
    /// characters in the input.
    /// </summary>
    public static string FormatPhoneNumber(string unformatted)
    {
        // A null or empty input is returned as it is, so null stays null.
        if (string.IsNullOrEmpty(unformatted))
        {
            return unformatted;
        }

        // Every non-digit is removed, so "555.123.4567" and "555-123-4567" both reduce to
        // "5551234567".
        var rawDigits = new string(unformatted.Where(char.IsDigit).ToArray());

        // Any other digit count, such as eleven digits with a leading country code, returns the
        // input unchanged.
        if (rawDigits.Length != 10)
        {
            return unformatted;
        }

        // The digits are split 3-3-4 into area code, prefix and line number.
        return $"({rawDigits.Substring(0, 3)}) {rawDigits.Substring(3, 3)}-{rawDigits.Substring(6)}";
    }
}
