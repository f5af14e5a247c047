/*
 * Builds the requirements part of an SSP Word document and splices it into the document being
 * generated. A blank template is opened and given a new section. Controls are grouped under bold
 * family headings and sorted within each group by the trailing number of their identifier, and a
 * handler writes each control into that section. The method reads _passedModule,
 * _passedNormalizedComponentControlData, _controls and _passedDoc as inputs, and the built content
 * replaces the given tag in _passedDoc.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.RegularExpressions;
using atlas.Models;
using Atlas.ServiceContracts;
using atlas.ViewModels;
using Atlas.Utilities;
using AutoMapper;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIO;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using LinqKit;
using System.Linq;
using HtmlAgilityPack;
using atlas.Helpers;
using HotChocolate.Types;

namespace atlas.Services
{
    public partial class SspDocBuilder : ISspDocBuilder
    {
        /// <summary>
        /// toReplace is the placeholder text in _passedDoc. Any exception is written to the console
        /// and swallowed, so a failure before the final replace leaves the placeholder in place.
        /// </summary>
        private void ReplaceRequirements(string toReplace)
        {
            try
            {

                FileStream fileStreamPath = new FileStream("Resources/CMMC/WordTemplates/RenlaRen-CUI-SSP-Template-blank.docx", FileMode.Open, FileAccess.Read);
                WordDocument document = new WordDocument(fileStreamPath, FormatType.Docx);
                // The controls are appended to this new section, after whatever the template
                // already holds.
                var wBodyBuilder = document.AddSection();

                // Any other module value falls back to the SSP controls in _controls, read through
                // Value.Control.Item3.
                if (_passedModule == "components")
                {
                    // Components
                    List<dynamic> normalizedComponentControlData = _passedNormalizedComponentControlData.ToList();
                    // Distinct keeps first-seen order, so headings appear in the order their
                    // families first occur in the data.
                    var reqSectionHeaders = normalizedComponentControlData.Where(x => x.Family != null).Select(x => x.Family).Distinct().ToList();
                    // When no control has a family, all controls are listed flat, without any
                    // headings.
                    if (!reqSectionHeaders.Any())
                    {
                        // The sort key is the digits that follow a prefix like "3.1.": "3.1.12"
                        // yields ExtractNumericPart("12"), while an id with no match gets 0 and
                        // sorts first. OrderBy is stable, so ties keep their input order.
                        var activePassedControls = normalizedComponentControlData.OrderBy(x => { var match = System.Text.RegularExpressions.Regex.Match(x.ControlId, @"(?<=\d\.\d\.)(\d+)$", RegexOptions.None, TimeSpan.FromMilliseconds(5000)); return match.Success ? ExtractNumericPart(match.Groups[1].Value) : 0; });
                        foreach (var rSH in activePassedControls) { HandleComponentControlData(rSH, wBodyBuilder); }
                    }
                    else
                    {
                        foreach (var reqSectionHeader in reqSectionHeaders)
                        {
                            // Add Header
                            var H = wBodyBuilder.AddParagraph();
                            var pHeader = H.AppendText(reqSectionHeader);
                            pHeader.CharacterFormat.Bold = true;
                            H.AppendBreak(BreakType.LineBreak);

                            // A control whose Family is null never matches a heading and is skipped here.
                            var pControls = normalizedComponentControlData.Where(x => object.Equals(x.Family, reqSectionHeader));
                            // Uses the same sort key as the flat listing, applied only to this
                            // family's controls.
                            var activePassedControls = pControls.OrderBy(x => { var match = System.Text.RegularExpressions.Regex.Match(x.ControlId, @"(?<=\d\.\d\.)(\d+)$", RegexOptions.None, TimeSpan.FromMilliseconds(5000)); return match.Success ? ExtractNumericPart(match.Groups[1].Value) : 0; });
                            foreach (var rSH in activePassedControls) { HandleComponentControlData(rSH, wBodyBuilder); }
                        }
                    }
                }
                else
                {
                    var reqSectionHeaders = _controls.Where(x => x.Value.Control.Item3.Family != null).Select(x => x.Value.Control.Item3.Family).Distinct().ToList();
                    if (!reqSectionHeaders.Any())
                    {
                        // Same ordering as for components, but the key comes from the control's
                        // Title rather than an id.
                        var activePassedControls = _controls.OrderBy(x => { var match = System.Text.RegularExpressions.Regex.Match(x.Value.Control.Item3.Title, @"(?<=\d\.\d\.)(\d+)$", RegexOptions.None, TimeSpan.FromMilliseconds(5000)); return match.Success ? ExtractNumericPart(match.Groups[1].Value) : 0; });
                        foreach (var rSH in activePassedControls) { HandleSspControlData(rSH, wBodyBuilder); }
                    }
                    else
                    {
                        foreach (var reqSectionHeader in reqSectionHeaders)
                        {
                            // Add Header
                            var H = wBodyBuilder.AddParagraph();
                            var pHeader = H.AppendText(reqSectionHeader);
                            pHeader.CharacterFormat.Bold = true;
                            H.AppendBreak(BreakType.LineBreak);

                            // object.Equals compares family values without throwing when one side
                            // is null.
                            var pControls = _controls.Where(x => object.Equals(x.Value.Control.Item3.Family, reqSectionHeader));
                            var activePassedControls = pControls.OrderBy(x => { var match = Regex.Match(x.Value.Control.Item3.Title, @"(?<=\d\.\d\.)(\d+)$"); return match.Success ? ExtractNumericPart(match.Groups[1].Value) : 0; });
                            foreach (var rSH in activePassedControls) { HandleSspControlData(rSH, wBodyBuilder); }

                        }
                    }
                }
                // The built document is inserted in place of the tag, and the two false flags turn
                // off case-sensitive and whole-word matching.
                _passedDoc.Replace(toReplace, document, false, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error message in ReplaceRequirements method: " + ex.Message + "  Field tag to replace:  " + toReplace + " =>" + ex.StackTrace);
            }
        }
    }
}
