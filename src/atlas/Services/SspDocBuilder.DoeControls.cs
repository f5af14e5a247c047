/*
 * Builds a Word fragment of control tables, grouped by family, and puts it into _passedDoc where a
 * given placeholder string appears. ReplaceDoeControls reads the shared _controls collection. It
 * cleans each control's description with regexes and fills in parameter values. It then writes a
 * seven-row label/value table per control into a temporary document, which replaces the
 * placeholder text in _passedDoc. Errors are logged to the console and are not rethrown.
 * AddAttachmentsLinks separately appends attachment and evidence links, with file names, to a
 * table cell it is given.
 */
using System.Text.RegularExpressions;
using atlas.Models;
using atlas.Helpers;
using LinkGenerator = atlas.Helpers.LinkGenerator;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Drawing;
using atlas.ViewModels;
using Atlas.ServiceContracts;

namespace atlas.Services;


public partial class SspDocBuilder : ISspDocBuilder
{
    /// <summary>
    /// Returns without touching _passedDoc when _controls is null or empty, so the placeholder text
    /// stays in the output. Any exception outside the per-group handler is logged, and in that case
    /// the placeholder is also left unreplaced.
    /// </summary>
    private void ReplaceDoeControls(String toReplace)
    {
        try
        {
           

            if (_controls == null || !_controls.Any())
            {
                return;
            }
            // LINQ GroupBy keeps groups in the order their family key first appears in _controls,
            // so family sections follow that order, not alphabetical order.
            var implementationSolution = _controls
                .GroupBy(e => e.Value.Control.Item3.Family);


            // Scratch document that holds every generated section; its content is only merged into
            // _passedDoc at the end.
            WordDocument doc =  new WordDocument();
            foreach (var group in implementationSolution)
            {
                // Per-group handler: if a group fails partway, the section and tables already
                // added for it stay in doc. Processing then moves on to the next family.
                try
                {
                    IWSection section3 = doc.AddSection();
                    if (section3 == null)
                    {
                        throw new NullReferenceException("Failed to create a section in the document.");
                    }

                    Console.WriteLine("Processing group: " + group.Key);

                    // An empty paragraph before the family heading gives spacing above it.
                    section3.AddParagraph();
                    IWParagraph paragraph = section3.AddParagraph();
                    if (paragraph == null)
                    {
                        throw new NullReferenceException("Failed to create header paragraph.");
                    }

                    IWTextRange family = paragraph.AppendText(group.Key);
                    if (family == null)
                    {
                        throw new NullReferenceException("Failed to create family text.");
                    }

                    // Family heading is 13 pt in the shared font, coloured RGB(47, 84, 150); the
                    // control tables below use 10 pt.
                    family.CharacterFormat.FontSize = 13;
                    family.CharacterFormat.FontName = wantedFontName;
                    family.CharacterFormat.TextColor = Syncfusion.Drawing.Color.FromArgb(47, 84, 150);
                    section3.AddParagraph();
                    // Both ranges are declared outside the control loop, so they keep their value
                    // from one control to the next within a family. If a later control's
                    // responsibility matches no branch below, typeRespNone still points at the
                    // earlier control's text. The formatting is then reapplied there and the new
                    // Type cell stays empty.
                    IWTextRange? typeAcNone = null;
                    IWTextRange? typeRespNone = null;

                    // Controls within a family are laid out in ascending SortId order.
                    foreach (var ca in group.OrderBy(i => i.Value.Control.Item3.SortId))
                    {
                        IEnumerable<InheritedControls> inheritedControl = ca.Value.InheritedControls;
                        var description = ca.Value.Control.Item3.Description;
                        // Removes smt tokens plus a following dash separator. For example "{{
                        // insert: smt.a }} - Text" becomes "Text": the lazy [^{]*? takes " insert:
                        // ", the optional group takes ".a ", and " - " is consumed. Each Regex
                        // call has a one-second timeout; a timeout exception lands in the
                        // per-group handler.
                        const string pattern = @"\{\{[^{]*?smt(\.[^}]*)?\}\}(?: *- *)?";

                        // Replace all occurrences of the pattern with an empty string

                        description =
                            Regex.Replace(description, pattern, string.Empty, RegexOptions.None,
                                TimeSpan.FromMilliseconds(1000));
                        // Removes a whole list item or list whose only content is an obj token.
                        // For example "<li>{{ insert: obj, x }}</li>" disappears entirely. The
                        // opening and closing tags need not be the same kind.
                        const string pattern1 = @"(?:<li>|<ul>)\s*\{\{([^}]*obj[^}]*)\}\}(?:\s*-)?\s*(?:<\/li>|<\/ul>)";

                        // Replace all occurrences of the pattern with an empty string
                       

                        description =
                            Regex.Replace(description, pattern1, string.Empty, RegexOptions.None,
                                TimeSpan.FromMilliseconds(1000));
                        // Removes any obj tokens still left, plus an optional trailing dash. It
                        // runs after the list pattern so that wrapped tokens go together with
                        // their tags instead of leaving empty "<li></li>" behind.
                        const string pattern2 = @"\{\{([^}]*obj[^}]*)\}\}(?:\s*-)?";

                        // Replace all occurrences of the pattern with an empty string
                       

                        description =
                            Regex.Replace(description, pattern2, string.Empty, RegexOptions.None,
                                TimeSpan.FromMilliseconds(1000));
                        IEnumerable<NormalizedParameter>parameters = ca.Value.Parameters;
                        // Group 1 captures the parameter name. Because [^}]+ is greedy, "{{
                        // insert: param, p1 }}" yields "p1 " with the trailing space, which is why
                        // the comparison below trims it.
                        const string pattern3 = @"\{\{ *insert: *param, *([^}]+) *\}\}";
                        Regex reg = new Regex(pattern3,
                            RegexOptions.None, TimeSpan.FromMilliseconds(1000));
                        // Each pass rewrites only the tokens whose name equals this parameter and
                        // leaves the rest unchanged. With Name "p1" and ComputedValue "30 days",
                        // the token becomes "<b>30 days</b>". With an empty value, the original
                        // token is wrapped in a yellow highlight span instead. Tokens naming no
                        // listed parameter stay as plain text.
                        foreach (var parameter in parameters)
                        {
                            description = reg.Replace(description, match =>
                                match.Groups[1].Value.Trim() == parameter.Name
                                    ? (!string.IsNullOrEmpty(parameter.ComputedValue)
                                        ? $"<b>{parameter.ComputedValue}</b>"
                                        : $"<span style='background-color:yellow'>{match.Value}</span>")
                                    : match.Value);
                        }

                        // Splits a title such as "ac-2(1) - Automated Account Management" into
                        // "ac-2(1)", uppercased to "AC-2(1)" for the ID, and "Automated Account
                        // Management" for the name. When the title does not match, both groups are
                        // empty strings, so the ID and Name cells come out blank.
                        const string pattern4 = @"^([\w.-]+(?:\(\d+\))?)\s*-\s*(.*)$";
                        string title = ca.Value.Control.Item3.Title;

                        var matches = Regex.Match(title, pattern4, RegexOptions.None,
                            TimeSpan.FromMilliseconds(1000));
                        var beginning = matches.Groups[1].Value.ToUpper(); // Caseid
                        var ending = matches.Groups[2].Value; // control name

                        // Each row below receives exactly two cells, a label cell 80 wide and a
                        // value cell 390 wide, all top-aligned with 5 points of spacing before the
                        // text.
                        IWTable Table1 = section3.AddTable();
                        Table1.ApplyStyle(BuiltinTableStyle.TableGrid);
                        WTableRow row1 = Table1.AddRow(true, false);
                        row1.Height = 25;
                        WTableCell aCell = row1.AddCell();
                        aCell.Width = 80;
                        aCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph1 = aCell.AddParagraph();
                        paragraph1.ParagraphFormat.BeforeSpacing = 5;
                        IWTextRange acID = paragraph1.AppendText("Control ID:");
                        acID.CharacterFormat.FontSize = 10;
                        acID.CharacterFormat.FontName = wantedFontName;
                        WTableCell bCell = row1.AddCell();
                        bCell.Width = 390;
                        bCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph11 = bCell.AddParagraph();
                        paragraph11.ParagraphFormat.BeforeSpacing = 5;
                        IWTextRange acIDResponse = paragraph11.AppendText(beginning);
                        acIDResponse.CharacterFormat.FontSize = 10;
                        acIDResponse.CharacterFormat.FontName = wantedFontName;
                        WTableRow row2 = Table1.AddRow(true, false);
                        row2.Height = 25;
                        WTableCell cCell = row2.AddCell();
                        cCell.Width = 80;
                        cCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph2 = cCell.AddParagraph();
                        paragraph2.ParagraphFormat.BeforeSpacing = 5;
                        IWTextRange acName = paragraph2.AppendText("Name:");
                        acName.CharacterFormat.FontSize = 10;
                        acName.CharacterFormat.FontName = wantedFontName;
                        WTableCell dCell = row2.AddCell();
                        dCell.Width = 390;
                        dCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph21 = dCell.AddParagraph();
                        paragraph21.ParagraphFormat.BeforeSpacing = 5;
                        IWTextRange acNameResponse = paragraph21.AppendText(ending);
                        acNameResponse.CharacterFormat.FontSize = 10;
                        acNameResponse.CharacterFormat.FontName = wantedFontName;
                        WTableRow row3 = Table1.AddRow(true, false);
                        row3.Height = 25;
                        WTableCell eCell = row3.AddCell();
                        eCell.Width = 80;
                        eCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph3 = eCell.AddParagraph();
                        paragraph3.ParagraphFormat.BeforeSpacing = 5;
                        IWTextRange acRequirement = paragraph3.AppendText("Requirement:");
                        acRequirement.CharacterFormat.FontSize = 10;
                        acRequirement.CharacterFormat.FontName = wantedFontName;
                        WTableCell fCell = row3.AddCell();
                        fCell.Width = 390;
                        fCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph31 = fCell.AddParagraph();
                        paragraph31.ParagraphFormat.BeforeSpacing = 5;
                        // The cleaned description goes through XhtmlSanitizer before AppendHTML
                        // parses it as markup. This is how the bold and highlight spans added in
                        // the parameter step show up as formatting.
                        paragraph31.AppendHTML(XhtmlSanitizer(description));
                        WTableRow row4 = Table1.AddRow(true, false);
                        row4.Height = 25;
                        WTableCell gCell = row4.AddCell();
                        gCell.Width = 80;
                        gCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph4 = gCell.AddParagraph();
                        paragraph4.ParagraphFormat.BeforeSpacing = 5;

                        IWTextRange acSource = paragraph4.AppendText("Source:");

                        acSource.CharacterFormat.FontSize = 10;
                        acSource.CharacterFormat.FontName = wantedFontName;

                        WTableCell hCell = row4.AddCell();
                        hCell.Width = 390;
                        hCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph41 = hCell.AddParagraph();
                        paragraph41.ParagraphFormat.BeforeSpacing = 5;
                        IWTextRange? acSourceResponse;
                        // ControlSource maps to a one-letter code: Baseline B, Inherited I,
                        // Overlay O, Tailored T. Every other value falls to the default and gives
                        // "Not Applicable", so acSourceResponse is always assigned before it is
                        // formatted.
                        switch (ca.Value.Control.Item2.ControlSource)
                        {
                            case "Baseline":
                                acSourceResponse = paragraph41.AppendText("B");
                                break;
                            case "Inherited":
                                acSourceResponse = paragraph41.AppendText("I");
                                break;
                            case "Overlay":
                                acSourceResponse = paragraph41.AppendText("O");
                                break;
                            case "Tailored":
                                acSourceResponse = paragraph41.AppendText("T");
                                break;
                            default:
                                acSourceResponse = paragraph41.AppendText("Not Applicable");
                                break;
                        }

                        acSourceResponse.CharacterFormat.FontSize = 10;
                        acSourceResponse.CharacterFormat.FontName = wantedFontName;
                        WTableRow row5 = Table1.AddRow(true, false);
                        row5.Height = 25;
                        WTableCell iCell = row5.AddCell();
                        iCell.Width = 80;
                        iCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph5 = iCell.AddParagraph();
                        paragraph5.ParagraphFormat.BeforeSpacing = 5;
                        IWTextRange acType = paragraph5.AppendText("Type:");
                        acType.CharacterFormat.FontSize = 10;
                        acType.CharacterFormat.FontName = wantedFontName;
                        WTableCell jCell = row5.AddCell();
                        jCell.Width = 390;
                        jCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph51 = jCell.AddParagraph();
                        paragraph51.ParagraphFormat.BeforeSpacing = 5;
                        // Responsibility maps to C for Inherited or Shared, S for the Provider and
                        // Customer variants, and H for Hybrid. Any other value writes nothing into
                        // the Type cell.
                        if (ca.Value.Control.Item2.Responsibility == "Inherited" ||
                            ca.Value.Control.Item2.Responsibility == "Shared")
                        {
                            typeRespNone = paragraph51.AppendText("C");
                        }
                        else if (ca.Value.Control.Item2.Responsibility == "Provider" ||
                                 ca.Value.Control.Item2.Responsibility == "Provider (System Specific)" ||
                                 ca.Value.Control.Item2.Responsibility == "Customer" ||
                                 ca.Value.Control.Item2.Responsibility == "Customer Configured")
                        {
                            typeRespNone = paragraph51.AppendText("S");
                        }
                        else if (ca.Value.Control.Item2.Responsibility == "Hybrid")
                        {
                            typeRespNone = paragraph51.AppendText("H");
                        }

                        if (typeRespNone != null)
                        {
                            typeRespNone.CharacterFormat.FontSize = 10;
                            typeRespNone.CharacterFormat.FontName = wantedFontName;
                        }

                        WTableRow row6 = Table1.AddRow(true, false);
                        row6.Height = 25;
                        WTableCell kCell = row6.AddCell();
                        kCell.Width = 80;
                        kCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph6 = kCell.AddParagraph();
                        paragraph6.ParagraphFormat.BeforeSpacing = 5;
                        IWTextRange acStatus = paragraph6.AppendText("Status:");
                        acStatus.CharacterFormat.FontSize = 10;
                        acStatus.CharacterFormat.FontName = wantedFontName;
                        WTableCell lCell = row6.AddCell();
                        lCell.Width = 390;
                        lCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph61 = lCell.AddParagraph();
                        paragraph61.ParagraphFormat.BeforeSpacing = 5;

                        // The status cell text comes from GetStatusAbbreviations, which combines
                        // the control status with its objectives.
                        var statusString = GetStatusAbbreviations(ca.Value.Control.Item2.Status,
                            ca.Value.Objectives);

                        typeAcNone = paragraph61.AppendText(statusString);

                        if (typeAcNone != null)
                        {
                            typeAcNone.CharacterFormat.FontSize = 10;
                            typeAcNone.CharacterFormat.FontName = wantedFontName;
                        }

                        WTableRow row7 = Table1.AddRow(true, false);
                        row7.Height = 25;
                        WTableCell mCell = row7.AddCell();
                        mCell.Width = 80;
                        mCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph7 = mCell.AddParagraph();
                        paragraph7.ParagraphFormat.BeforeSpacing = 5;
                        IWTextRange acImp = paragraph7.AppendText("Implementation:");
                        acImp.CharacterFormat.FontSize = 10;
                        acImp.CharacterFormat.FontName = wantedFontName;
                        WTableCell nCell = row7.AddCell();
                        nCell.Width = 390;
                        nCell.CellFormat.VerticalAlignment = VerticalAlignment.Top;
                        IWParagraph paragraph71 = nCell.AddParagraph();
                        paragraph71.ParagraphFormat.BeforeSpacing = 5;

                        // Only the first inherited control is used, even when there are several.
                        var innucOne = inheritedControl.FirstOrDefault();
                        

                        
                        // With an inherited control, both statements are labelled, sanitized
                        // separately and appended as one HTML string, inherited first. Without
                        // one, only the system implementation is written, with no label.
                        if (innucOne != null)
                        {
                            var inheritedImpl = $"Inherited Implementation Statement: {innucOne.InheritedControl.Implementation}";

                            var systemImpl = $"System Implementation Statement: {ca.Value.Control.Item2.Implementation}";
                            var inheritedImplSanitized =
                                XhtmlSanitizer(inheritedImpl);
                            var systemImplSanitized =
                                XhtmlSanitizer(systemImpl);

                            paragraph71.AppendHTML(inheritedImplSanitized + systemImplSanitized);

                        }
                        else
                        {
                            paragraph71.AppendHTML(XhtmlSanitizer(ca.Value.Control.Item2.Implementation));
                        }

                        // An empty paragraph after each table separates it from the next control's
                        // table.
                        section3.AddParagraph();
                    }
                }
                catch (Exception ex)
                {
                    // Logs the failing family and stack trace; the remaining families are still
                    // processed.
                    Console.WriteLine("Error adding paragraph or setting family text for group: " + group.Key +
                                      ". Exception: " + ex.Message);
                    Console.WriteLine("Stack Trace: " + ex.StackTrace);
                }
            }

            // Replaces occurrences of the placeholder in _passedDoc with the content of doc; the
            // two false flags turn off case-sensitive and whole-word matching. doc is closed only
            // after this call has used it.
            _passedDoc.Replace(toReplace, doc, false, false);
            doc.Close();
            
        }
        catch (Exception ex)
        {
            // Catches failures outside the group loop, such as the grouping itself or the final
            // Replace, and logs them together with the placeholder tag.
            Console.WriteLine("Error message in ReplaceDOEControls method: " + ex.Message + "  Field tag to replace:  " + toReplace + " =>" + ex.StackTrace);
        }
    }

