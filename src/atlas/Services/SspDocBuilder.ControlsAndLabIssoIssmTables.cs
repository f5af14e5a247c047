/*
 * Builds the controls section and the ISSO and ISSM contact sections of a Word security plan. Each
 * section is assembled in a scratch DocIO document, and that document's content then replaces a
 * tag string in the shared _passedDoc. ReplaceControls walks _controls family by family, cleans
 * each control's HTML description, fills parameter tags from inherited and own parameters, and
 * emits one grid table per control. StripStyleAttributes removes inline styles from HTML before it
 * is appended, and FontUpdate resets paragraph text to Times New Roman after the replacement. Each
 * replace method catches and logs its own exceptions to the console, so a failure does not stop
 * the export.
 */
using Atlas.Application.Interfaces;
using atlas.Models;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using HtmlAgilityPack;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System.Xml.Linq;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIORenderer;
using Syncfusion.Drawing;
using System.Text.RegularExpressions;
using Atlas.Application.Models;

namespace atlas.Services
{
    public partial class SspDocBuilder : ISspDocBuilder
    {
        /// <summary>
        /// Renders every entry of _controls into tables and substitutes them for the toReplace tag
        /// in _passedDoc. It awaits the control implementation service for inherited parameter
        /// values, so the method yields once per control that has an inherited control.
        /// </summary>
        private async Task ReplaceControls(string toReplace)
        {
            // Any exception in here is logged by the outer catch. That includes a regex timeout, a
            // failed service call or a parse error inside the HTML helpers. If it happens before
            // the Replace call, the tag text in _passedDoc is left as it was.
            try
            {
                // Scratch document with a single section. All headings, tables and spacer
                // paragraphs go into it, and its whole content is then copied over the tag in one
                // Replace call.
                WordDocument newDocument = new WordDocument();
                IWSection newDocumentSection = newDocument.AddSection();

                //Group the controls by their Family then sort by control number
                IEnumerable<IGrouping<string, KeyValuePair<string, NormalizedControls>>> grouping = _controls.GroupBy(e => e.Value.Control.Item3.Family);


                // Families come out in the order GroupBy first meets them in _controls. Within
                // each family, controls are ordered by SortId.
                foreach (var families in grouping)
                {
                    // Each family gets a blank paragraph, then a Heading2 paragraph with the
                    // family name in 13pt blue Times New Roman, then another blank paragraph.
                    newDocumentSection.AddParagraph();
                    var paragraph = newDocumentSection.AddParagraph();
                    paragraph.ApplyStyle(BuiltinStyle.Heading2);
                    var paragraphText = paragraph.AppendText(families.Key);
                    paragraphText.CharacterFormat.FontSize = 13f;
                    paragraphText.CharacterFormat.TextColor = Color.FromArgb(47, 84, 150);
                    paragraphText.CharacterFormat.FontName = "Times New Roman";
                    newDocumentSection.AddParagraph();

                    // SortId, not the title text, decides the order in which controls in a family
                    // are written.
                    foreach (var controlGroup in families.OrderBy(e => e.Value.Control.Item3.SortId))
                    {
                        var inheritedControls = controlGroup.Value.InheritedControls;
                        var description = controlGroup.Value.Control.Item3.Description;
                        // Removes {{...smt...}} placeholder tags, including an optional trailing "
                        // - ", from the raw description. Each regex call has a one second timeout.
                        // A timeout throws, and the outer catch then abandons the whole controls
                        // section.
                        var cleaned = Regex.Replace(description, @"\{\{[^{]*?smt(\.[^}]*)?\}\}(?: *- *)?", "", RegexOptions.None, TimeSpan.FromMilliseconds(1000));
                        // Removes a {{...obj...}} tag that sits alone between an opening <li> or
                        // <ul> and a closing </li> or </ul>, together with those wrapping tags.
                        // This runs before the next pattern so that no empty list items are left
                        // behind.
                        cleaned = Regex.Replace(cleaned, @"(?:<li>|<ul>)\s*\{\{([^}]*obj[^}]*)\}\}(?:\s*-)?\s*(?:<\/li>|<\/ul>)", "", RegexOptions.None, TimeSpan.FromMilliseconds(1000));
                        // Removes any {{...obj...}} tags still left inside running text, with an
                        // optional trailing dash.
                        cleaned = Regex.Replace(cleaned, @"\{\{([^}]*obj[^}]*)\}\}(?:\s*-)?", "", RegexOptions.None, TimeSpan.FromMilliseconds(1000));
                        // replace {{ insert: param, <param-id }} tags with bolded parameter values
                        IEnumerable<NormalizedParameter> param = controlGroup.Value.Parameters;
                        // Matches tags such as "{{ insert: param, ac-1_prm_1 }}". Group 1 captures
                        // the id, here "ac-1_prm_1 ", which callers trim before comparing.
                        Regex parameterRegex = new Regex(@"\{\{ *insert: *param, *([^}]+) *\}\}", RegexOptions.None, TimeSpan.FromMilliseconds(5000));

                        // Only the first inherited control is ever consulted, both here and in
                        // every later inherited branch.
                        if (inheritedControls.Any())
                        {
                            // Inherited parameter values are applied before the control's own
                            // parameters. A tag filled here no longer matches the regex, so the
                            // inherited value wins over the control's own value.
                            if (inheritedControls.First()?.InheritedControl != null)
                            {
                                // The id falls back to 0 only when First() is null. The call uses
                                // CancellationToken.None, so it cannot be cancelled from this
                                // method.
                                var paramResults = await _controlImplementationService.GetParameterDetailsByControlImplementation((inheritedControls.First()?.InheritedControlId ?? 0), CancellationToken.None);
                                if (paramResults != null)
                                {
                                    // Each inherited parameter makes its own full pass over the
                                    // text, replacing only the tags whose trimmed id equals that
                                    // parameter's ParameterId.
                                    foreach (ParameterDetails parameter in paramResults)
                                    {
                                        // A parameter whose value is blank after trimming is
                                        // skipped, so its tag is left for the control's own
                                        // parameters to fill. A null Value is treated as
                                        // blank.
                                        if (parameter.Parameter != null && !string.IsNullOrEmpty(parameter.Parameter.Value?.Trim()))
                                        {
                                            // For example, with ParameterId "ac-1_prm_1" and Value
                                            // "30 days", the tag "{{ insert: param, ac-1_prm_1 }}"
                                            // becomes "<b>30 days</b>", while other tags are
                                            // returned untouched.
                                            cleaned = parameterRegex.Replace(cleaned, match =>
                                            {
                                                string paramName = match.Groups[1].Value.Trim();
                                                if (paramName == parameter.ParameterId)
                                                {
                                                    return "<b>" + parameter.Parameter.Value + "</b>";
                                                }
                                                else
                                                {
                                                    return match.Value;
                                                }
                                            });
                                        }
                                    }
                                }
                            }
                        }

                        // Fills the remaining tags by matching each trimmed id against the
                        // parameter's Name. A match with a ComputedValue becomes bold text. A
                        // match whose ComputedValue is null or empty keeps its original tag,
                        // wrapped in a yellow background span so the gap stands out in the output.
                        foreach (NormalizedParameter parameter in param)
                        {
                            cleaned = parameterRegex.Replace(cleaned, match =>
                            {
                                return match.Groups[1].Value.Trim() == parameter.Name
                                    ? (!string.IsNullOrEmpty(parameter.ComputedValue)
                                        ? "<b>" + parameter.ComputedValue + "</b>"
                                        : "<span style='background-color:yellow'>" + match.Value + "</span>")
                                    : match.Value;
                            });


                        }

                        //create WTable 
                        string pattern = @"^([\w.-]+(?:\(\d+\))?)\s*-\s*(.*)$";
                        // Number and name come from a title shaped like "ac-2(1) - Automated
                        // Account Management". Group 1 gives "ac-2(1)", uppercased to "AC-2(1)",
                        // and group 2 gives "Automated Account Management". If the title does not
                        // match the pattern, both groups are empty, so both cells are left blank.
                        string controlNumber;
                        string controlTitle;
                        // With an inherited control, its own Control's title is preferred. The
                        // normalized control's title is used only when that Control is missing.
                        if (inheritedControls.Any())
                        {
                            string controlTitleSrc;
                            if (inheritedControls.First()?.InheritedControl?.Control != null)
                            {
                                controlTitleSrc = inheritedControls.First().InheritedControl.Control.Title!;
                            }
                            else
                            {
                                controlTitleSrc = controlGroup.Value.Control.Item3.Title;
                            }
                            Match m = Regex.Match(controlTitleSrc, pattern);
                            controlNumber = m.Groups[1].Value.ToUpper();
                            controlTitle = m.Groups[2].Value;

                        }
                        else
                        {
                            var src = controlGroup.Value.Control.Item3.Title;
                            Match m = Regex.Match(src, pattern);
                            controlNumber = m.Groups[1].Value.ToUpper();
                            controlTitle = m.Groups[2].Value;
                        }


                        //Add Word table
                        IWTable wtable = newDocumentSection.AddTable();
                        // Each control gets its own TableGrid table. Label rows have a 115pt label
                        // cell and a 355pt value cell. Section rows use one 470pt cell, so both
                        // layouts span the same total width.
                        wtable.ApplyStyle(BuiltinTableStyle.TableGrid);

                        // The rows are added in this order: number, name, type, status,
                        // description heading and body, implementation heading and body, artifacts
                        // heading and body. Changing the order of the AddRow calls reorders the
                        // table.
                        WTableRow controlNumber_Row = wtable.AddRow(true);
                        controlNumber_Row.Height = 25f;
                        WTableCell controlNumber_HeadingCell = controlNumber_Row.AddCell();
                        controlNumber_HeadingCell.Width = 115f;
                        controlNumber_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        IWParagraph para1 = controlNumber_HeadingCell.AddParagraph();
                        IWTextRange controlNumber_Heading = para1.AppendText("Control Number:");
                        controlNumber_Heading.CharacterFormat.FontSize = 10f;
                        controlNumber_Heading.CharacterFormat.Bold = true;

                        WTableCell controlNumberHeaderCell = controlNumber_Row.AddCell();
                        controlNumberHeaderCell.Width = 355f;
                        controlNumberHeaderCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        IWParagraph controlNumber_DescriptionParagraph = controlNumberHeaderCell.AddParagraph();
                        IWTextRange controlNumberText = controlNumber_DescriptionParagraph.AppendText($"{controlNumber}");
                        controlNumberText.CharacterFormat.FontSize = 10f;

                        WTableRow controlName_Row = wtable.AddRow(true);
                        controlName_Row.Height = 25f;
                        WTableCell controlName_HeadingCell = controlName_Row.AddCell();
                        controlName_HeadingCell.Width = 115f;
                        controlName_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        IWParagraph para2 = controlName_HeadingCell.AddParagraph();
                        IWTextRange controlName_Heading = para2.AppendText("Control Name:");
                        controlName_Heading.CharacterFormat.FontSize = 10f;
                        controlName_Heading.CharacterFormat.Bold = true;

                        WTableCell controlNameHeaderCell = controlName_Row.AddCell();
                        controlNameHeaderCell.Width = 355f;
                        controlNameHeaderCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        IWParagraph controlName_DescriptionParagraph = controlNameHeaderCell.AddParagraph();
                        IWTextRange controlNameText = controlName_DescriptionParagraph.AppendText($"{controlTitle}");
                        controlNameText.CharacterFormat.FontSize = 10f;

                        WTableRow controlType_Row = wtable.AddRow(true);
                        controlType_Row.Height = 25f;
                        WTableCell controlType_HeadingCell = controlType_Row.AddCell();
                        controlType_HeadingCell.Width = 115f;

                        controlType_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        IWParagraph para3 = controlType_HeadingCell.AddParagraph();
                        IWTextRange controlType_Heading = para3.AppendText("Control Type:");
                        controlType_Heading.CharacterFormat.FontSize = 10f;
                        controlType_Heading.CharacterFormat.Bold = true;

                        WTableCell controlTypeHeaderCell = controlType_Row.AddCell();
                        controlTypeHeaderCell.Width = 355f;
                        controlTypeHeaderCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        IWParagraph controlType_DescriptionParagraph = controlTypeHeaderCell.AddParagraph();
                        // The type comes from the inherited control's Responsibility when there is
                        // one, otherwise from the control's own Responsibility. A comma-joined
                        // value such as "Shared,System" is shown as "Shared, System". If neither
                        // applies, the value cell is left empty.
                        if (inheritedControls.Any() && inheritedControls.First()?.InheritedControl != null)
                        {
                            IWTextRange controlType = controlType_DescriptionParagraph.AppendText(inheritedControls.First().InheritedControl.Responsibility?.Replace(",", ", "));
                            controlType.CharacterFormat.FontSize = 10f;
                        }
                        else if (controlGroup.Value.Control.Item2.Responsibility != null)
                        {
                            IWTextRange controlType = controlType_DescriptionParagraph.AppendText(controlGroup.Value.Control.Item2.Responsibility?.Replace(",", ", "));
                            controlType.CharacterFormat.FontSize = 10f;
                        };

                        WTableRow controlStatus_Row = wtable.AddRow(true);
                        controlStatus_Row.Height = 25f;
                        WTableCell controlStatus_HeadingCell = controlStatus_Row.AddCell();
                        controlStatus_HeadingCell.Width = 115f;

                        controlStatus_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        IWParagraph para4 = controlStatus_HeadingCell.AddParagraph();
                        IWTextRange controlStatus_Heading = para4.AppendText("Implementation Status:");
                        controlStatus_Heading.CharacterFormat.FontSize = 10f;
                        controlStatus_Heading.CharacterFormat.Bold = true;

                        WTableCell controlStatusHeaderCell = controlStatus_Row.AddCell();
                        controlStatusHeaderCell.Width = 355f;
                        controlStatusHeaderCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        IWParagraph controlStatus_DescriptionParagraph = controlStatusHeaderCell.AddParagraph();
                        // Status always comes from the control's own data, even when an inherited
                        // control exists. Commas get a following space, as with the type.
                        IWTextRange controlStatus = controlStatus_DescriptionParagraph.AppendText(controlGroup.Value.Control.Item2.Status?.Replace(",", ", "));
                        controlStatus.CharacterFormat.FontSize = 10f;


                        WTableRow control_Row = wtable.AddRow(true);
                        control_Row.Height = 25f;
                        WTableCell control_HeadingCell = control_Row.AddCell();
                        control_HeadingCell.Width = 470f;
                        control_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        IWParagraph para5 = control_HeadingCell.AddParagraph();

                        // Section heading rows center their label, unlike the label rows, which
                        // stay left aligned.
                        para5.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;

                        IWTextRange control_Heading = para5.AppendText("Description:");

                        control_Heading.CharacterFormat.FontSize = 10f;
                        control_Heading.CharacterFormat.Bold = true;


                        WTableRow controlDescription_Row = wtable.AddRow(true);
                        controlDescription_Row.Height = 25f;
                        WTableCell controlDescription_HeadingCell = controlDescription_Row.AddCell();
                        controlDescription_HeadingCell.Width = 470f;
                        controlDescription_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        IWParagraph controlDescription_DescriptionParagraph = controlDescription_HeadingCell.AddParagraph();
                        // The cleaned description, with any bold values and highlight spans from
                        // parameter filling, is passed through XhtmlSanitizer and then parsed as
                        // HTML into the cell.
                        controlDescription_DescriptionParagraph.AppendHTML(XhtmlSanitizer(cleaned));

                        //Implementation Details
                        WTableRow implementationDetails_Row = wtable.AddRow(true);
                        implementationDetails_Row.Height = 25f;
                        WTableCell implementationDetails_HeadingCell = implementationDetails_Row.AddCell();
                        implementationDetails_HeadingCell.Width = 470f;
                        implementationDetails_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;

                        IWParagraph para6 = implementationDetails_HeadingCell.AddParagraph();
                        para6.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
                        IWTextRange implementationDetails_Heading = para6.AppendText("Implementation Details:");

                        implementationDetails_Heading.CharacterFormat.FontSize = 10f;
                        implementationDetails_Heading.CharacterFormat.Bold = true;
                        WTableRow implementationDetailsStatus_Row = wtable.AddRow(true);
                        implementationDetailsStatus_Row.Height = 25f;
                        WTableCell implementationDetailsStatus_HeadingCell = implementationDetailsStatus_Row.AddCell();
                        implementationDetailsStatus_HeadingCell.Width = 470f;
                        implementationDetailsStatus_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                        // The body cell begins with an empty first paragraph. The three statements
                        // then go into the second paragraph and two more added after it, in the
                        // order cloud, customer, system.
                        IWParagraph implementationDetailsStatus_Paragraph = implementationDetailsStatus_HeadingCell.AddParagraph();
                        IWParagraph notUsed = implementationDetailsStatus_HeadingCell.AddParagraph();


                        // In the inherited case, each statement is one HTML string with a bold
                        // label, followed by the control's own text and then the inherited
                        // control's text. Each statement is appended only if at least one of the
                        // two sources is non-empty.
                        if (inheritedControls.Any() && inheritedControls.First()?.InheritedControl != null)
                        {
                            var cloudImplementationStatement = String.Empty;
                            var systemImplementationStatement = String.Empty;
                            var customerResponsibilityStatement = String.Empty;
                            var cloudImplementation = inheritedControls.First().InheritedControl.Implementation;
                            var systemImplementation = inheritedControls.First().InheritedControl.CloudImplementation;
                            var customerImplementation = inheritedControls.First().InheritedControl.CustomerImplementation;
                            // Here the choice to concatenate depends on the inherited
                            // CloudImplementation (held in systemImplementation). When that is
                            // empty, the control's own cloud text is used alone, and unlike the
                            // other two statements it is not passed through StripStyleAttributes.
                            if (!string.IsNullOrEmpty(systemImplementation))
                            {
                                cloudImplementationStatement = XhtmlSanitizer("<b>Cloud Implementation Statement: </b> " + StripStyleAttributes(controlGroup.Value.Control.Item2.CloudImplementation) + StripStyleAttributes(inheritedControls.First().InheritedControl.CloudImplementation));
                            }
                            else
                            {
                                cloudImplementationStatement = XhtmlSanitizer("<b>Cloud Implementation Statement: </b> " + controlGroup.Value.Control.Item2.CloudImplementation);
                            }
                            // Here the choice depends on the inherited Implementation (held in
                            // cloudImplementation). When it is set, the control's own
                            // implementation text and the inherited one are joined with no
                            // separator between them.
                            if (!string.IsNullOrEmpty(cloudImplementation))
                            {
                                systemImplementationStatement = XhtmlSanitizer("<b>System Implementation Statement: </b> " + StripStyleAttributes(controlGroup.Value.Control.Item2.Implementation) + StripStyleAttributes(inheritedControls.First().InheritedControl.Implementation));
                            }
                            else
                            {
                                systemImplementationStatement = XhtmlSanitizer("<b>System Implementation Statement: </b> " + StripStyleAttributes(controlGroup.Value.Control.Item2.Implementation));
                            }

                            if (!string.IsNullOrEmpty(customerImplementation))
                            {
                                customerResponsibilityStatement = XhtmlSanitizer("<b>Customer Responsibility Statement: </b> " + StripStyleAttributes(controlGroup.Value.Control.Item2.CustomerImplementation) + StripStyleAttributes(inheritedControls.First().InheritedControl.CustomerImplementation));
                            }
                            else
                            {
                                customerResponsibilityStatement = XhtmlSanitizer("<b>Customer Responsibility Statement: </b> " + StripStyleAttributes(controlGroup.Value.Control.Item2.CustomerImplementation));
                            }

                            // The built statement is appended only here, so a statement with both
                            // sources empty is built but never written.
                            if (!string.IsNullOrEmpty(controlGroup.Value.Control.Item2.CloudImplementation) || !string.IsNullOrEmpty(inheritedControls.First().InheritedControl.CloudImplementation)) notUsed.AppendHTML(cloudImplementationStatement);
                            IWParagraph notUsedCustParagraph = implementationDetailsStatus_HeadingCell.AddParagraph();
                            if (!string.IsNullOrEmpty(controlGroup.Value.Control.Item2.CustomerImplementation) || !string.IsNullOrEmpty(inheritedControls.First().InheritedControl.CustomerImplementation)) notUsedCustParagraph.AppendHTML(customerResponsibilityStatement);
                            IWParagraph notUsedSystemImplementationStatementParagraph = implementationDetailsStatus_HeadingCell.AddParagraph();
                            if (!string.IsNullOrEmpty(controlGroup.Value.Control.Item2.Implementation) || !string.IsNullOrEmpty(inheritedControls.First().InheritedControl.Implementation)) notUsedSystemImplementationStatementParagraph.AppendHTML(systemImplementationStatement);
                        }
                        else
                        {
                            // Without an inherited control, each statement whose text is non-empty
                            // gets a bold 12pt label with a line break. Its HTML follows, with
                            // styles stripped and then sanitized, in the same paragraph.
                            if (!string.IsNullOrEmpty(controlGroup.Value.Control.Item2.CloudImplementation))
                            {
                                IWTextRange implementationDetailsCloud = notUsed.AppendText("Cloud Implementation Statement:\n");
                                implementationDetailsCloud.CharacterFormat.Italic = false;
                                implementationDetailsCloud.CharacterFormat.Bold = true;
                                implementationDetailsCloud.CharacterFormat.FontSize = 12;
                                notUsed.AppendHTML(XhtmlSanitizer(StripStyleAttributes(controlGroup.Value.Control.Item2.CloudImplementation)));
                            };
                            // The customer and system paragraphs are added even when their text is
                            // empty, so the cell always ends up with four paragraphs.
                            IWParagraph notUsedCustParagraph = implementationDetailsStatus_HeadingCell.AddParagraph();
                            if (!string.IsNullOrEmpty(controlGroup.Value.Control.Item2.CustomerImplementation))
                            {
                                IWTextRange implementationDetailsCustomer = notUsedCustParagraph.AppendText("Customer Responsibility Statement:\n");
                                implementationDetailsCustomer.CharacterFormat.Italic = false;
                                implementationDetailsCustomer.CharacterFormat.Bold = true;
                                implementationDetailsCustomer.CharacterFormat.FontSize = 12;
                                notUsedCustParagraph.AppendHTML(XhtmlSanitizer(StripStyleAttributes(controlGroup.Value.Control.Item2.CustomerImplementation)));
                            };

                            IWParagraph notUsedSystemImplementationStatementParagraph = implementationDetailsStatus_HeadingCell.AddParagraph();
                            if (!string.IsNullOrEmpty(controlGroup.Value.Control.Item2.Implementation))
                            {
                                IWTextRange implementationDetails = notUsedSystemImplementationStatementParagraph.AppendText("System Implementation Statement:\n");
                                implementationDetails.CharacterFormat.Italic = false;
                                implementationDetails.CharacterFormat.Bold = true;
                                implementationDetails.CharacterFormat.FontSize = 12;
                                notUsedSystemImplementationStatementParagraph.AppendHTML(XhtmlSanitizer(StripStyleAttributes(controlGroup.Value.Control.Item2.Implementation)));
                            }
                        };

                        // This spacer paragraph is added to the section after the table. The rows
                        // added after it still go into the same table object.
                        newDocumentSection.AddParagraph();
                        //Artifacts Heading
                        WTableRow artifacts_Row = wtable.AddRow(true);
                        artifacts_Row.Height = 25f;
                        WTableCell artifacts_HeadingCell = artifacts_Row.AddCell();
                        artifacts_HeadingCell.Width = 470f;
                        artifacts_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;

                        IWParagraph para7 = artifacts_HeadingCell.AddParagraph();
                        para7.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
                        IWTextRange artifacts_Heading = para7.AppendText("Artifacts and Related Policy:");

                        artifacts_Heading.CharacterFormat.FontSize = 10f;
                        artifacts_Heading.CharacterFormat.Bold = true;
                        // The policy is the inherited control's Policy in the inherited case,
                        // otherwise the control's own Policy. Attachment links are then added to
                        // the same cell from the normalized control in both branches.
                        if (inheritedControls.Any() && inheritedControls.First()?.InheritedControl != null) //IC system is different
                        {
                            WTableRow artifactsPolicy_Row = wtable.AddRow(true);
                            artifactsPolicy_Row.Height = 25f;
                            WTableCell artifactsPolicy_HeadingCell = artifactsPolicy_Row.AddCell();
                            artifactsPolicy_HeadingCell.Width = 470f;
                            artifactsPolicy_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                            IWParagraph artifactsPolicy_DescriptionParagraph = artifactsPolicy_HeadingCell.AddParagraph();


                            // In some rare/unknown circumstance there was a null in the base Control of the Control system inherited;
                            if (!string.IsNullOrEmpty(inheritedControls.First().InheritedControl?.Policy))
                            {
                                // Policy HTML is sanitized but does not go through
                                // StripStyleAttributes, so its inline styles reach AppendHTML.
                                artifactsPolicy_DescriptionParagraph.AppendHTML(XhtmlSanitizer(inheritedControls.First().InheritedControl.Policy));
                            }

                            AddAttachmentsLinks(artifactsPolicy_HeadingCell, controlGroup.Value);
                        }
                        else
                        {
                            WTableRow artifactsPolicy_Row = wtable.AddRow(true);
                            artifactsPolicy_Row.Height = 25f;
                            WTableCell artifactsPolicy_HeadingCell = artifactsPolicy_Row.AddCell();
                            artifactsPolicy_HeadingCell.Width = 470f;
                            artifactsPolicy_HeadingCell.CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                            IWParagraph artifactsPolicy_DescriptionParagraph = artifactsPolicy_HeadingCell.AddParagraph();


                            // In some rare/unknown circumstance there was a null in the base Control of the Control system inherited;
                            if (!string.IsNullOrEmpty(controlGroup.Value.Control.Item2?.Policy))
                            {
                                artifactsPolicy_DescriptionParagraph.AppendHTML(XhtmlSanitizer(controlGroup.Value.Control.Item2.Policy));
                            }

                            AddAttachmentsLinks(artifactsPolicy_HeadingCell, controlGroup.Value);
                        }

                        //space
                        newDocumentSection.AddParagraph();
                    }
                }

                //Replace actual tags
                _passedDoc.Replace(toReplace, newDocument, false, false);

                // A failure to rebuild the table of contents is logged and ignored, so the font
                // pass and the close still run.
                try
                {
                    _passedDoc.UpdateTableOfContents();
                }
                catch (Exception)
                {
                    Console.WriteLine("Failed to update table of contents: Continuing with export.");
                }
                // Runs on the whole of _passedDoc after the replace, so it also reaches text that
                // did not come from this method.
                FontUpdate(_passedDoc);
                //Close Document
                newDocument.Close();

            }
            catch (Exception err)
            {
                // Only the message, the tag and the stack trace reach the console. Nothing is
                // rethrown, and the caller cannot tell that the section failed.
                Console.WriteLine("Error message in ReplaceControls method: " + err.Message + "  Field tag to replace:  " + toReplace + " =>" + err.StackTrace);
            }

        }

