using Atlas.ServiceContracts;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIORenderer;
using Syncfusion.Pdf;
using System.Text.RegularExpressions;
using atlas.ViewModels;

namespace atlas.Services
{
    public partial class SspDocBuilder : ISspDocBuilder
    {
        private static void HandleSspControlData(KeyValuePair<string, NormalizedControls> control, IWSection section)
        {


            // Control Family - Find a pattern that matches "- <Anything>".  
            // Example: "AC Family: Assessment, Authorization, and Monitoring - Assessments (CA-1)"
            // In the above, " - Assessments is matched, and (Group 1) captures 'Assessments'
            string controlFamilyPattern = @"(?<=- )(.+)";
            Regex controlFamilyRegex = new(controlFamilyPattern, RegexOptions.None, TimeSpan.FromMilliseconds(5000));
            // The lookbehind starts the match after the first "- " and the greedy group runs to
            // the end of the line, so any trailing text such as a parenthesised id is kept. A
            // title with no "- " gives an empty family, not an exception. A match slower than the
            // 5-second timeout throws.
            Match controlFamilyMatch = controlFamilyRegex.Match(control.Value.Control.Item3.Title);
            string controlFamily = controlFamilyMatch.Groups[1].Value; // The first group [1] is "Assessments"

            // ------------------------  
            // BODY CONTENT (section)
            // ------------------------  

            section.AddParagraph();

            // ------------------------
            // Control Family Table 
            // ------------------------

            // Add a table and add a blank row then add two cells to the blank row 
            IWTable controlFamilyTable = section.AddTable();
            controlFamilyTable.ApplyStyle(BuiltinTableStyle.TableGrid);
            // This runs after ApplyStyle so that the grid style's borders are removed rather than
            // reinstated.
            controlFamilyTable.TableFormat.Borders.BorderType = BorderStyle.Cleared;
            // With autoPopulateCells set to false the row starts with no cells, so each cell must
            // be added explicitly below.
            WTableRow controlFamilyTableRow = controlFamilyTable.AddRow(true, false);
            WTableCell cell1 = controlFamilyTableRow.AddCell();
            // Widths are in points. The 55/420 split keeps the short id column narrow beside the
            // family text.
            cell1.Width = 55;
            WTableCell cell2 = controlFamilyTableRow.AddCell();
            cell2.Width = 420;

            //Add Control-Id & make bold text
            IWParagraph paragraph1 = cell1.AddParagraph();
            IWTextRange txtRange1 = paragraph1.AppendText($"{control.Value.Control.Item3.ControlId.ToUpper()}");
            txtRange1.CharacterFormat.Bold = true;

            //Add control family
            IWParagraph paragraph2 = cell2.AddParagraph();
            paragraph2.AppendText($"{controlFamily}");
            paragraph2.AppendBreak(BreakType.LineBreak);


            // ------------------------
            // Control Implementation
            // ------------------------

            // Get control implementation content
            IWParagraph paragraph3 = section.AddParagraph();

            // Remove the break line tags in the content
            String text = control.Value.Control.Item2.Implementation;
            var pattern = "<br>";
            // These literal patterns are case-sensitive, so variants such as "<BR>" or "<br/>"
            // stay in the text.
            text = System.Text.RegularExpressions.Regex.Replace(text, pattern, "", RegexOptions.None, TimeSpan.FromMilliseconds(1000));

            //replace <h2> tags from content value with a <p> tag and bold
            pattern = "<h2>Implementation Summary</h2>";
            var replace = "<p><b>Implementation Summary</b></p>";
            // Only this exact heading text is rewritten. Any other <h2> heading reaches AppendHTML
            // unchanged.
            text = System.Text.RegularExpressions.Regex.Replace(text, pattern, replace, RegexOptions.None, TimeSpan.FromMilliseconds(1000));

            //replace <h2> tags from content value with a <p> tag and bold
            pattern = "<h2>Implementation Status</h2>";
            replace = "<p><b>Implementation Status</b></p>";
            text = System.Text.RegularExpressions.Regex.Replace(text, pattern, replace, RegexOptions.None, TimeSpan.FromMilliseconds(1000));


            try
            {
                // A failure here is only logged and swallowed, so the status table is still built
                // for this control. paragraph3 may be left empty or partly filled.
                paragraph3.AppendHTML(text);
            }
            catch (Exception e)
            {
                Console.WriteLine($"Error adding paragraph or setting family text for control: {control.Key}. Exception: {e.Message}");
                Console.WriteLine($"Stack Trace: {e.StackTrace}");
            }

            // ---------------------------------
            // Control Status Check Boxes Table
            // ---------------------------------
            section.AddParagraph();
            // Add a table to the document and add a blank row with three cells(implemented, planned, not-applicable)
            IWTable statusCheckBoxTable = section.AddTable();
            statusCheckBoxTable.ApplyStyle(BuiltinTableStyle.TableGrid);
            statusCheckBoxTable.TableFormat.Borders.BorderType = BorderStyle.Cleared;
            WTableRow statusRow = statusCheckBoxTable.AddRow(true, false);
            WTableCell cell3a = statusRow.AddCell();
            WTableCell cell3b = statusRow.AddCell();
            WTableCell cell3c = statusRow.AddCell();
            string txt3a = " Implemented";
            string txt3b = " Planned to be Implemented";
            string txt3c = " Not Applicable";

            // Add checkbox to implemented cell if control status is 'Fully Implemented'
            IWParagraph paragraph3a = cell3a.AddParagraph();
            // The checkbox is inserted before the label text, so it appears to the left of it.
            IInlineContentControl chk3a = paragraph3a.AppendInlineContentControl(ContentControlType.CheckBox);
            // The status match is exact and case-sensitive. Any other status leaves all three
            // boxes unchecked, and at most one box is ever checked.
            if (control.Value.Control.Item2.Status == "Fully Implemented")
            {
                chk3a.ContentControlProperties.IsChecked = true;
            }
            paragraph3a.AppendText(txt3a);

            // Add checkbox to planned if control status is 'Planned'
            IWParagraph paragraph3b = cell3b.AddParagraph();
            IInlineContentControl chk3b = paragraph3b.AppendInlineContentControl(ContentControlType.CheckBox);
            if (control.Value.Control.Item2.Status == "Planned")
            {
                chk3b.ContentControlProperties.IsChecked = true;
            }
            paragraph3b.AppendText(txt3b);

            // Add checkbox to not applicable if control status is 'Not Applicable'
            IWParagraph paragraph3c = cell3c.AddParagraph();
            IInlineContentControl chk3c = paragraph3c.AppendInlineContentControl(ContentControlType.CheckBox);
            if (control.Value.Control.Item2.Status == "Not Applicable")
            {
                chk3c.ContentControlProperties.IsChecked = true;
            }
            paragraph3c.AppendText(txt3c);
            // The trailing empty paragraph keeps the next control's table from joining this one.
            section.AddParagraph();
        }
    }
}
