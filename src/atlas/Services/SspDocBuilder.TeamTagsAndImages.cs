/*
 * Fills the placeholder tags in the Word document held in _passedDoc with data from the loaded API
 * model, team records and stored images. ReplaceDocTags collects every double-brace tag and
 * uppercases the text before _keySeparator to choose a replacement routine. Each tag is wrapped in
 * its own try block, so one failing tag is logged and the rest still run. Afterwards it marks
 * missing data, highlights unreplaced tags, removes figures without data and updates the table of
 * contents. The team helpers turn a user and the true role flags on an SSPExportTeams into
 * ExpandoObject records, and the image helpers fetch and check a stored file and then splice a
 * scaled picture into the document.
 */
using System.Dynamic;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.ResponseModels;
using Atlas.ServiceContracts;
using Atlas.Utilities;
using atlas.ViewModels;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIORenderer;
using WordDocument = Syncfusion.DocIO.DLS.WordDocument;
using Atlas.Application.Models;

namespace atlas.Services;

/// <summary>
/// does the work of interacting with the document
/// and filling in what's needed from the API
/// keep an eye on when things error it throws a console scream with information on where the problem was
/// </summary>
public partial class SspDocBuilder : ISspDocBuilder
{
    /// <summary>
    /// get the users properties and sets it as a dynamic
    /// </summary>
    /// <returns>returns it as a dynamic so it can be used in a razor to print on the document</returns>
    protected dynamic GetTeamUser(atlasUser member)
    {
        // An ExpandoObject lets a razor template read these five copied values by name without a
        // dedicated view model.
        dynamic user = new ExpandoObject();
        user.FullName = member.FullName;
        user.UserName = member.UserName;
        user.MemberId = member.Id;
        user.Email = member.Email;
        user.Address = member.Address;
        return user;
    }

    /// <summary>
    /// variation in the SO handler that print many customer service providers
    /// </summary>
    /// <param name="teamUser"></param>
    private void AddTeamMember(SSPExportTeams teamUser)
    {
        // Reflection over the public properties: a property counts as a role only when its name
        // starts with lowercase "b", its type is bool and its value is true, so a false or
        // differently named flag adds nothing.
        foreach (var prop in teamUser.GetType().GetProperties())
            if (prop.Name.StartsWith("b") && prop.PropertyType == typeof(bool) && (bool)prop.GetValue(teamUser))
            {
                // A flag with no TeamRoleDefinitionAttribute is skipped silently, so adding a new
                // role flag also needs the attribute for it to appear.
                var customAttribute = (TeamRoleDefinitionAttribute)prop
                    .GetCustomAttribute(typeof(TeamRoleDefinitionAttribute));

                //getting the attributes from there model. (there should be one)
                if (customAttribute != null)
                {
                    var roleType = TeamRoleDefinitionAttribute.GetEnumDescription(customAttribute.RoleType);
                    // By argument position, RoleDisplayName lands in RoleName and the enum
                    // description lands in RoleType on the record.
                    TeamMemberData.Roles.Add(GetDynamicRole(teamUser.Member, customAttribute.RoleDisplayName,
                        roleType, customAttribute));
                }
            }
    }

    /// <summary>
    /// Builds one role record per true flag; the attribute itself is kept so templates can read
    /// more of its values.
    /// </summary>
    private static dynamic GetDynamicRole(atlasUser teamUser, string roleName, string displayName,
        TeamRoleDefinitionAttribute roleAttributes)
    {
        dynamic roleObject = new ExpandoObject();
        roleObject.UserName = teamUser.UserName;
        roleObject.RoleName = roleName;
        roleObject.RoleType = displayName;
        roleObject.RoleAttributes = roleAttributes;
        return roleObject;
    }