        /// <summary>
        /// Returns the HTML with every style attribute removed from every element. For example,
        /// '&lt;p style="color:red"&gt;x&lt;/p&gt;' comes back as '&lt;p&gt;x&lt;/p&gt;'. Null or
        /// empty input is returned unchanged. Other markup is round-tripped through
        /// HtmlAgilityPack's parser, so its output form may differ from the input.
        /// </summary>
        public static string StripStyleAttributes(string html)
        {
            if (!string.IsNullOrEmpty(html))
            {
                var doc = new HtmlDocument();
                doc.LoadHtml(html);

                // ToList copies the matching nodes first, so removing attributes does not change
                // the sequence while it is being enumerated.
                foreach (var node in doc.DocumentNode.Descendants().Where(n => n.Attributes.Contains("style")).ToList())
                {
                    node.Attributes["style"].Remove();
                }

                return doc.DocumentNode.OuterHtml;
            }
            else
            {
                return html;
            }
        }

        /// <summary>
        /// Sets the font name to Times New Roman on text ranges that are direct children of
        /// body-level paragraphs in every section. Text inside nested structures, such as fields or
        /// content controls, is not visited by the paragraph pass.
        /// </summary>
        private void FontUpdate(WordDocument _pDoc)
        {
            string desiredFont = "Times New Roman";
            foreach (WSection section in _pDoc.Sections)
            {
                // Both selections are materialized with ToList before the font is changed.
                section.Body.ChildEntities.OfType<WParagraph>().SelectMany(t => t.ChildEntities.OfType<WTextRange>()).ToList().ForEach(textRange =>
                {
                    textRange.CharacterFormat.FontName = desiredFont;
                });

                section.Body.ChildEntities.OfType<WTable>().SelectMany(t => t.ChildEntities.OfType<WTextRange>()).ToList().ForEach(textRange =>
                {
                    textRange.CharacterFormat.FontName = desiredFont;
                });
            }
        }

