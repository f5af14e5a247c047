/*
 * Builds the control and requirement sections of Word exports by filling placeholders in a
 * caller's document with Syncfusion DocIO templates, tables and checkbox content controls.
 * FedRAMPAppendixAControls first swaps one placeholder for a column of {{family}} tags. It then
 * builds a section for each control implementation, collects a family's sections in a scratch
 * document built on a blank template, and replaces that family's tag with it. The PCI methods fill
 * a report date, evidence tables, a requirement summary and per-requirement sections the same way.
 * Scratch documents pass through fixed temporary .docx paths that are written and deleted within a
 * call.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Atlas.Application.Interfaces;
using Atlas.ExportModels;
using Atlas.ResponseModels;
using System.Linq;
using atlas.Models;
using HtmlAgilityPack;
using atlas.ViewModels;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.IO;
using Syncfusion.Compression;
using System.Net.Mime;
using System.Xml.Schema;
using System.Threading.Tasks;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Each public method takes the target WordDocument and mutates it in place through Replace
    /// calls, so callers must pass a document that still contains the placeholder text the method
    /// searches for.
    /// </summary>
    public class ExportBuilderCustomDataObjectService : IExportBuilderCustomDataObjectService
    {
        private readonly IControlImplementationService _controlImplementationService;
        private readonly IControlObjectiveService _controlObjectiveService;
        private readonly IControlTestPlanService _controlTestPlanService;
        private readonly IImplementationObjectiveService _implementationObjectiveService;
        private readonly IControlTestsService _controlTestsService;
        private readonly IAssessmentService _assessmentService;
        private readonly IEvidenceService _evidenceService;
        private readonly IControlParameterService _controlParameterService;
        private readonly IComponentService _componentService;
        private readonly IMapper _mapper;        // AutoMapper instance

        /// <summary>
        /// Rebuilt from the JSON mapping file at the start of every FedRAMPAppendixAControls call
        /// and read only by its parameter-name mapping, so the other methods never depend on it.
        /// </summary>
        private RosettaStone FedRampRev5ParametersRosetta { get; set; }

        /// <summary>
        /// Scratch path shared by FedRAMPAppendixAControls and PCIRequirements; each writes it and
        /// then deletes it, so two exports running at once in the same working directory use the
        /// same file.
        /// </summary>
        private const string TempMergeDocx = "Resources/GeneralTemplates/TempMerge.docx";
        private const string TempSectionMergeDocx = "Resources/GeneralTemplates/SectionTempMerge.docx";
        /// <summary>
        /// Holds a saved copy of an accumulated scratch document just long enough to reopen it and
        /// pass it to a Replace call on the target document.
        /// </summary>
        private const string SummaryMergeDocx = "Resources/GeneralTemplates/MergeDocument.docx";
        /// <summary>
        /// Base document for every scratch WordDocument in this class (replaceDoc, and the
        /// temporary documents in ReplaceHtml and ReplaceCheckBox), so its styles and any content
        /// it carries travel into each replacement.
        /// </summary>
        private const string AppendixABlank = "Resources/GeneralTemplates/RenlaRen-Exports-Template-blank.docx";
        /// <summary>
        /// JSON mapping file read by RosettaStone; its list0 entries are the parameter ids stored
        /// on controls and its list1 entries are the labels printed in the summary table.
        /// </summary>
        private const string RosettaStoneParameters = "Resources/FedRAMP/RosettaStones/rosetta_r5oscal_params-2-r5fedrampsspdocx_params.json";
        /// <summary>
        /// The header variant is used for the first control of each family and the plain variant
        /// for the rest; see the template choice in FedRAMPAppendixAControls.
        /// </summary>
        private const string AppendixAControlHeader = "Exports/Resources/FedRAMP/rev5/RenlaRen-FedRAMP-SSP-Appendix-A-Controls-Section-Header.docx";
        private const string AppendixAControl = "Exports/Resources/FedRAMP/rev5/RenlaRen-FedRAMP-SSP-Appendix-A-Controls-Section.docx";
        private const string FedRAMPFont = "Arial";
        /// <summary>
        /// Has no closing '&gt;' so that replacing "&lt;p" with it keeps any attributes already on
        /// the tag, e.g. "&lt;p class='x'&gt;" becomes "&lt;p style='font-family: Arial,
        /// sans-serif;' class='x'&gt;".
        /// </summary>
        private const string FontArialReplace = "<p style='font-family: Arial, sans-serif;'";
        /// <summary>
        /// Complete opening tag, used where a new Arial paragraph is started rather than an
        /// existing one restyled.
        /// </summary>
        private const string FontArialSet = "<p style='font-family: Arial, sans-serif;'>";

        /// <summary>
        /// Only stores the injected services and mapper; nothing is loaded here, and the parameter
        /// mapping is loaded per export call.
        /// </summary>
        public ExportBuilderCustomDataObjectService(
            IControlImplementationService controlImplementationService,
            IControlObjectiveService controlObjectiveService,
            IControlTestPlanService controlTestPlanService,
            IImplementationObjectiveService implementationObjectiveService,
            IControlTestsService controlTestsService,
            IAssessmentService assessmentService,
            IEvidenceService evidenceService,
            IControlParameterService controlParameterService,
            IComponentService componentService,
            IMapper mapper)
        {
            _controlImplementationService = controlImplementationService;
            _controlObjectiveService = controlObjectiveService;
            _controlTestPlanService = controlTestPlanService;
            _implementationObjectiveService = implementationObjectiveService;
            _controlTestsService = controlTestsService;
            _assessmentService = assessmentService;
            _evidenceService = evidenceService;
            _controlParameterService = controlParameterService;
            _componentService = componentService;
            _mapper = mapper;
        }
        /// <summary>
        /// repStr is used as a case-insensitive regular expression for the spot where the family
        /// tags go, while each family tag is later matched as literal text. The method awaits
        /// component, objective and parameter lookups for every implementation, so its run time
        /// grows with implementations times families.
        /// </summary>
        public async Task FedRAMPAppendixAControls(string repStr, string dataType, SecurityPlanExportModel data, WordDocument document)
        {
            FedRampRev5ParametersRosetta = new RosettaStone();
            // Throws if the mapping file is missing or malformed, and that happens before the
            // target document is changed.
            FedRampRev5ParametersRosetta.LoadJsonFile(RosettaStoneParameters);

            // Every regex-based replacement in this method shares this five-second match timeout.
            TimeSpan timeout = TimeSpan.FromSeconds(5);
            FileStream blankAppendixA = new FileStream(AppendixABlank, FileMode.Open, FileAccess.Read);
            // Collects the finished sections of the current family. It is swapped for a fresh
            // blank document after each family except the last.
            WordDocument replaceDoc = new WordDocument(blankAppendixA, FormatType.Docx);
            var currentFamily = string.Empty;

            // GroupBy keeps the order in which each family first appears, so implementations in
            // families AC, AC, AU give ["{{AC}}", "{{AU}}"]. Each tag is distinct, and each family
            // has at least one implementation.
            List<string> familyTags = data.ControlImplementations
                .GroupBy(imp => imp.Control.Family)
                .Select(g => "{{" + g.Key + "}}")
                .ToList();

            StringBuilder toAddToDocx = new StringBuilder();

            // Each tag goes on its own line, so the single placeholder becomes one paragraph per
            // family. That gives every family's content its own anchor for the later literal
            // Replace.
            foreach (var tag in familyTags)
            {
                toAddToDocx.AppendLine(tag);
            }

            document.Replace(new Regex(repStr, RegexOptions.IgnoreCase, timeout), toAddToDocx.ToString());

            // Tracks the family that last received the header template. After the loop it equals
            // the last family processed, which the final replacement below relies on.
            currentFamily = string.Empty;

            // get components related to SSP
            List<atlas.Models.Components> sspComponents = await _componentService.GetComponentList(data.Id);

            // get implementations related to components & control implementation status of inherited
            List<controlImplementation> componentControlsList = new List<controlImplementation>();
            // Flattened objectives from every component implementation, with no link back to the
            // component. The owning component is recovered only through componentNames.
            List<ImplementationObjectives> componentObjectivesList = new List<ImplementationObjectives>();
            // Only the first component that contributes a given objective id is recorded. If two
            // components implement the same objective, both statements are later labelled with the
            // first component's title.
            Dictionary<int, string> componentNames = new Dictionary<int, string>(); // controlObjetiveId, componentTitle
            foreach (Components component in sspComponents)
            {
                // The string argument selects the parent kind; the same service is called with
                // "securityplans" in the PCI methods.
                List<controlImplementation> componentControls = await _controlImplementationService.GetAllByParent(component.Id, "components");
                foreach (var cic in componentControls)
                {
                    componentControlsList.Add(cic);
                    List<ImplementationObjectives> objectives = await _implementationObjectiveService.GetImplementationObjectives(cic.Id);
                    foreach (var obj in objectives)
                    {
                        componentObjectivesList.Add(obj);
                        if (obj.ObjectiveId.HasValue && !componentNames.Keys.Contains(obj.ObjectiveId.Value))
                        {
                            // ObjectiveId is nullable; a component objective without one is not
                            // named.
                            componentNames.Add(obj.ObjectiveId.Value, component.Title);
                        }
                    }
                }
            }

            // For each family the inner loop scans every implementation. Controls therefore appear
            // grouped by family in tag order, and within a family in their order in
            // data.ControlImplementations.
            foreach (var family in familyTags)
            {
                foreach (var controlImp in data.ControlImplementations)
                {
                    // Build control section of Appendix A
                    if (controlImp.Control.Family == family.Replace("{{", "").Replace("}}", ""))
                    {
                        string template;
                        // Only the first implementation of each family gets the template with the
                        // family heading, because currentFamily is updated right after the choice.
                        if (controlImp.Control.Family != currentFamily)
                        {
                            template = AppendixAControlHeader;
                            currentFamily = controlImp.Control.Family;
                        }
                        else
                        {
                            template = AppendixAControl;
                        }
                        FileStream fileStream = new FileStream(template, FileMode.Open, FileAccess.Read);
                        // A fresh copy of the template is opened for each implementation, so
                        // placeholders replaced for one control never leak into the next.
                        WordDocument templateDoc = new WordDocument(fileStream, FormatType.Automatic);

                        templateDoc.Replace(new Regex("{{CONTROL-FAMILY}}", RegexOptions.IgnoreCase, timeout), controlImp.Control.Family);
                        templateDoc.Replace(new Regex("{{CONTROL-TITLE}}", RegexOptions.IgnoreCase, timeout), controlImp.Control.Title);

                        // get control parameters
                        string ControlName = controlImp.Control.Title.Split(' ')[0];
                        List<ControlParameter> cParams = await _controlParameterService.GetByControl(controlImp.ControlID);
                        // The mapped list drives both the description substitution below and the
                        // parameter rows of the summary table.
                        List<ControlParameterResponseModel> parameters = _mapper.Map<List<ControlParameterResponseModel>>(cParams);

                        // Matches placeholders such as "{{ insert: param, x-1 }}" and captures the
                        // id. The capture can end with spaces, so the comparison below trims it.
                        string pattern = @"\{\{ *insert: *param, *([^}]+) *\}\}";
                        Regex regex = new Regex(pattern, RegexOptions.None, TimeSpan.FromMilliseconds(1000));
                        List<ImplementationObjectives> inhObjectivesList = new List<ImplementationObjectives>();
                        // Objectives of the inherited implementation are loaded only when an
                        // inherited id is set; otherwise the list stays empty and GetPartStatement
                        // adds no inherited text.
                        if (controlImp.InheritedControlId != null)
                        {
                            int inhControlImpId = controlImp.InheritedControlId.GetValueOrDefault();
                            List<ImplementationObjectives> ihObjs = await _implementationObjectiveService.GetImplementationObjectives(inhControlImpId);
                            foreach (var objs in ihObjs)
                            {
                                inhObjectivesList.Add(objs);
                            }
                        }

                        foreach (var parameter in parameters)
                        {
                            // Each pass rewrites only the placeholders whose id equals the current
                            // parameter. A match becomes a bold default value, or stays as its
                            // original text highlighted in yellow when there is no default. The
                            // result is written back onto controlImp.Control.Description, so the
                            // export model carries the substituted text afterward.
                            controlImp.Control.Description = regex.Replace(controlImp.Control.Description, match =>
                            {
                                return (match.Groups[1].Value.Trim() == parameter.ParameterId) ?
                                ((!string.IsNullOrEmpty(parameter.Default)) ? $"<b>{parameter.Default}</b>" : $"<span style='background-color:yellow'>{match.Value}</span>") :
                                match.Value;
                            });
                        }
                        // A null description becomes empty and skips the Arial wrapping, so
                        // ReplaceHtml receives an empty string.
                        string html = (!string.IsNullOrEmpty(controlImp.Control.Description)) ? controlImp.Control.Description : string.Empty;
                        if (!string.IsNullOrEmpty(html))
                        {
                            // Every existing paragraph gets the Arial style, and the whole text is
                            // then wrapped in one more Arial paragraph. For "<p>x</p>" the result
                            // is the outer Arial tag, then "<p style='…'>x</p>", then "</p>".
                            html = html.Replace("<p", FontArialReplace);
                            html = FontArialSet + html + "</p>";
                        }
                        // ReplaceHtml sanitises the markup to XHTML and, if conversion throws,
                        // falls back to the text with tags stripped, so a malformed description
                        // still appears.
                        ReplaceHtml("{{CONTROL-REQUIREMENTS}}", html, templateDoc);
                        /*
                        * CONTROL SUMMARY INFORMATION
                        */
                        var controlImpId = controlImp.Control.ControlId;
                        if (controlImp.Control.ControlId.Contains('.'))
                        {
                            var controlIdParts = controlImp.Control.ControlId.Split('.');
                            controlImpId = controlIdParts[0] + " (" + controlIdParts[1] + ")";
                        }
                        else
                        {
                            controlImpId = controlImp.Control.ControlId;
                        }
                        // Separate in-memory document holding the summary and implementation
                        // tables. It replaces {{CONTROL-IMPLEMENTATION}} as a whole further down.
                        IWordDocument myDoc = new WordDocument();
                        IWSection anSection = myDoc.AddSection();
                        var table = anSection.AddTable();
                        // Keeps each row from splitting across a page break.
                        table.TableFormat.IsBreakAcrossPages = false;

                        // The second argument is false, so the row starts with no cells; every
                        // cell in these tables is added explicitly and its width set by hand.
                        var summaryHeader = table.AddRow(true, false);
                        summaryHeader.IsHeader = true;
                        summaryHeader.Height = 20;

                        var summaryHeaderAtlasIDCol = summaryHeader.AddCell();
                        summaryHeaderAtlasIDCol.CellFormat.BackColor = Syncfusion.Drawing.Color.FromArgb(204, 236, 252);
                        // The two header widths, 70 + 398, add up to 468, the width given to the
                        // single-cell rows below, so the columns line up with the full-width rows.
                        summaryHeaderAtlasIDCol.Width = 70;
                        summaryHeaderAtlasIDCol.CellFormat.VerticalAlignment = Syncfusion.DocIO.DLS.VerticalAlignment.Middle;
                        var summaryHeaderAtlasIDColParagraph = summaryHeaderAtlasIDCol.AddParagraph();
                        summaryHeaderAtlasIDColParagraph.ApplyStyle("Normal");
                        var controlIDTextRange = summaryHeaderAtlasIDColParagraph.AppendText(ControlName) as Syncfusion.DocIO.DLS.WTextRange;
                        if (controlIDTextRange != null)
                        {
                            controlIDTextRange.CharacterFormat.Bold = true;
                            controlIDTextRange.CharacterFormat.FontName = FedRAMPFont;
                            controlIDTextRange.CharacterFormat.FontSize = 11;
                        }

                        var summaryHeaderSummaryInfoCol = summaryHeader.AddCell();
                        summaryHeaderSummaryInfoCol.CellFormat.BackColor = Syncfusion.Drawing.Color.FromArgb(204, 236, 252);
                        summaryHeaderSummaryInfoCol.Width = 398;
                        summaryHeaderSummaryInfoCol.CellFormat.VerticalAlignment = Syncfusion.DocIO.DLS.VerticalAlignment.Middle;
                        var summaryHeaderSummaryInfoColParagraph = summaryHeaderSummaryInfoCol.AddParagraph();
                        summaryHeaderSummaryInfoColParagraph.ApplyStyle("Normal");
                        var controlDetailtextRange = summaryHeaderSummaryInfoColParagraph.AppendText("Control Summary Information") as Syncfusion.DocIO.DLS.WTextRange;
                        if (controlDetailtextRange != null)
                        {
                            controlDetailtextRange.CharacterFormat.Bold = true;
                            controlDetailtextRange.CharacterFormat.FontName = FedRAMPFont;
                            controlDetailtextRange.CharacterFormat.FontSize = 11;
                        }

                        var summaryContent = table.AddRow(true, false);
                        var summaryContentSummaryInfoCol = summaryContent.AddCell();
                        summaryContentSummaryInfoCol.Width = 468;
                        summaryContentSummaryInfoCol.CellFormat.BackColor = Syncfusion.Drawing.Color.Transparent;

                        var summaryContentSummaryInfoColParagraph = summaryContentSummaryInfoCol.AddParagraph();
                        var roles = new List<string>();
                        // Roles are listed primary first and then implementing roles, joined by ",
                        // ". A primary role "ISSO" with implementing roles "Admin" and "Dev"
                        // prints "Responsible Role: ISSO (primary), Admin, Dev". If only
                        // SystemRoleId is set and SystemRole is not loaded, the line ends after
                        // the colon.
                        if (controlImp.SystemRoleId != null || controlImp.ImplementingRoles.Any())
                        {
                            if (controlImp.SystemRole != null)
                            {
                                roles.Add(controlImp.SystemRole.RoleName + (controlImp.SystemRole.RoleName != null ? " (primary)" : ""));
                            }
                            if (controlImp.ImplementingRoles.Any())
                            {
                                foreach (var role in controlImp.ImplementingRoles)
                                {
                                    // Each implementing role entry must have its Role loaded,
                                    // because RoleName is read from it directly.
                                    var roleDisplayName = role.Role.RoleName;
                                    roles.Add(roleDisplayName);
                                }
                            }
                            var displayRoles = string.Join(", ", roles);
                            var roleText = summaryContentSummaryInfoColParagraph.AppendText("Responsible Role: " + displayRoles) as Syncfusion.DocIO.DLS.WTextRange;
                            if (roleText != null)
                            {
                                roleText.CharacterFormat.FontName = FedRAMPFont;
                                roleText.CharacterFormat.FontSize = 10;
                            }
                        }
                        else
                        {
                            var noRoleText = summaryContentSummaryInfoColParagraph.AppendText("Responsible Role: (None Provided)") as Syncfusion.DocIO.DLS.WTextRange;
                            if (noRoleText != null)
                            {
                                noRoleText.CharacterFormat.FontName = FedRAMPFont;
                                noRoleText.CharacterFormat.FontSize = 10;
                            }
                        }
                        summaryContentSummaryInfoColParagraph.ApplyStyle("Normal");

                        // Each parameter id is mapped to its display label through QuickMap, and
                        // an unmapped id keeps the raw id as its label. The pairs are then ordered
                        // by GetSortKey, so numeric parts sort by value rather than by text.
                        var paramTransformations = parameters.Select(p =>
                        {
                            string transformedName;
                            var isSuccess = FedRampRev5ParametersRosetta.QuickMap.TryGetValue(p.ParameterId, out transformedName);
                            return new
                            {
                                OriginalParameter = p,
                                TransformedName = isSuccess ? transformedName : p.ParameterId
                            };
                        })
                        .OrderBy(x => GetSortKey(x.TransformedName))
                        .ToList();

                        foreach (var param in paramTransformations)
                        {
                            var parameter = param.OriginalParameter;
                            var paramName = param.TransformedName;
                            // The implementation's own value for the parameter wins over the
                            // default. A component parameter with the same ParentParameterId then
                            // overrides either. For example, an own value "30 days" and a
                            // component value "15 days" print "15 days".
                            var paramValue = GetParameterValue(controlImp.Parameters, param.OriginalParameter.Id, param.OriginalParameter.Default);
                            paramValue = GetComponentParameterValue(componentControlsList, controlImp.Control.ControlId, param.OriginalParameter.Id, paramValue);
                            // One single-cell row per parameter, in the sorted order, formatted as
                            // "label: value".
                            var paramRow = table.AddRow(true, false);
                            var paramCol = paramRow.AddCell();
                            paramCol.CellFormat.BackColor = Syncfusion.Drawing.Color.Transparent;
                            var paramParagraph = paramCol.AddParagraph();
                            var paramText = paramParagraph.AppendText(paramName + ": " + paramValue) as Syncfusion.DocIO.DLS.WTextRange;
                            if (paramText != null)
                            {
                                paramText.CharacterFormat.FontName = FedRAMPFont;
                                paramText.CharacterFormat.FontSize = 10;
                            }
                            paramParagraph.ApplyStyle("Normal");
                        }
                        // Reuses the variable for a different pattern. "AC-1" and "AC-1.2" match,
                        // while "AC-10" does not, because \b needs a non-word character after the
                        // 1.
                        regex = new Regex(@"\b\w+-1\b", RegexOptions.None, TimeSpan.FromSeconds(5));
                        // When true, RollUpOriginations shows only the three service-provider
                        // boxes.
                        bool containsMinusOne = regex.IsMatch(controlImp.Control.ControlId);

                        var impStatusContent = table.AddRow(true, false);
                        // The status and origination rows come after all parameter rows, and each
                        // helper adds exactly one cell to the row it is given.
                        RollUpImplementationStatuses(controlImp, impStatusContent, componentControlsList);

                        var contOrigContent = table.AddRow(true, false);
                        RollUpOriginations(controlImp, containsMinusOne, contOrigContent, componentControlsList);

                        /*
                        * CONTROL IMPLEMENTATION SUMMARY INFORMATION
                        */

                        anSection.AddParagraph();
                        var table2 = anSection.AddTable();
                        table2.TableFormat.IsBreakAcrossPages = false;
                        // Only the second table gets explicit single 1-point borders; the first
                        // keeps whatever the new document's defaults give it.
                        table2.TableFormat.Borders.BorderType = BorderStyle.Single;
                        table2.TableFormat.Borders.LineWidth = 1f;

                        var summaryCtrlImpHeader = table2.AddRow(true, false);
                        summaryCtrlImpHeader.IsHeader = true;
                        summaryCtrlImpHeader.Height = 20;

                        var summaryCtrlImpHeaderSummaryInfoCol = summaryCtrlImpHeader.AddCell();
                        summaryCtrlImpHeaderSummaryInfoCol.CellFormat.BackColor = Syncfusion.Drawing.Color.FromArgb(204, 236, 252);
                        summaryCtrlImpHeaderSummaryInfoCol.CellFormat.VerticalAlignment = Syncfusion.DocIO.DLS.VerticalAlignment.Middle;
                        summaryCtrlImpHeaderSummaryInfoCol.Width = 468;
                        var summaryCtrlImpHeaderSummaryInfoColParagraph = summaryCtrlImpHeaderSummaryInfoCol.AddParagraph();
                        summaryCtrlImpHeaderSummaryInfoColParagraph.ApplyStyle("Normal");
                        var summaryCtrlImpHeaderTextRange = summaryCtrlImpHeaderSummaryInfoColParagraph.AppendText(ControlName + " What is the solution and how is it implemented?") as Syncfusion.DocIO.DLS.WTextRange;
                        if (summaryCtrlImpHeaderTextRange != null)
                        {
                            summaryCtrlImpHeaderTextRange.CharacterFormat.Bold = true;
                            summaryCtrlImpHeaderTextRange.CharacterFormat.FontName = FedRAMPFont;
                            summaryCtrlImpHeaderTextRange.CharacterFormat.FontSize = 10;
                        }

                        // The implementation's own objective answers, matched to control
                        // objectives by ObjectiveId in GetPartStatement.
                        List<ImplementationObjectiveExportModel> impObjectives = _mapper.Map<List<ImplementationObjectiveExportModel>>(controlImp.Objectives);
                        // The control's objectives define the parts. Their count decides whether a
                        // part-label column is drawn.
                        List<ControlObjective> controlObjectives = await _controlObjectiveService.GetByControl(controlImp.ControlID);

                        // part summary information
                        // statement, customer driven?, cloud driven?
                        foreach (var controlObjective in controlObjectives)
                        {
                            // One row per control objective, in the order the service returns
                            // them.
                            var partRow = table2.AddRow(true, false);
                            partRow.Height = 20;

                            var partName = string.Empty;
                            if (!string.IsNullOrEmpty(controlObjective.Name))
                            {
                                // Dots are removed from the objective name, so "a." becomes "Part
                                // a". An empty name leaves the label cell blank.
                                partName = "Part " + controlObjective.Name.Replace(".", "");
                            }
                            // With a single objective the label column is omitted and the content
                            // cell takes the full 468 width. Otherwise the widths are 50 + 418.
                            if (controlObjectives.Count > 1)
                            {
                                var partNameCol = partRow.AddCell();
                                partNameCol.CellFormat.BackColor = Syncfusion.Drawing.Color.FromArgb(196, 211, 239);
                                partNameCol.Width = 50;
                                var partNameParagraph = partNameCol.AddParagraph();
                                partNameParagraph.ApplyStyle("Normal");
                                if (!string.IsNullOrEmpty(partName))
                                {
                                    var partNameRange = partNameParagraph.AppendText(partName) as Syncfusion.DocIO.DLS.WTextRange;
                                    if (partNameRange != null)
                                    {
                                        partNameRange.CharacterFormat.FontName = FedRAMPFont;
                                        partNameRange.CharacterFormat.FontSize = 12;
                                    }
                                }
                            }
                            var partInformationCol = partRow.AddCell();
                            partInformationCol.CellFormat.BackColor = Syncfusion.Drawing.Color.Transparent;
                            if (controlObjectives.Count > 1)
                            {
                                partInformationCol.Width = 418;
                            }
                            else
                            {
                                partInformationCol.Width = 468;
                            }
                            var partInformationContentParagraph = partInformationCol.AddParagraph();
                            partInformationContentParagraph.ApplyStyle("Normal");
                            // Combines own, component and inherited text for this objective. The
                            // result is converted to XHTML before AppendHTML, and an empty string
                            // is accepted.
                            var partContent = GetPartStatement(controlObjective.Id, impObjectives, componentObjectivesList, componentNames, inhObjectivesList);
                            partInformationContentParagraph.AppendHTML(XhtmlSanitizer(partContent));
                        }
                        // The placeholder is matched as literal text, ignoring case, and replaced
                        // with the whole content of myDoc, both tables included.
                        templateDoc.Replace("{{CONTROL-IMPLEMENTATION}}", myDoc, false, false);

                        using (FileStream tempFile = new FileStream(TempMergeDocx, FileMode.Create, FileAccess.Write))
                        {
                            templateDoc.Save(tempFile, FormatType.Docx);
                        }
                        foreach (var section in templateDoc.Sections.Cast<IWSection>())
                        {
                            replaceDoc.ImportContent(templateDoc, ImportOptions.UseDestinationStyles);
                        }
                        // The template document is closed once its content is in replaceDoc, and
                        // the scratch file is removed.
                        templateDoc.Close();
                        File.Delete(TempMergeDocx);
                    }
                }
                // Save word doc so editing can continue at doc level
                if (replaceDoc.Count > 0 && family != familyTags.Last())
                {
                    using (FileStream tempStream = new FileStream(SummaryMergeDocx, FileMode.Create, FileAccess.Write))
                    {
                        replaceDoc.Save(tempStream, FormatType.Docx);
                    }
                    // The merged document is closed here and a fresh one is opened for the next
                    // family.
                    replaceDoc.Close();
                    replaceDoc = new WordDocument(new FileStream(AppendixABlank, FileMode.Open, FileAccess.Read), FormatType.Docx);

                    using (FileStream fileStreamMerge = new FileStream(SummaryMergeDocx, FileMode.Open, FileAccess.Read))
                    {
                        WordDocument wordDocument = new WordDocument(fileStreamMerge, FormatType.Automatic);

                        // The literal tag text, such as "{{AC}}", is replaced with this family's
                        // accumulated sections.
                        document.Replace(family, wordDocument, false, false);
                    }
                    File.Delete(SummaryMergeDocx);
                }
            }
            // The last family is not written inside the loop, so its accumulated
            // sections are written here against currentFamily's placeholder.
            if (replaceDoc.Count > 0)
            {
                using (FileStream tempStream = new FileStream(SummaryMergeDocx, FileMode.Create, FileAccess.Write))
                {
                    replaceDoc.Save(tempStream, FormatType.Docx);
                }
                replaceDoc.Close();

                using (FileStream fileStreamMerge = new FileStream(SummaryMergeDocx, FileMode.Open, FileAccess.Read))
                {
                    WordDocument wordDocument = new WordDocument(fileStreamMerge, FormatType.Automatic);

                    string replace = "{{" + currentFamily + "}}";
                    document.Replace(replace, wordDocument, false, false);
                }
                File.Delete(SummaryMergeDocx);
            }
        }

        /// <summary>
        /// Sets a checkbox for each of five statuses when the implementation or any component
        /// implementation of the same control lists it. Components also count the synonyms "fully
        /// implemented" for Implemented and "in remediation" for Planned. A parent status "Planned"
        /// with a component status "Implemented, In Remediation" checks both Implemented and
        /// Planned.
        /// </summary>
        private static void RollUpImplementationStatuses(ControlImplementationsExportModel controlImp, WTableRow impStatusContent, List<controlImplementation> componentControlsList)
        {
            // each line item must account for any checkboxes checked by components
            var impStatuses = ParseStatuses(controlImp.Status);

            bool impImplemented = impStatuses.Contains("implemented");
            bool impPartiallyImplemented = impStatuses.Contains("partially implemented");
            bool areStatusesPlanned = impStatuses.Contains("planned");
            bool impAlternative = impStatuses.Contains("alternative implementation");
            bool impNotApplicable = impStatuses.Contains("not applicable");

            // get status for children (ie. components) of a control
            var componentStatuses = componentControlsList.Where(cc => cc.ControlID == controlImp.Control.Id);

            foreach (var componentStatus in componentStatuses)
            {
                var compImpStatuses = ParseStatuses(componentStatus.Status);
                // Flags are only ever OR-ed on, so a box checked by any source stays checked.
                impImplemented |= compImpStatuses.Contains("implemented") || compImpStatuses.Contains("fully implemented");
                impPartiallyImplemented |= compImpStatuses.Contains("partially implemented");
                areStatusesPlanned |= compImpStatuses.Contains("planned") || compImpStatuses.Contains("in remediation");
                impAlternative |= compImpStatuses.Contains("alternative implementation");
                impNotApplicable |= compImpStatuses.Contains("not applicable");
            }

            var contImplementationStatusCol = impStatusContent.AddCell();
            contImplementationStatusCol.CellFormat.BackColor = Syncfusion.Drawing.Color.Transparent;
            contImplementationStatusCol.CellFormat.VerticalAlignment = Syncfusion.DocIO.DLS.VerticalAlignment.Middle;
            var contImplementationContent = contImplementationStatusCol.AddParagraph();
            // The header and every label end in "\n" inside one paragraph, so all boxes share a
            // single paragraph and sit on separate lines.
            var headerText = contImplementationContent.AppendText("Implementation Status (check all that apply):\n") as Syncfusion.DocIO.DLS.WTextRange;
            if (headerText != null)
            {
                headerText.CharacterFormat.FontName = FedRAMPFont;
                headerText.CharacterFormat.FontSize = 10;
            }
            contImplementationContent.ApplyStyle("Normal");

            // The five boxes always print in this order, whether or not they are checked.
            var statusList = new List<(string Label, bool Checked)>
            {
                ("Implemented", impImplemented),
                ("Partially Implemented", impPartiallyImplemented),
                ("Planned", areStatusesPlanned),
                ("Alternative Implementation", impAlternative),
                ("Not Applicable", impNotApplicable)
            };

            foreach (var (label, isChecked) in statusList)
            {
                var checkbox = contImplementationContent.AppendInlineContentControl(ContentControlType.CheckBox);
                checkbox.ContentControlProperties.IsChecked = isChecked;
                var labelText = contImplementationContent.AppendText(label + "\n") as Syncfusion.DocIO.DLS.WTextRange;
                if (labelText != null)
                {
                    labelText.CharacterFormat.FontName = FedRAMPFont;
                    labelText.CharacterFormat.FontSize = 10;
                }
            }
        }

        /// <summary>
        /// Scans the component implementations in list order and returns the Value of the first
        /// parameter whose ParentParameterId equals paramId. If none matches, the value passed in
        /// is returned unchanged. A matched null Value is returned as null, which prints as an
        /// empty value.
        /// </summary>
        private static string GetComponentParameterValue(List<controlImplementation> componentControlsList, string currentControlId, int paramId, string currentParamValue)
        {
            string? value = currentParamValue;

            foreach (var controlImp in componentControlsList)
            {
                foreach (var p in controlImp.Parameters)
                {
                    if (p.ParentParameterId == paramId)
                    {
                        return p.Value;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Takes comma-separated string of statuses and returns a lowercase set.
        /// </summary>
        private static HashSet<string> ParseStatuses(string? status)
        {
            // Splits on commas, drops empty entries, then trims and lowercases each entry.
            // "Implemented, Planned,," gives {"implemented", "planned"}, and null gives an empty
            // set.
            return status?.Split(',', StringSplitOptions.RemoveEmptyEntries)
                          .Select(s => s.Trim().ToLower())
                          .ToHashSet() ?? new HashSet<string>();
        }

        /// <summary>
        /// Builds the origination checkboxes. Each flag is true when the implementation's
        /// Responsibility lists the full label, or when any component implementation of the same
        /// control lists the full label or a short alias. A component "Customer" checks Configured
        /// by Customer. Responsibility is split without a null check, so it must be non-null on the
        /// implementation and on each matching component.
        /// </summary>
        private static void RollUpOriginations(ControlImplementationsExportModel controlImp, bool containsMinusOne, WTableRow contOrigContent, List<controlImplementation> componentControlsList)
        {
            var originations = controlImp.Responsibility
                .Split(',', StringSplitOptions.RemoveEmptyEntries)
                .Select(o => o.Trim().ToLower())
                .ToList();

            bool hasCorporate = originations.Contains("service provider corporate");
            bool hasSystemSpecific = originations.Contains("service provider system specific");
            bool hasHybrid = originations.Contains("service provider hybrid (corporate and system specific)");
            bool hasConfiguredByCustomer = originations.Contains("configured by customer (customer system specific)");
            bool hasProvidedByCustomer = originations.Contains("provided by customer (customer system specific)");
            bool hasShared = originations.Contains("shared (service provider and customer responsibility)");
            bool hasInherited = originations.Contains("inherited from pre-existing fedramp authorization");

            // Fetch statuses from child components/controls and prevent overwriting parent values
            var componentControlStatuses = componentControlsList
                .Where(cc => cc.ControlID == controlImp.Control.Id);

            foreach (var status in componentControlStatuses)
            {
                var statuses = status.Responsibility
                    .Split(',', StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Trim().ToLower())
                    .ToList();

                // If the parent is false, check child components’ values
                if (!hasCorporate) hasCorporate = statuses.Contains("service provider corporate");
                if (!hasCorporate) hasCorporate = statuses.Contains("provider");

                if (!hasSystemSpecific) hasSystemSpecific = statuses.Contains("service provider system specific");
                if (!hasSystemSpecific) hasSystemSpecific = statuses.Contains("provider (system specific)");

                if (!hasHybrid) hasHybrid = statuses.Contains("service provider hybrid (corporate and system specific)");
                if (!hasHybrid) hasHybrid = statuses.Contains("hybrid");

                if (!hasConfiguredByCustomer) hasConfiguredByCustomer = statuses.Contains("configured by customer (customer system specific)");
                if (!hasConfiguredByCustomer) hasConfiguredByCustomer = statuses.Contains("customer");

                if (!hasProvidedByCustomer) hasProvidedByCustomer = statuses.Contains("provided by customer (customer system specific)");
                // The alias "customer configured" is tied to the Provided by Customer flag, while
                // "customer" is tied to Configured by Customer.
                if (!hasProvidedByCustomer) hasProvidedByCustomer = statuses.Contains("customer configured");

                if (!hasShared) hasShared = statuses.Contains("shared (service provider and customer responsibility)");
                if (!hasShared) hasShared = statuses.Contains("shared");

                if (!hasInherited) hasInherited = statuses.Contains("inherited from pre-existing fedramp authorization");
                if (!hasInherited) hasInherited = statuses.Contains("inherited");
            }

            var contOriginationCol = contOrigContent.AddCell();
            contOriginationCol.CellFormat.BackColor = Syncfusion.Drawing.Color.Transparent;
            contOriginationCol.CellFormat.VerticalAlignment = Syncfusion.DocIO.DLS.VerticalAlignment.Middle;
            var contOriginationContent = contOriginationCol.AddParagraph();
            var explainerText = contOriginationContent.AppendText("Control Origination (check all that apply):\n") as Syncfusion.DocIO.DLS.WTextRange;
            if (explainerText != null)
            {
                explainerText.CharacterFormat.FontName = FedRAMPFont;
                explainerText.CharacterFormat.FontSize = 10;
            }

            // Common statuses for all cases
            var statusList = new List<(string Label, bool Checked)>
            {
                ("Service Provider Corporate", hasCorporate),
                ("Service Provider System Specific", hasSystemSpecific),
                ("Service Provider Hybrid (Corporate and System Specific)", hasHybrid)
            };

            // Additional statuses only if controlId does NOT contain "-1"
            var additionalStatuses = !containsMinusOne ? new List<(string Label, bool Checked)>
            {
                ("Configured by Customer (Customer System Specific)", hasConfiguredByCustomer),
                ("Provided by Customer (Customer System Specific)", hasProvidedByCustomer),
                ("Shared (Service Provider and Customer Responsibility)", hasShared),
                ("Inherited from pre-existing FedRAMP Authorization", hasInherited)
            } : new List<(string Label, bool Checked)>();

            // Append all checkboxes
            foreach (var (label, isChecked) in statusList.Concat(additionalStatuses))
            {
                var checkbox = contOriginationContent.AppendInlineContentControl(ContentControlType.CheckBox);
                checkbox.ContentControlProperties.IsChecked = isChecked;
                var labelText = contOriginationContent.AppendText(label + "\n") as Syncfusion.DocIO.DLS.WTextRange;
                if (labelText != null)
                {
                    labelText.CharacterFormat.FontName = FedRAMPFont;
                    labelText.CharacterFormat.FontSize = 10;
                }

            }
            contOriginationContent.ApplyStyle("Normal");
        }

        /// <summary>
        /// Retrieves parameter value if available, otherwise returns default value.
        /// </summary>
        private string GetParameterValue(List<Parameters> cParams, int paramId, string currentParamValue)
        {
            string? value = currentParamValue;

            foreach (var p in cParams)
            {
                if (p.ParentParameterId == paramId)
                {
                    return p.Value;
                }
            }
            return value;
        }

        /// <summary>
        /// Throws ArgumentNullException on null. Only the exact lowercase "&lt;br&gt;" is rewritten
        /// before parsing. HtmlAgilityPack then reparses the markup and writes it back as XML with
        /// empty nodes written out, and the leading XML declaration is cut off so the result can be
        /// passed to AppendHTML.
        /// </summary>
        private static string XhtmlSanitizer(string input)
        {
            ArgumentNullException.ThrowIfNull(input);

            string newString = input;
            newString = newString.Replace("<br>", "<br/>");

            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(newString);

            // Configure XML output options
            doc.OptionOutputAsXml = true;
            doc.OptionOutputOptimizeAttributeValues = true;
            doc.OptionCheckSyntax = true;
            doc.OptionFixNestedTags = true;
            doc.OptionWriteEmptyNodes = true;

            using (StringWriter stringWriter = new StringWriter())
            {
                doc.Save(stringWriter);
                string xhtmlString = stringWriter.ToString();

                xhtmlString = RemoveXmlDeclaration(xhtmlString);

                return xhtmlString;
            }
        }

        /// <summary>
        /// Builds one part's text in a fixed order: the implementation's own statement, cloud and
        /// customer text, then each component's pieces under a bold component title, then inherited
        /// pieces. Empty and null pieces are skipped, and an objective with no matches gives an
        /// empty string.
        /// </summary>
        private static string GetPartStatement(int controlObjectiveId, List<ImplementationObjectiveExportModel> impObjectives, List<ImplementationObjectives> componentObjectives, Dictionary<int, string> compNames, List<ImplementationObjectives> inheritedObjectives)
        {
            StringBuilder _partSB = new StringBuilder();
            foreach (var impObjective in impObjectives)
            {
                if (impObjective.ObjectiveId == controlObjectiveId)
                {
                    AppendIfNotEmpty(_partSB, impObjective.Statement);
                    AppendIfNotEmpty(_partSB, impObjective.CloudResponsibility);
                    AppendIfNotEmpty(_partSB, impObjective.CustomerResponsibility);
                }
            }

            foreach (var impObjective in componentObjectives)
            {
                // Comparing the nullable ObjectiveId with an int is false when it is null, so
                // .Value is reached only when it has a value. componentNames was filled from these
                // same objectives, so the lookup succeeds for every matching id.
                if (impObjective.ObjectiveId == controlObjectiveId && compNames.TryGetValue(impObjective.ObjectiveId.Value, out string? compName))
                {
                    AppendComponentSection(_partSB, compName, impObjective.Statement);
                    AppendComponentSection(_partSB, compName, impObjective.CloudResponsibility);
                    AppendComponentSection(_partSB, compName, impObjective.CustomerResponsibility);
                }
            }
            #region Inherited Statements and Component Statements
            foreach (var impObjective in inheritedObjectives)
            {
                if (impObjective.ObjectiveId == controlObjectiveId)
                {
                    // Inherited text is converted to XHTML piece by piece, while the
                    // implementation's own text above only has the Arial style injected.
                    AppendIfNotEmpty(_partSB, impObjective.Statement, true);
                    AppendIfNotEmpty(_partSB, impObjective.CloudResponsibility, true);
                    AppendIfNotEmpty(_partSB, impObjective.CustomerResponsibility, true);
                }
            }
            #endregion
            return _partSB.ToString();
        }

        private static void AppendIfNotEmpty(StringBuilder sb, string? value, bool sanitize = false)
        {
            if (!string.IsNullOrEmpty(value))
            {
                // The unsanitised branch only restyles "<p" tags. The caller sanitises the
                // combined string afterward, so both branches end up parsed.
                sb.Append(sanitize ? XhtmlSanitizer(value) : value.Replace("<p", "<p style='font-family: Arial, sans-serif;'"));
            }
        }
        /// <summary>
        /// Each non-empty piece adds the component title before it. The title becomes
        /// "&lt;b&gt;&lt;p style='…'&gt;Web Tier&lt;/b&gt;&lt;/p&gt;", followed by the sanitised
        /// value and one more "&lt;/p&gt;". A component with all three pieces therefore repeats its
        /// title three times.
        /// </summary>
        private static void AppendComponentSection(StringBuilder sb, string componentName, string? value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                componentName = FontArialSet + componentName;
                componentName = "<b>" + componentName + "</b>";
                componentName += "</p>";
                sb.Append(componentName);
                sb.Append(XhtmlSanitizer(value.Replace("<p", "<p style='font-family: Arial, sans-serif;'")));
                sb.Append("</p>");
            }
        }

        /// <summary>
        /// dataType selects the format of today's UTC date: "date-mmddyyyy" gives MM/dd/yyyy and
        /// "date-yyyymmdd" gives yyyy/MM/dd, both ignoring case. Any other value gives the full
        /// month name, day and year. The '/' separators and the month name come from the current
        /// culture. regStr is matched as a case-insensitive regex.
        /// </summary>
        public async Task PCICurrentReportDate(string regStr, string dataType, WordDocument document)
        {
            string cdate;
            if (string.Equals(dataType, "date-mmddyyyy", StringComparison.OrdinalIgnoreCase))
            {
                cdate = DateTime.UtcNow.ToString("MM/dd/yyyy");
            }
            else if (string.Equals(dataType, "date-yyyymmdd", StringComparison.OrdinalIgnoreCase))
            {
                cdate = DateTime.UtcNow.ToString("yyyy/MM/dd");
            }
            else
            {
                cdate = DateTime.UtcNow.ToString("MMMM d, yyyy");
            }
            TimeSpan timeout = TimeSpan.FromSeconds(5);

            document.Replace(new Regex(regStr, RegexOptions.IgnoreCase, timeout), cdate);
        }

        /// <summary>
        /// Fills one evidence table chosen by etype from a template, then replaces regStr, as
        /// literal text, with it. The template lookup ignores case, but the prefix switch, the
        /// replacement switch and the title test use etype as given, so only lowercase values get
        /// numbered, filled rows.
        /// </summary>
        public async Task PCIEvidence(int sspId, string regStr, string etype, WordDocument mainDoc)
        {
            IEnumerable<dynamic> evidenceList = await _evidenceService.GetEvidenceBySecurityPlan(sspId);
            // Returns without touching the target document when the plan has no evidence or etype
            // has no template, so the placeholder stays in place.
            if (!evidenceList.Any()) return;
            var sectionDocTemplateMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                { "interview", "Resources/GeneralTemplates/RenlaRen-Exports-Section-6-5-Template.docx" },
                { "documentation", "Resources/GeneralTemplates/RenlaRen-Exports-Section-6-4-Template.docx" },
                { "other", "Resources/GeneralTemplates/RenlaRen-Exports-Section-6-6-Template.docx" }
            };
            if (!sectionDocTemplateMap.TryGetValue(etype, out var templatePath))
                return;

            FileStream secSixfileStream = new FileStream(templatePath, FileMode.Open, FileAccess.Read);
            WordDocument templateDoc = new(secSixfileStream, FormatType.Automatic);
            TimeSpan timeout = TimeSpan.FromSeconds(5);
            IWTable tableSec = templateDoc.Sections[0].Tables[0];

            if (tableSec is WTable table)
            {
                // The last row of the template table is the row that gets copied. Each copy is
                // inserted just before it and tabRowIndex moves up by one, so index tabRowIndex -
                // 1 always points at the template row.
                int tabRowIndex = table.Rows.Count;
                int refNo = 1;
                // Each item returned as dynamic is cast at run time to FileResponseModel. An item
                // of another type throws here.
                foreach (FileResponseModel evidence in evidenceList)
                {
                    // One aggregate call per evidence item. Only items whose evidence title
                    // contains etype, checked case-sensitively against the lowercased title, get a
                    // row.
                    EvidenceAggregateResult megaApiResult = await _evidenceService.MegaApi(evidence.ParentId);

                    if (megaApiResult.Evidence.Title.ToLower().Contains(etype))
                    {
                        var row = table.Rows[tabRowIndex - 1].Clone();
                        table.Rows.Insert(tabRowIndex - 1, row);

                        string prefix = etype switch
                        {
                            "interview" => "I-",
                            "documentation" => "D-",
                            "other" => "O-",
                            _ => string.Empty
                        };

                        var replacements = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        switch (etype)
                        {
                            case "interview":
                                // refNo counts only the rows added and is zero-padded to five
                                // digits, so the seventh interview row gets "I-00007".
                                replacements["{{interviews-6-5-refno}}"] = $"{prefix}{refNo:D5}";
                                replacements["{{interviews-6-5-document-name}}"] = evidence.TrustedDisplayName;
                                // Literal prompt text left in the cell for the document author to
                                // fill in.
                                replacements["{{interviews-6-5-topics}}"] = "<DESCRIBE TOPICS COVERED BY ARTIFACT>";
                                replacements["{{intertviews-6-5-security-manager}}"] = megaApiResult.Evidence.EvidenceOwner.FullName;
                                break;
                            case "documentation":
                                replacements["{{docs-6-4-refno}}"] = $"{prefix}{refNo:D5}";
                                replacements["{{docs-6-4-document-name}}"] = evidence.TrustedDisplayName;
                                replacements["{{docs-6-4-document-purpose}}"] = StripHtmlPreserveLineBreaks(megaApiResult.Evidence.Description);
                                replacements["{{docs-6-4-document-revision-date}}"] = evidence.UploadDate.ToString();
                                break;
                            case "other":
                                replacements["{{others-6-6-refno}}"] = $"{prefix}{refNo:D5}";
                                replacements["{{others-6-6-document-name}}"] = evidence.TrustedDisplayName;
                                replacements["{{others-6-6-topics}}"] = StripHtmlPreserveLineBreaks(megaApiResult.Evidence.Description);
                                replacements["{{others-6-6-sample-set-size}}"] = "<INSERT SAMPLE SIZE>";
                                break;
                        }

                        // Only the first paragraph of each of the first four cells is searched.
                        // Every key is tried in every one of those cells, so a placeholder can sit
                        // in any of them.
                        for (int i = 0; i < row.Cells.Count && i < 4; i++)
                        {
                            foreach (var kv in replacements)
                            {
                                (row.Cells[i].Paragraphs[0] as TextBodyItem).Replace(new Regex(kv.Key, RegexOptions.IgnoreCase, timeout), kv.Value);
                            }
                        }
                        refNo++;
                        tabRowIndex++;
                    }
                }

                // With a two-row template (header plus template row), any added row makes
                // tabRowIndex at least 3 and the template row is removed. With no matches it
                // stays, placeholders included.
                if (tabRowIndex > 2)
                {
                    table.Rows.RemoveAt(tabRowIndex - 1);
                }
            }
            mainDoc.Replace(regStr, templateDoc, false, false);
        }

        /// <summary>
        /// Adds one summary row, with status checkboxes, each time the first ControlId segment
        /// differs from the previous implementation's. Ids "1.1", "1.2", "2.1", "1.3" in that order
        /// give rows for 1, 2 and 1 again.
        /// </summary>
        public async Task PCIRequirementsSummary(int sspId, string regStr, WordDocument mainDoc)
        {
            // get implementations related to SSP
            List<atlas.Models.controlImplementation> ctrlImplementations = await _controlImplementationService.GetAllByParent(sspId, "securityplans");
            string currentStr = string.Empty;

            // get the new document as a word document
            FileStream templateStream = new FileStream("Resources/GeneralTemplates/RenlaRen-Exports-Section-1-8-Template.docx", FileMode.Open, FileAccess.Read);
            WordDocument templateDoc = new WordDocument(templateStream, FormatType.Automatic);
            TimeSpan timeout = TimeSpan.FromSeconds(5);
            if (templateDoc.Sections[0].Tables[0] is WTable table)
            {
                // The copied row sits four rows from the end of the table. count starts at its
                // index, so the first copy goes right after it and each later copy after the
                // previous one, keeping the trailing three rows last.
                var tabRowIndex = table.Rows.Count;
                var count = tabRowIndex - 4;

                foreach (controlImplementation imp in ctrlImplementations)
                {
                    string[] parts = imp.Control.ControlId.Split('.');

                    if (parts[0] != currentStr)
                    {
                        var row = table.Rows[tabRowIndex - 4].Clone();
                        table.Rows.Insert(count + 1, row);
                        (row.Cells[0].Paragraphs[0] as TextBodyItem).Replace(new Regex("{{RequirementNo}}", RegexOptions.IgnoreCase, timeout), "Requirement " + parts[0] + ":");

                        foreach (var textRange in row.Cells[0]
                            .Paragraphs[0].ChildEntities.OfType<WTextRange>())
                        {
                            textRange.CharacterFormat.Bold = true;
                        }

                        // Cell i gets flag i - 1. Cells 1 to 6 map to in place, n/a, not tested,
                        // not in place, in place w/ ccw, and the shared custom flag. A row with
                        // more than seven cells would read past the six flags.
                        List<bool> statusList = GetImpStatusList(parts[0], ctrlImplementations);
                        for (int i = 1; i < row.Cells.Count; i++)
                        {
                            var paragraph = row.Cells[i].Paragraphs[0];
                            // The checkbox is appended to the cell's paragraph, and the cell's
                            // "{{chkbN}}" text is then removed, leaving only the box.
                            var checkbox = paragraph.AppendInlineContentControl(ContentControlType.CheckBox);
                            checkbox.ContentControlProperties.IsChecked = statusList[i - 1];

                            string toReplace = "{{chkb" + i + "}}";
                            (row.Cells[i].Paragraphs[0] as TextBodyItem).Replace(new Regex(toReplace, RegexOptions.IgnoreCase, timeout), string.Empty);
                        }

                        count++;
                        currentStr = parts[0];
                    }
                }
                // The template row at its original index is removed once all copies sit after it,
                // so the indexes of the new rows do not affect it.
                table.Rows.RemoveAt(tabRowIndex - 4);
            }

            using (FileStream tempFile = new FileStream(TempSectionMergeDocx, FileMode.Create, FileAccess.Write))
            {
                templateDoc.Save(tempFile, FormatType.Docx);
            }
            // The summary is saved and reopened as a separate document before the literal regStr
            // placeholder is replaced with it. The scratch file is deleted at the end.
            using (FileStream fileStreamMerge = new FileStream(TempSectionMergeDocx, FileMode.Open, FileAccess.Read))
            {
                WordDocument wordDocument = new WordDocument(fileStreamMerge, FormatType.Automatic);
                // replace in main doc with new document
                mainDoc.Replace(regStr, wordDocument, false, false);
            }

            templateDoc.Close();
            File.Delete(TempSectionMergeDocx);
        }

        /// <summary>
        /// Builds a section for every implementation whose first ControlId segment equals reqNo,
        /// and replaces repStr, as literal text, with all of them. A new header template starts
        /// whenever the first two segments change, so "3.1.1" starts a header and "3.1.2" continues
        /// under it.
        /// </summary>
        public async Task PCIRequirements(int sspId, string repStr, string reqNo, WordDocument mainDoc)
        {
            bool statusInPlace = false;
            bool statusInPlaceCcw = false;
            bool statusNa = false;
            bool statusNotTested = false;
            bool statusNotInPlace = false;
            bool statusCustom = false;

            // Keys are matched ignoring case after trimming. Each action sets one captured local
            // flag. "not implemented" and "in place w/ca" both set the custom flag, and an
            // unlisted status sets none.
            Dictionary<string, Action> statusActions = new(StringComparer.OrdinalIgnoreCase)
            {
                { "in place", () => statusInPlace = true },
                { "in place w/ ccw", () => statusInPlaceCcw = true },
                { "n/a", () => statusNa = true },
                { "not in place", () => statusNotInPlace = true },
                { "not tested", () => statusNotTested = true },
                { "not implemented", () => statusCustom = true },
                { "in place w/ca", () => statusCustom = true }
            };

            // get implementations related to SSP
            List<atlas.Models.controlImplementation> ctrlImplementations = await _controlImplementationService.GetAllByParent(sspId, "securityplans");

            // Generate main document
            FileStream fileStream = new FileStream(AppendixABlank, FileMode.Open, FileAccess.Read);
            WordDocument replaceDoc = new WordDocument(fileStream, FormatType.Docx);
            string currentStr = string.Empty;
            foreach (controlImplementation imp in ctrlImplementations)
            {
                string[] parts = imp.Control.ControlId.Split('.');
                string firstTwoParts = string.Join(".", imp.Control.ControlId.Split('.').Take(2));

                if (parts[0] == reqNo)
                {
                    string template;
                    if (firstTwoParts != currentStr)
                    {
                        template = "Resources/GeneralTemplates/RenlaRen-Exports-Section-7-Template_Header.docx";
                        currentStr = firstTwoParts;
                    }
                    else
                    {
                        template = "Resources/GeneralTemplates/RenlaRen-Exports-Section-7-Template.docx";
                    }

                    FileStream templateStream = new FileStream(template, FileMode.Open, FileAccess.Read);
                    WordDocument templateDoc = new WordDocument(templateStream, FormatType.Automatic);

                    TimeSpan timeout = TimeSpan.FromSeconds(5);
                    templateDoc.Replace(new Regex("{{RequirementDescription}}", RegexOptions.IgnoreCase, timeout), imp.Control.Family);
                    //Replacements for Impl Statement content control

                    var _implStatement = string.Empty;
                    // Concatenates the Statement of every implementation objective with no
                    // separator before it is converted as HTML.
                    var implStatement = _implementationObjectiveService.GetImplementationObjectives(imp.Id); //statements set for impl objectives
                    for (int j = 0; j < implStatement.Result.Count; j++)
                    {
                        _implStatement = _implStatement + implStatement.Result[j].Statement;
                    }
                    ReplaceHtml("{{ImplementationStatement}}", _implStatement, templateDoc);

                    // The control description is inserted as given, without the parameter
                    // substitution that the FedRAMP method applies.
                    ReplaceHtml("{{RequirementDetail}}", imp.Control.Description, templateDoc);

                    //replace status checkboxes
                    // check for null or empty status
                    if (!string.IsNullOrWhiteSpace(imp.Status))
                    {
                        string normalizedStatus = imp.Status.Trim().ToLowerInvariant();

                        if (statusActions.TryGetValue(normalizedStatus, out Action? action))
                        {
                            action();
                        }
                    }

                    // The checkbox order matches GetImpStatusList: chkb1 in place, chkb2 n/a,
                    // chkb3 not tested, chkb4 not in place, chkb5 in place w/ ccw, chkb6 custom.
                    ReplaceCheckBox("{{chkb1}}", statusInPlace, templateDoc);
                    ReplaceCheckBox("{{chkb2}}", statusNa, templateDoc);
                    ReplaceCheckBox("{{chkb3}}", statusNotTested, templateDoc);
                    ReplaceCheckBox("{{chkb4}}", statusNotInPlace, templateDoc);
                    ReplaceCheckBox("{{chkb5}}", statusInPlaceCcw, templateDoc);
                    ReplaceCheckBox("{{chkb6}}", statusCustom, templateDoc);

                    List<ControlObjective> ctrlObjs = await _controlObjectiveService.GetByControl(imp.ControlID);
                    List<ControlTestPlan> testList = await _controlTestPlanService.GetByControl(imp.ControlID);
                    var assessment = await _assessmentService.GetMostRecentAssessmentsByControlImplementation(imp.Id);

                    // add an empty string if assessment result list is empty
                    List<ControlTestResult> assessmentResults = new List<ControlTestResult>();
                    // Without an assessment, or when its results list is empty, assessmentResults
                    // stays empty and the findings column is blank.
                    if (assessment != null)
                    {
                        var ctrlTestResults = await _controlTestsService.GetByAssessmentId(assessment.Id);
                        if (ctrlTestResults.Count > 0)
                        {
                            foreach (ControlTestResult result in ctrlTestResults)
                            {
                                assessmentResults.Add(result);
                            }
                        }
                    }

                    // set runs of test actions, objectives and assessment findings
                    int ctrlObjCount = ctrlObjs.Count;
                    int testListCount = testList.Count;
                    // The table gets one row per objective or test plan, whichever list is longer.
                    // Assessment results past that count are not shown, and fewer results leave
                    // blank cells.
                    int maxCount = new int[] { ctrlObjCount, testListCount }.Max();

                    if (templateDoc.Sections[0].Tables[0] is WTable table)
                    {
                        var tabRowIndex = table.Rows.Count;

                        for (int i = 0; i < maxCount; i++)
                        {
                            // create new row
                            var row = table.AddRow(true);

                            var objCellText = string.Empty;

                            if (i < ctrlObjCount && ctrlObjs[i] != null)
                            {
                                objCellText = "<b>" + ctrlObjs[i].OtherId + "</b> ";
                                objCellText += (!string.IsNullOrEmpty(ctrlObjs[i].Description)) ? ctrlObjs[i].Description : string.Empty;
                            }
                            else
                            {
                                objCellText = string.Empty;
                            }

                            try
                            {
                                // AppendHTML can throw on markup it cannot parse. The text is then
                                // appended as plain text, so tags can show literally.
                                row.Cells[0].AddParagraph().AppendHTML(objCellText);
                            }
                            catch
                            {
                                row.Cells[0].AddParagraph().AppendText(objCellText);
                            }

                            var testPlanCellText = string.Empty;
                            if (i < testListCount && testList[i] != null)
                            {
                                testPlanCellText = (!string.IsNullOrEmpty(testList[i].Test)) ? testList[i].Test : string.Empty;
                            }
                            else
                            {
                                testPlanCellText = string.Empty;
                            }
                            try
                            {
                                row.Cells[1].AddParagraph().AppendHTML(testPlanCellText);
                            }
                            catch
                            {
                                row.Cells[1].AddParagraph().AppendText(testPlanCellText);
                            }

                            var assessmentResultCellText = string.Empty;
                            if (i < assessmentResults.Count)
                            {
                                assessmentResultCellText = (!string.IsNullOrEmpty(assessmentResults[i].Observations)) ? assessmentResults[i].Observations : string.Empty;
                            }
                            try
                            {
                                row.Cells[2].AddParagraph().AppendHTML(assessmentResultCellText);
                            }
                            catch
                            {
                                row.Cells[2].AddParagraph().AppendText(assessmentResultCellText);
                            }
                        }

                        // merge cells in col 1 
                        if (ctrlObjCount < testListCount)
                        {
                            for (int i = ctrlObjCount; i < maxCount; i++)
                            {
                                table[i + tabRowIndex, 0].CellFormat.VerticalMerge = CellMerge.Continue;
                            }
                        }
                        // merge cells in col 2
                        else if (testListCount < ctrlObjCount)
                        {
                            for (int i = testListCount; i < maxCount; i++)
                            {
                                table[i + tabRowIndex, 1].CellFormat.VerticalMerge = CellMerge.Continue;
                            }
                        }
                        // Rows were only appended after it, so index tabRowIndex - 1 still points
                        // at the last original row when it is removed.
                        table.Rows.RemoveAt(tabRowIndex - 1);

                        // The row four places before the original end is treated as the header,
                        // and its paragraphs are centred. The earlier removal lies after it, so
                        // its index is unchanged.
                        var headerRow = table.Rows[tabRowIndex - 4];
                        foreach (WTableCell headerCell in headerRow.Cells)
                        {
                            foreach (WParagraph headerPara in headerCell.Paragraphs)
                            {
                                headerPara.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
                            }
                        }
                    }

                    using (FileStream tempFile = new FileStream(TempMergeDocx, FileMode.Create, FileAccess.Write))
                    {
                        templateDoc.Save(tempFile, FormatType.Docx);
                    }

                    foreach (var section in templateDoc.Sections.Cast<IWSection>())
                    {
                        replaceDoc.ImportContent(templateDoc, ImportOptions.UseDestinationStyles);
                    }

                    templateDoc.Close();
                    File.Delete(TempMergeDocx);
                }

                // Reset all status variables at the end of each loop iteration
                statusInPlace = false;
                statusInPlaceCcw = false;
                statusNa = false;
                statusNotTested = false;
                statusNotInPlace = false;
                statusCustom = false;
            }

            // Save word doc so editing can continue at doc level
            using (FileStream tempStream = new FileStream(SummaryMergeDocx, FileMode.Create, FileAccess.Write))
            {
                replaceDoc.Save(tempStream, FormatType.Docx);
            }

            // The saved summary of all matching sections is reopened and replaces repStr, matched
            // as literal text and ignoring case.
            FileStream fileStreamMerge = new FileStream(SummaryMergeDocx, FileMode.Open, FileAccess.Read);
            WordDocument wordDocument = new WordDocument(fileStreamMerge, FormatType.Automatic);
            mainDoc.Replace(repStr, wordDocument, false, false);
            replaceDoc.Close();
            File.Delete(SummaryMergeDocx);
        }

        /// <summary>
        /// Retrieves list of statuses with results for a given requirements
        /// </summary>
        private static List<bool> GetImpStatusList(string currentReq, List<controlImplementation> ctrlImplementations)
        {
            var results = Enumerable.Repeat(false, 6).ToList();
            var statusIndexMap = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
            {
                { "in place", 0 },
                { "n/a", 1 },
                { "not tested", 2 },
                { "not in place", 3 },
                { "not implemented", 5 },
                { "in place w/ca", 5 },
                { "in place w/ ccw", 4 }
            };
            foreach (controlImplementation imp in ctrlImplementations)
            {
                var compsString = imp.Control.ControlId.Split('.')[0];
                // Only the first ControlId segment is compared, so requirement "3" takes "3.1" and
                // "3.1.2" but not "31.1".
                if (compsString != currentReq) continue;
                if (string.IsNullOrWhiteSpace(imp.Status)) continue;
                var normalizedStatus = imp.Status.Trim();
                if (statusIndexMap.TryGetValue(normalizedStatus, out int index))
                {
                    results[index] = true;
                }
            }
            return results;
        }

        /// <summary>
        /// Builds a scratch document from the blank template with a new section holding the
        /// placeholder text and a checkbox, then removes that text so only the checkbox remains.
        /// The placeholder in passedDoc is then replaced, as literal text ignoring case, with the
        /// scratch document's content.
        /// </summary>
        private static void ReplaceCheckBox(string toReplace, bool checkboxValue, WordDocument passedDoc)
        {
            // Check if the string to search for is null or empty and exit the method if true
            if (string.IsNullOrEmpty(toReplace))
            {
                Console.WriteLine("toReplace string is empty. Exiting method.");
                return;
            }
            FileStream blankAppendixA = new FileStream(AppendixABlank, FileMode.Open, FileAccess.Read);
            WordDocument tempDoc = new WordDocument(blankAppendixA, FormatType.Automatic);
            IWSection section1 = tempDoc.AddSection();
            IWParagraph paragraph = section1.AddParagraph();
            var doc = new HtmlDocument();
            doc.LoadHtml(toReplace);

            paragraph.AppendHTML(toReplace);
            var checkbox = paragraph.AppendInlineContentControl(ContentControlType.CheckBox);
            checkbox.ContentControlProperties.IsChecked = checkboxValue;
            TimeSpan timeout = TimeSpan.FromSeconds(5);
            tempDoc.Replace(new Regex(toReplace, RegexOptions.IgnoreCase, timeout), string.Empty);
            passedDoc.Replace(toReplace, tempDoc, false, false);
            tempDoc.Close();
        }

        /// <summary>
        /// Replaces HTML with the text the HTML was attempted to mimic
        /// </summary>
        private static void ReplaceHtml(string toReplace, string html, WordDocument passedDoc)
        {
            FileStream blankAppendixA = new FileStream(AppendixABlank, FileMode.Open, FileAccess.Read);
            WordDocument tempDoc = new WordDocument(blankAppendixA, FormatType.Automatic);
            IWSection section1 = tempDoc.AddSection();
            IWParagraph paragraph = section1.AddParagraph();
            var doc = new HtmlDocument();
            doc.LoadHtml(html ?? string.Empty);
            try
            {
                paragraph.AppendHTML(XhtmlSanitizer(html));
            }
            catch (Exception)
            {
                paragraph.AppendText(StripHtmlPreserveLineBreaks(html));
            }
            passedDoc.Replace(toReplace, tempDoc, false, false);
            tempDoc.Close();
        }

        private static string RemoveXmlDeclaration(string xmlString)
        {
            // Drops everything up to and including the first "?>" and trims what follows, so only
            // markup after the XML declaration is returned.
            if (xmlString.StartsWith("<?xml"))
            {
                int declarationEndIndex = xmlString.IndexOf("?>", StringComparison.Ordinal) + 2;
                xmlString = xmlString[declarationEndIndex..].Trim();
            }
            return xmlString;
        }

        /// <summary>
        /// Turns HTML into plain text while keeping its layout. Paragraph, break and list tags
        /// become newlines or "- " bullets before all other tags are removed, and runs of newlines
        /// collapse to one blank line. "&lt;p&gt;A&lt;/p&gt;&lt;p&gt;B&lt;/p&gt;" becomes
        /// "\nA\n\nB\n" and then, after decoding and trimming, "A\n\nB".
        /// </summary>
        public static string StripHtmlPreserveLineBreaks(string input)
        {
            if (string.IsNullOrEmpty(input)) return "";

            TimeSpan timeout = TimeSpan.FromSeconds(1);

            // Order matters: the generic "<.*?>" step must come after the structural tags have
            // been turned into newlines and bullets, or their line breaks would be lost.
            var regexPatterns = new[]
            {
                ("<p[^>]*>", "\n"),
                (@"<\/p>", "\n"),
                (@"<br\s*/?>", "\n"),
                (@"<li[^>]*>", "- "),
                (@"<\/li>", "\n"),
                (@"<ul[^>]*>|<\/ul>|<ol[^>]*>|<\/ol>", "\n"),
                (@"<.*?>", string.Empty),
                (@"\n{2,}", "\n\n")
            };

            try
            {
                foreach (var (pattern, replacement) in regexPatterns)
                {
                    var regex = new Regex(pattern, RegexOptions.None, timeout);
                    input = regex.Replace(input, replacement);
                }
            }
            catch (RegexMatchTimeoutException ex)
            {
                // On a timeout the text is returned as processed so far, with entities not yet
                // decoded and no trim.
                Console.WriteLine("Regex operation timed out: " + ex.Message);
                // Return the partially processed input
                return input;
            }

            input = System.Web.HttpUtility.HtmlDecode(input);
            return input.Trim();
        }

        /// <summary>
        /// Builds an ordering key from a mapped parameter label, padding the number to four digits
        /// so "Parameter AC-2" (key "AC-0002 ") sorts before "Parameter AC-12" (key "AC-0012 "). A
        /// single space stands in for a missing letter part. Labels that do not match the pattern,
        /// such as raw unmapped ids, are returned unchanged.
        /// </summary>
        private string GetSortKey(string parameterName)
        {
            TimeSpan timeout = TimeSpan.FromSeconds(5);
            var regex = new Regex(@"Parameter (\w+)-(\d+)(\([a-z]\))?(?:(\(\d+\))(-\d+)?)?", RegexOptions.IgnoreCase, timeout);
            var match = regex.Match(parameterName);
            if (!match.Success)
                return parameterName;

            string baseKey = match.Groups[1].Value;  // "AC"
            string numberPart = match.Groups[2].Value.PadLeft(4, '0');  // "0001"
            string letterPart = match.Groups[3].Success ? match.Groups[3].Value : " ";  // "(a)"
            string parenNumberPart = match.Groups[4].Success ? match.Groups[4].Value.PadLeft(3, '0') : "";  // "(12)"
            string dashNumberPart = match.Groups[5].Success ? match.Groups[5].Value : "";  // "-15"

            return $"{baseKey}-{numberPart}{letterPart}{parenNumberPart}{dashNumberPart}";
        }

        /// <summary>
        /// Reads a JSON file with a "rosetta" object holding descriptive fields and a "stone"
        /// array. Each stone entry has "list0" and "list1" arrays, and only the first element of
        /// each is used. QuickMap goes from list0 to list1, and ReverseQuickMap the other way.
        /// </summary>
        private class RosettaStone
        {
            public JsonDocument RosettaStoneJson;
            public JsonElement Rosetta { get; private set; }
            public string Name { get; private set; }
            public string Uuid { get; private set; }
            public string Description { get; private set; }
            public string List0Name { get; private set; }
            public string List1Name { get; private set; }
            public string List2Name { get; private set; }
            public JsonElement Stone;
            public Dictionary<string, string> QuickMap { get; private set; }
            public Dictionary<string, string> ReverseQuickMap { get; private set; }

            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// filePath is resolved against the current working directory. A missing file and any
            /// parse or property error are written to the console and then rethrown, so the
            /// caller's export stops.
            /// </summary>
            public void LoadJsonFile(string filePath)
            {
                try
                {
                    if (!File.Exists(filePath))
                    {
                        Console.WriteLine($"ERROR: file '{filePath}' does not exist");
                        throw new FileNotFoundException($"ERROR: The file '{filePath}' does not exist.");
                    }
                    RosettaStoneJson = JsonDocument.Parse(File.ReadAllText(filePath));
                    Populate();
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"ERROR: error occurred while loading Rosetta Stone JSON file '{filePath}': {ex.Message}");
                    throw;
                }
            }

            private void Populate()
            {
                // GetProperty throws when a property is missing, so a file lacking any of these
                // names fails to load rather than leaving fields unset.
                JsonElement root = RosettaStoneJson.RootElement;

                Rosetta = root.GetProperty("rosetta");
                Name = Rosetta.GetProperty("name").ToString();
                Uuid = Rosetta.GetProperty("uuid").ToString();
                Description = Rosetta.GetProperty("description").ToString();
                List0Name = Rosetta.GetProperty("list0_name").ToString();
                List1Name = Rosetta.GetProperty("list1_name").ToString();
                List2Name = Rosetta.GetProperty("list2_name").ToString();
                Stone = Rosetta.GetProperty("stone");

                QuickMap = CreateL1ByL0Lookup();
                ReverseQuickMap = CreateL0ByL1Lookup();
            }

            /// <summary>
            /// An entry {"list0":["x"],"list1":["y"]} adds QuickMap["x"] = "y". A repeated list0
            /// value keeps the last entry's list1, and an empty list array throws.
            /// </summary>
            private Dictionary<string, string> CreateL1ByL0Lookup()
            {
                var lookup = new Dictionary<string, string>();

                for (int i = 0; i < Stone.GetArrayLength(); i++)
                {
                    lookup[Stone[i].GetProperty("list0")[0].ToString()] = Stone[i].GetProperty("list1")[0].ToString();
                }
                return lookup;
            }

            /// <summary>
            /// Mirror of the forward lookup, keyed by the first list1 element. Later entries
            /// overwrite earlier ones with the same key.
            /// </summary>
            private Dictionary<string, string> CreateL0ByL1Lookup()
            {
                var lookup = new Dictionary<string, string>();

                for (int i = 0; i < Stone.GetArrayLength(); i++)
                {
                    lookup[Stone[i].GetProperty("list1")[0].ToString()] = Stone[i].GetProperty("list0")[0].ToString();
                }
                return lookup;
            }
        }
    }
}