    /// <summary>
    /// Adds an "Attachments:" link and an "Evidence:" link to the given cell, each only when its
    /// collection is non-empty. Both links are built as _baseUrl + "/" + the LinkGenerator output
    /// for the control's Item1 under "controls", so they open the same control page.
    /// </summary>
    private void AddAttachmentsLinks(WTableCell tblCell, NormalizedControls scControl)
    {
        if (scControl.Attachments.Any())
        {
            IWParagraph tempAP = tblCell.AddParagraph();
            tempAP.AppendHyperlink(_baseUrl + "/" + new LinkGenerator().Generate(scControl.Control.Item1, "controls", _baseUrl),
                "Attachments:", HyperlinkType.WebLink);
            // All attachment names go into this one paragraph, each prefixed with "\r\n" so that
            // every name starts on its own line.
            IWParagraph tempAPTxt = tblCell.AddParagraph();
            foreach (var file in scControl.Attachments)
            {
                // Files with an empty FullPath are skipped. The heading link is still added when
                // every file is skipped, as long as the collection has any items.
                if (!string.IsNullOrEmpty(file.FullPath))
                {
                    tempAPTxt.AppendHTML(XhtmlSanitizer("\r\n" + file.TrustedDisplayName));
                }
            }
        }

        if (scControl.Evidence.Any())
        {
            IWParagraph tempE = tblCell.AddParagraph();
            tempE.AppendHyperlink(_baseUrl + "/" + new LinkGenerator().Generate(scControl.Control.Item1, "controls", _baseUrl),
                "\r\nEvidence:", HyperlinkType.WebLink);
            IWParagraph tempT = tblCell.AddParagraph();
            foreach (var file in scControl.Evidence)
            {
                if (!string.IsNullOrEmpty(file.FullPath))
                {
                    // Evidence names follow the same pattern as attachments: one shared paragraph,
                    // one "\r\n"-prefixed display name per file that has a FullPath, each
                    // sanitized before AppendHTML.
                    tempT.AppendHTML(XhtmlSanitizer("\r\n" + file.TrustedDisplayName));
                }
            }
        }
    }
}