        /// <summary>
        /// Builds contact tables for the plan's ISSO, if one is set, and then for each member of
        /// Teams flagged bISSO, and puts them all in place of the tag text.
        /// </summary>
        private void ReplaceLabISSOTable(string toReplace)
        {

            try
            {
                WordDocument ISSOdocument = new WordDocument();
                // The plan's named officer is written first. Team members follow in the order
                // Teams yields them, so someone who is both the named officer and a flagged member
                // appears twice.
                atlasUser? isso = _passedMegaApiData.SecurityPlan.PlanInformationSystemSecurityOfficer;
                if (isso != null)
                {
                    CreateIssoTable(ISSOdocument, isso.FullName, isso.JobTitle, isso.Address, isso.WorkPhone, isso.Email);
                }

                // When Teams is null, or when no member is flagged and no officer is set, the tag
                // is replaced with a document that has no tables.
                if (Teams != null)
                {
                    foreach (Teams team in Teams!)
                    {
                        if (team.bISSO)
                        {
                            // Each flagged team member's contact details come from team.Member and
                            // are passed through to CreateIssoTable.
                            CreateIssoTable(ISSOdocument, team.Member.FullName, team.Member.JobTitle, team.Member.Address, team.Member.WorkPhone, team.Member.Email);
                        }
                    }
                }

                //Replace actual tags
                _passedDoc.Replace(toReplace, ISSOdocument, false, false);

                //Close Document
                ISSOdocument.Close();

            }
            catch (Exception e)
            {
                // Failures are logged with the tag text and are not rethrown. An exception thrown
                // before the Replace call leaves the tag in _passedDoc.
                Console.WriteLine("Error message in ReplaceLabControls method: " + e.Message + "  Field tag to replace:  " + toReplace + " =>" + e.StackTrace);
            }

        }

