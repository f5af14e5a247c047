/*
 * Writes one control's block into a Word section with Syncfusion DocIO. It adds a borderless
 * header table holding the bold, uppercased control id and the component name cut from the title.
 * It then adds a borderless row of three checkboxes, ticked from the control's status. It ends
 * with an empty paragraph. Because `control` is dynamic, its members are resolved only at runtime.
 */
using System;
using Atlas.ServiceContracts;
using Atlas.Domain;
using Syncfusion.DocIO.DLS;
using System.Text.RegularExpressions;

namespace atlas.Services
{
    public partial class SspDocBuilder : ISspDocBuilder
    {
        private static void HandleComponentControlData(dynamic control, IWSection section)
        {
            // The lookbehind starts the match right after the first "- ", and `.+` runs to the end
            // of that line. For example, "AC-2 - Account Management" yields "Account Management".
            // With no "- " there is no match, and `component` becomes an empty string. A match
            // taking over five seconds throws a timeout exception.
            var componentRegex = new Regex(@"(?<=- )(.+)", RegexOptions.None, TimeSpan.FromMilliseconds(5000));
            var componentMatch = componentRegex.Match(control.Title);
            var component = componentMatch.Groups[1].Value;

            // The header row has two cells with widths of 55 and 420, which set the id and name
            // columns.
            IWTable cs57Table = section.AddTable();
            cs57Table.ApplyStyle(BuiltinTableStyle.TableGrid);
            cs57Table.TableFormat.Borders.BorderType = BorderStyle.Cleared;
            WTableRow cs57Row1 = cs57Table.AddRow(true, false);
            WTableCell cs57nAcronymHeadCell = cs57Row1.AddCell();
            cs57nAcronymHeadCell.Width = 55;
            WTableCell cs57nameHeadCell = cs57Row1.AddCell();
            cs57nameHeadCell.Width = 420;

            IWParagraph cs57ComponentParagraph = cs57nAcronymHeadCell.AddParagraph();
            // If `ControlId` is null, the call fails at runtime instead of writing empty text.
            var cs57ComponentText = cs57ComponentParagraph.AppendText(control.ControlId.ToUpper());
            cs57ComponentText.CharacterFormat.Bold = true;
            IWParagraph cs57ComponentParagraphName = cs57nameHeadCell.AddParagraph();
            cs57ComponentParagraphName.AppendText(component);
            cs57ComponentParagraphName.AppendBreak(BreakType.LineBreak);

            IWTable cs57Table2 = section.AddTable();
            cs57Table2.ApplyStyle(BuiltinTableStyle.TableGrid);
            cs57Table2.TableFormat.Borders.BorderType = BorderStyle.Cleared;
            WTableRow cs57Row2 = cs57Table2.AddRow(true, false);
            WTableCell impelementedCell = cs57Row2.AddCell();
            WTableCell plannedImplCell = cs57Row2.AddCell();
            WTableCell notApplicableCell = cs57Row2.AddCell();

            // "Implemented" Checkbox
            string checkboxLabel1 = " Implemented";

            IWParagraph cs57nImpelementedPara = impelementedCell.AddParagraph();
            IInlineContentControl cs57NCheckbox1 = cs57nImpelementedPara.AppendInlineContentControl(ContentControlType.CheckBox);
            // Status checks are exact, case-sensitive string comparisons. Any other value leaves
            // all three boxes unchecked.
            if (control.Status == "Fully Implemented") cs57NCheckbox1.ContentControlProperties.IsChecked = true;
            cs57nImpelementedPara.AppendText(checkboxLabel1);

            // "Planned to be Implemented" Checkbox
            string checkboxLabel2 = " Planned to be Implemented";

            IWParagraph cs57NPlannedImplPara = plannedImplCell.AddParagraph();
            IInlineContentControl cs57NCheckbox2 = cs57NPlannedImplPara.AppendInlineContentControl(ContentControlType.CheckBox);
            // A "Partially Implemented" status ticks the "Planned to be Implemented" box.
            if (control.Status == "Partially Implemented") cs57NCheckbox2.ContentControlProperties.IsChecked = true;
            cs57NPlannedImplPara.AppendText(checkboxLabel2);

            // "Not Applicable" Checkbox
            string checkboxLabel3 = " Not Applicable";

            IWParagraph cs57NNotApplicablePara = notApplicableCell.AddParagraph();
            IInlineContentControl cs57NCheckbox3 = cs57NNotApplicablePara.AppendInlineContentControl(ContentControlType.CheckBox);
            if (control.Status == "Not Applicable") cs57NCheckbox3.ContentControlProperties.IsChecked = true;
            cs57NNotApplicablePara.AppendText(checkboxLabel3);
            // Adds an empty paragraph to separate this block from whatever is added to the section
            // next.
            section.AddParagraph(); //line break
        }
    }
}