    /// <summary>
    /// calling replacements from various functions
    /// </summary>
    /// <param name="exportFileMetaData"></param>
    private void ReplaceDocTags(ExportFileMetaData exportFileMetaData)
    {
        try
        {
            Console.WriteLine("Getting text to process");
            // FindAll takes a Regex whose match timeout is 200000 ms, so a very large document
            // gets up to 200 seconds to scan.
            var textSelections = _passedDoc.FindAll(
                new Regex("{{[A-Za-z0-9\\s|_().,-=]+}}", RegexOptions.None, TimeSpan.FromMilliseconds(200000))
            );
            // The else branch below handles the case where no tag matched; cleanup and the table
            // of contents still run after it.
            if (textSelections != null)
            {
                // Texts are copied to strings before any replacement, because replacements change
                // the document that the selections point into.
                var textList = new string[textSelections.Length];
                var counter = 0;
                // Convert TextSelection[] to string[]
                for (var i = 0; i < textSelections.Length; i++) textList[i] = textSelections[i].SelectedText;
                Console.WriteLine("Preparing to search through " + textList.Length + " placeholder fields");
                foreach (var textToProcess in textList)
                {
                    var textBeingProcessed = textToProcess;
                    // Trimming removes every leading and trailing brace, so
                    // "{{ssp<separator>Name}}" becomes "ssp<separator>Name" and the uppercased key
                    // is "SSP".
                    var replacementTemp = textToProcess.TrimStart('{').TrimEnd('}');
                    var searchString = replacementTemp.Split(_keySeparator)[0].ToUpper();

                    try
                    {
                    // A key with no matching case changes nothing; such tags are left for
                    // HighlightUnreplacedTags.
                    switch (searchString)
                    {
                        case "SSP":
                        case "SSPN":
                            // Index 1 must exist; a tag with no separator throws here and that
                            // tag is logged and skipped.
                            var placeholderObjectT = GetPropertyValue(_passedMegaApiData, replacementTemp.Split(_keySeparator)[1]);
                            ReplacePlaceholder(textToProcess, placeholderObjectT + "", searchString);
                            break;
                        case "LABS":
                            // LABS uses the same lookup but inserts through the HTML-preserving
                            // replacement.
                            var placeholderObject = GetPropertyValue(_passedMegaApiData, replacementTemp.Split(_keySeparator)[1]);
                            ReplacePlaceholderMaintainHtml(textToProcess, placeholderObject + "", searchString);
                            break;
                        case "ISSO":
                            ReplaceLabISSOTable(textToProcess);
                            break;
                        case "ISSM":
                            ReplaceLabISSMTable(textToProcess);
                            break;
                        case "AODR":
                            ReplaceLabAODRTable(textToProcess);
                            break;
                        case "MA":
                            ReplaceMA(textToProcess, replacementTemp);
                            break;
                        case "AO":
                            ReplaceLabAOTable(textToProcess);
                            break;
                        case "SO":
                            ReplaceLabSOTable(textToProcess);
                            break;
                        case "CHECKBOX":
                            ReplaceCheckbox(textToProcess, replacementTemp);
                            break;
                        case "DOETABLE":
                            ReplaceDoeTable(textToProcess, replacementTemp);
                            break;
                        case "CONTROL5":
                            ReplaceRev5ControlValue(textToProcess, replacementTemp, exportFileMetaData);
                            break;
                        case "CONTROLS":
                            ReplaceControls(textToProcess);
                            break;
                        case "MODEL":
                            ReplaceDeploymentModel(textToProcess);
                            break;
                        case "TABLE":
                            ReplaceTable(textToProcess, replacementTemp);
                            break;
                        case "SERVICE":
                            ReplaceServiceModel(textToProcess);
                            break;
                        case "CONTROL":
                            ReplaceControlValue(textToProcess, replacementTemp);
                            break;
                        case "TEXTBOX":
                            // TEXTBOX and IMAGES share ReplaceTextbox and differ only in the final
                            // flag.
                            ReplaceTextbox(textToProcess, replacementTemp, false);
                            break;
                        case "DOEMIXTABLE":
                            ReplaceDoeMixTable(textToProcess, replacementTemp);
                            break;
                        case "DOECONTROLS":
                            ReplaceDoeControls(textToProcess);
                            break;
                        case "DIL":
                            ReplaceDilModel(textToProcess);
                            break;
                        case "LABCONTROLS":
                            ReplaceLabControls(textToProcess);
                            break;
                        case "REV5TABLE":
                            ReplaceRev5Table(textToProcess, replacementTemp);
                            break;
                        case "TABLEDATA":
                            MergeData(textToProcess);
                            break;
                        case "IMAGES":
                            ReplaceTextbox(textToProcess, replacementTemp, true);
                            break;
                        case "REQUIREMENTS":
                            ReplaceRequirements(textToProcess);
                            break;
                        case "UPLOAD":
                            ReplaceUploadImageFile(textToProcess, textBeingProcessed, _passedDoc);
                            break;
                    }
                    }
                    catch (Exception ex)
                    {
                        // Catching per tag keeps the loop going; the tag text is logged so the
                        // broken placeholder can be found in the template.
                        Console.WriteLine("Error message in ReplaceDocTags method: " + ex.Message +
                                          "  Field tag to replace:  " + textToProcess + " =>" + ex.StackTrace);
                    }

                    // Failed tags are counted too, so with 25 tags progress lines print at 10 and
                    // 20.
                    counter++;
                    if (counter % 10 == 0)
                        Console.WriteLine("Processing: " + counter + " of " + textList.Length +
                                          " placeholder fields processed");
                }

                // Runs after all tags, replacing each case-matched whole-word occurrence of
                // AtlasModelName with a visible missing-data marker.
                _passedDoc.Replace(AtlasModelName, "<<Missing Data>>", true, true);

                Console.WriteLine("All placeholder fields were processed successfully!");
            }
            else
            {
                Console.WriteLine("No Placeholder fields found");
            }

            // These cleanup steps run whether or not any tags were found.
            HighlightUnreplacedTags(_passedDoc);
            RemoveNoDataFigures(_passedDoc);
            // Update Table of Contents
            try
            {
                // A table of contents failure is logged and does not stop the export; any other
                // failure falls to the outer catch.
                _passedDoc.UpdateTableOfContents();
            }
            catch (Exception)
            {
                Console.WriteLine("Failed to update table of contents: Continuing with export.");
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Error message in ReplaceDocTags method: " + e.Message + " =>" + e.StackTrace);
        }
    }

    /// <summary>
    /// Updates the table of contents only when a TOC field sits directly in a body paragraph;
    /// paragraphs inside tables are not searched.
    /// </summary>
    private static void UpdateTableOfContents(WordDocument document)
    {
        var exists = false;
        foreach (WSection section in document.Sections)
            foreach (WParagraph paragraph in section.Body.Paragraphs)
            {
                for (var i = 0; i < paragraph.Items.Count; i++)
                    if (paragraph.Items[i] is WField { FieldType: FieldType.FieldTOC })
                    {
                        exists = true;
                        break;
                    }

                // Stops scanning paragraphs of the section once a TOC field has been seen.
                if (exists) break;
            }

        if (exists) document.UpdateTableOfContents();
    }

    private Stream GetImageFile(string imageid)
    {
        try
        {
            // The storage calls are awaited synchronously because this builder runs synchronous
            // methods.
            var fsr = _fileStorageService.GetFile(imageid).GetAwaiter().GetResult();
            // The record is checked by name and MIME type before any download, so a non-image file
            // is never streamed into the document.
            if (!IsValidImageFile(fsr))
                throw new InvalidOperationException(
                    "Error in SspDocBuilder.GetImageFile unable to retrieve file record");

            var fileStream = _fileStorageService
            .DownloadFile(fsr.ParentId, fsr.ParentModule, fsr.TrustedStorageName, fsr.FileHash)
            .GetAwaiter().GetResult();
            
            return fileStream;
        }
        catch (Exception ex)
        {
            // Every failure, including the validation failure above, is rethrown as one
            // InvalidOperationException with the inner message appended.
            throw new InvalidOperationException(
                "Error in SspDocBuilder.GetImageFile unable to retrieve image. Also: " + ex.Message);
        }
    }

    private static bool IsValidImageFile(files fsr)
    {
        // Extensions compare case-insensitively: "Photo.PNG" passes, while ".jpeg" does not match
        // any entry.
        var imageExtensions = new[] { ".png", ".jpg", ".gif" };
        var isValidExtension = imageExtensions.Any(ext =>
            fsr.TrustedDisplayName.EndsWith(ext, StringComparison.OrdinalIgnoreCase));

        return isValidExtension && fsr.MimeType.Contains(ImageTokenType);
    }

    /// <summary>
    ///     Replaces a text in the document with an image.
    ///     This needs the stream of the image as well as the field name we're searching for
    /// </summary>
    /// <param name="toReplace"></param>
    /// <param name="replaceToken"></param>
    /// <param name="imageStream"></param>
    /// <param name="passedDoc"></param>
    /// <param name="width"></param>
    /// <returns></returns>
    private static Syncfusion.DocIO.DLS.WordDocument ReplaceImage(string toReplace, string replaceToken,
        Stream imageStream, Syncfusion.DocIO.DLS.WordDocument passedDoc, int width)
    {
        // An empty tag text returns the document untouched.
        if (string.IsNullOrEmpty(toReplace))
            return passedDoc;
        // The picture is built in a separate document based on the blank template so it can
        // replace the tag as document content.
        var templateStreamBlank =
            new FileStream("Resources/GeneralTemplates/RenlaRen-Exports-Template-blank.docx", FileMode.Open,
                FileAccess.Read);
        var imageDoc = new Syncfusion.DocIO.DLS.WordDocument(templateStreamBlank,
            Syncfusion.DocIO.FormatType.Automatic);

        var section = imageDoc.AddSection();
        var insertedImageParagraph = section.AddParagraph();
        double passedWidth;
        //check for the with of an image if null then default
        if (width > 0)
            passedWidth = width;
        else
            passedWidth = passedDoc.LastSection.PageSetup.ClientWidth;
        var doc = new HtmlAgilityPack.HtmlDocument();
        doc.LoadHtml(toReplace);
        //this will replace the image caption okay
        insertedImageParagraph.AppendHTML(toReplace);
        // The tag text is appended first as HTML, then the picture follows it in the same
        // paragraph.
        var image = insertedImageParagraph.AppendPicture(imageStream);
        image.TextWrappingStyle = Syncfusion.DocIO.DLS.TextWrappingStyle.Inline;
        // One factor scales both sides, keeping the aspect ratio: an 800x600 image with target 400
        // gets factor 0.5 and becomes 400x300, with int casts truncating.
        var num3 = passedWidth / image.Width;
        image.Width = (int)(image.Width * num3);
        image.Height = (int)(image.Height * num3);
        var timeSpan = TimeSpan.FromSeconds(5.0);
        //clean up by remove the html tags
        imageDoc.Replace(new Regex(toReplace, RegexOptions.IgnoreCase, timeSpan), string.Empty);

        // Every occurrence of replaceToken is replaced with the temporary document's content,
        // ignoring case and word boundaries.
        passedDoc.Replace(replaceToken, imageDoc, false, false);

        imageDoc.Close();
        return passedDoc;
    }

    private void ReplaceCheckbox(string toReplace, string fullPath)
    {
        try
        {
            //split into the string path for the data
            var replacementTemp = fullPath.Split(_keySeparator);
            // Segment 1 of the tag is a property path into SecurityPlan; a null value becomes an
            // empty string.
            var testString = GetPropertyValue(_passedMegaApiData.SecurityPlan, replacementTemp[1]);
            string exportString = "";
            if (testString != null)
            { exportString = testString.ToString(); }
                
            var textPart = new TextBodyPart(_passedDoc);
            var para = new WParagraph(_passedDoc);
            var cc = para.AppendInlineContentControl(ContentControlType.CheckBox);
            // With no third segment the value is parsed as a boolean, so "true" in any case checks
            // the box, while empty or unparsable text leaves it unchecked.
            if (replacementTemp.ElementAtOrDefault(2) == null)
            {
                bool.TryParse(exportString, out var result);
                cc.ContentControlProperties.IsChecked = result;
            }
            else
            {
                // With a third segment the box is checked when CheckboxChoiceContains finds that
                // choice in the stored value.
                cc.ContentControlProperties.IsChecked = CheckboxChoiceContains(exportString, replacementTemp[2]);
            }

            textPart.BodyItems.Add(para);
            // The tag is replaced by a body part that holds the checkbox paragraph, so a checkbox
            // content control replaces the tag text.
            _passedDoc.Replace(toReplace, textPart, false, false);
        }
        catch (Exception e)
        {
            Console.WriteLine("Error message in ReplaceCheckbox method: " + e.Message + "  Field tag to replace:  " +
                              toReplace + " =>" + e.StackTrace);
        }
    }
}