        /// <summary>
        /// Builds a contact table for the plan's security manager, if there is one, and then one for
        /// each team member flagged bISSM. All of them replace the tag text.
        /// </summary>
        private void ReplaceLabISSMTable(string toReplace)
        {

            try
            {
                WordDocument ISSMdocument = new WordDocument();
                // The security manager set on the plan comes first, followed by the flagged team
                // members in Teams order.
                atlasUser? issm = _passedMegaApiData.SecurityPlan.SystemSecurityManager;
                if (issm != null)
                {
                    CreateIssmTable(ISSMdocument, issm.FullName, issm.JobTitle, issm.Address, issm.WorkPhone, issm.Email);
                }

                // With Teams null and no manager set, the tag is still replaced, by a document
                // with no tables.
                if (Teams != null)
                {
                    foreach (Teams team in Teams!)
                    {
                        if (team.bISSM)
                        {
                            // A member flagged for both roles is written in both the ISSO and ISSM
                            // sections, because each method checks only its own flag.
                            CreateIssmTable(ISSMdocument, team.Member.FullName, team.Member.JobTitle, team.Member.Address, team.Member.WorkPhone, team.Member.Email);
                        }
                    }
                }

                //Replace actual tags
                _passedDoc.Replace(toReplace, ISSMdocument, false, false);

                //Close Document
                ISSMdocument.Close();

            }
            catch (Exception e)
            {
                // This logs with the same prefix text as the ISSO method, so the tag text in the
                // message is what tells the two apart.
                Console.WriteLine("Error message in ReplaceLabControls method: " + e.Message + "  Field tag to replace:  " + toReplace + " =>" + e.StackTrace);
            }

        }
    }
}
