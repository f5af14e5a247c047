using Atlas.Application.Models;
using Atlas.ResponseModels;
using atlas.Models;
using System.Text;
using System.Threading.Channels;
using System.Text.RegularExpressions;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Models;
using Atlas.RepositoryContracts;
using atlas.ViewModels;
using LinqKit;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using OneOf;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;

namespace Atlas.Application.Services;

public partial class ExportBuilderService : IExportBuilderService
{
    public async Task<ExportBuilderConfigResponseModel> DuplicateSeededRecord(int exportConfigId)
    {
        var exportBuilderConfig = await _dataRepository.Read<ExportBuilderConfigs>()
            .Include(x => x.Module)
            .FirstOrDefaultAsync(x => x.Id == exportConfigId);
        if (exportBuilderConfig == null)
        {
            _logger.LogError("Error in ExportBuilderService.DuplicateSeededRecord - record not found");
            throw new InvalidOperationException("Record not found.");
        }

        // Only seeded records, meaning those with a non-null RenlaRenId, can be duplicated. The
        // copy's RenlaRenId is set to null, so a copy can never be duplicated in turn.
        if (exportBuilderConfig.RenlaRenId == null)
        {
            _logger.LogError("Error in ExportBuilderService.DuplicateSeededRecord - Cannot duplicate non-seeded records");
            throw new InvalidOperationException("Cannot duplicate seeded records.");
        }
        
        // This is only assigned when a template file exists and is downloaded below.
        Stream fileStream;
        // First, create the database record without template file
        var duplicatedConfig = new ExportBuilderConfigs
        {
            TenantsId = exportBuilderConfig.TenantsId,
            Title = exportBuilderConfig.Title + " - Copy",
            Description = exportBuilderConfig.Description,
            ModuleId = exportBuilderConfig.ModuleId,
            Status = exportBuilderConfig.Status,
            ExportType = exportBuilderConfig.ExportType,
            ExportGroupId = exportBuilderConfig.ExportGroupId,
            TemplateMappings = exportBuilderConfig.TemplateMappings,
            TemplateFileId = null,
            IsPublic = exportBuilderConfig.IsPublic,
            CreatedById = _requestContext.UserId,
            DateCreated = DateTime.UtcNow,
            DateLastUpdated = DateTime.UtcNow,
            RenlaRenId = null
        };

        // The copy is saved before the template is handled because UploadFile and
        // SaveFileToStorage key the new file by duplicatedConfig.Id, which is 0 until this save.
        await _dataRepository.AddOrUpdate(duplicatedConfig);
        
        // If no template file, return early
        if (string.IsNullOrEmpty(exportBuilderConfig.TemplateFileId))
        {
            // TemplateFileId is empty here, so the response carries no template file.
            duplicatedConfig.TemplateFile = null;
            return new ExportBuilderConfigResponseModel().MapToResponseModel(duplicatedConfig);
        }
        
        // Find the template file 
        var templateFile = await _dataRepository.Read<atlas.Models.files>()
            .FirstOrDefaultAsync(x => x.Id == exportBuilderConfig.TemplateFileId);
            
        // If the file row is missing, the copy is returned without a template and without the Id
        // suffix on its title.
        if (templateFile == null)
        {
            return new ExportBuilderConfigResponseModel().MapToResponseModel(duplicatedConfig);
        }
        
        // Download and upload the template file using FileStorageService's built-in methods
        fileStream = await _fileStorageService.DownloadFile(
            templateFile.ParentId,
            templateFile.ParentModule,
            templateFile.TrustedStorageName,
            templateFile.FileHash
        );
        
        // Create a FormFile-like object from the stream to use the UploadFile method
        var formFile = new FormFile(fileStream, 0, fileStream.Length, templateFile.TrustedDisplayName, templateFile.TrustedDisplayName)
        {
            Headers = new HeaderDictionary(),
            ContentType = templateFile.MimeType
        };
        
        // Use FileStorageService's UploadFile method to properly handle all file properties
        var uploadResult = await _fileStorageService.UploadFile(
            duplicatedConfig.Id,
            exportBuilderConfig.Module.RenlaRenInformalName,
            formFile,
            true
        );
        
        // Save the file to the database
        await _fileStorageService.SaveFileToStorage(
            uploadResult,
            duplicatedConfig.Id,
            exportBuilderConfig.Module.RenlaRenInformalName,
            formFile.Length,
            formFile.ContentType
        );
        
        // Get the newly created file from the database
        var duplicatedTemplateFile = await _dataRepository.Read<atlas.Models.files>()
            .FirstOrDefaultAsync(x => x.TrustedStorageName == uploadResult.TrustedStorageName);
            
        // Update the duplicated record with the new file ID and save it
        duplicatedConfig.TemplateFileId = duplicatedTemplateFile.Id;
        duplicatedConfig.TemplateFile = duplicatedTemplateFile;
        // The Id suffix relies on the first AddOrUpdate having assigned the key. For example,
        // "Report - Copy" with Id 42 becomes "Report - Copy (42)". The early returns above keep
        // the plain " - Copy" title.
        duplicatedConfig.Title = $"{duplicatedConfig.Title} ({duplicatedConfig.Id})";
        await _dataRepository.AddOrUpdate(duplicatedConfig);
        return new ExportBuilderConfigResponseModel().MapToResponseModel(duplicatedConfig);
    }

    private async Task<string> ValidateCreate(ExportBuilderConfigCreateModel model)
    {
        // Both overloads map to the entity first so that create and update share one set of rules.
        var config = new ExportBuilderConfigCreateModel().MapFromCreateModel(model);
        return await Validate(config);
    }

    private async Task<string> ValidateCreate(ExportBuilderConfigUpdateModel model)
    {
        var config = new ExportBuilderConfigUpdateModel().MapFromUpdateModel(model);
        return await Validate(config);
    }

    private async Task<string> Validate(ExportBuilderConfigs model)
    {
        var validationErrors = new StringBuilder();

        // An Id of 0 marks a new record, so the title must not exist on any record.
        if (model.Id == 0)
        {
            var titleUnique = await IsTitleUnique(model);
            switch (titleUnique)
            {
                case false:
                    validationErrors.Append("Title must be unique. ");
                    break;
            }
        }
        else
        {
            // This reads the stored row so its current title can be compared with the incoming
            // one.
            var existingRecord = await _dataRepository.Read<ExportBuilderConfigs>()
                .Where(x => x.Id == model.Id)
                .FirstOrDefaultAsync();
                
            // Uniqueness is only checked when the title changes, so an update that keeps its own
            // title doesn't clash with its own row.
            if (existingRecord.Title != model.Title)
            {
                var titleUnique = await IsTitleUnique(model);
                if (!titleUnique)
                {
                    validationErrors.Append("Title must be unique. ");
                }
            }
        }

        // 0 is the unset value for these foreign keys, so 0 is treated as missing.
        if (model.ModuleId == 0)
        {
            validationErrors.Append("Module is required. ");
        }

        if (model.ExportGroupId == 0)
        {
            validationErrors.Append("Export Group is required. ");
        }

        if (string.IsNullOrEmpty(model.ExportType))
        {
            validationErrors.Append("Export Type is required.");
        }

        // An empty string means the model is valid. Messages are joined with trailing spaces, for
        // example "Module is required. Export Type is required.".
        return validationErrors.ToString();
    }

    private async Task<bool> IsTitleUnique(ExportBuilderConfigs model)
    {
        var existingRecord = await _dataRepository.Read<ExportBuilderConfigs>()
            .Where(x => x.Title == model.Title)
            .FirstOrDefaultAsync();
            
        // The query compares Title alone, with no other filter, so it is unique across every
        // config row this repository returns.
        return existingRecord == null; 
    }

    public async Task<bool> GenerateExport(int exportBuilderConfigId, int recordId)
    {
        var exportBuilderConfig = await _dataRepository.Read<ExportBuilderConfigs>()
            .Include(x => x.Module)
            .Include(x => x.TemplateFile)
            .FirstOrDefaultAsync(x => x.Id == exportBuilderConfigId);
            
        if (exportBuilderConfig == null)
        {
            throw new InvalidOperationException("Export config not found.");
        }

        // The export only runs when the background worker invokes GenerateExportFromBuilder by
        // name. The loaded entity, including its Module and TemplateFile, and the record id go
        // along as its arguments.
        await _channelWriter.QueueBackgroundWorkAsync<IExportBuilderService>(
            nameof(GenerateExportFromBuilder),
            exportBuilderConfig.Title,
            _requestContext,
            [exportBuilderConfig, recordId]);

        // True means the work was queued, not that the document was generated.
        return true;
    }

    /// <summary>
    /// Generates an export document using the provided export builder configuration and record ID
    /// </summary>
    public async Task<DocumentGenerationResultModel> GenerateExportFromBuilder(ExportBuilderConfigs exportBuilderConfig, int recordId)
    {
        // Download the template mappings
        var templateMappings = exportBuilderConfig.TemplateMappings;
        
        // Create a copy of the template mappings that we'll use to track tag locations
        var processedMappings = templateMappings.ToList();

        // The type is matched on its lowercase prefix, so "Word (docx)" selects Word. Any value
        // that isn't recognised falls back to Excel.
        DocumentGenerationResultModel result;
        // Use the existing GenerateDocument method to generate the document
        result = exportBuilderConfig.ExportType.ToLowerInvariant() switch
        {
            var type when type.StartsWith("word") => await GenerateDocumentAsync(exportBuilderConfig, recordId),

            var type when type.StartsWith("excel") => await GenerateDocumentAsync(exportBuilderConfig, recordId),

            var type when type.StartsWith("powerpoint") => await GenerateDocumentAsync(exportBuilderConfig, recordId),
            
            _ => await GenerateDocumentAsync(exportBuilderConfig, recordId)
        };
        
        return result;
    }

    /// <summary>
    /// Processes the tags in a Word document and replaces them with values from the mappings for all ExportBuilder-based exports
    /// </summary>
    private async Task ProcessTemplateTagsInDocument(WordDocument document, List<TemplateMappingsModel> templateMappings, object data)
    {
        // Track the changes made to the document to ensure formatting is preserved
        var textChanges = new List<(WParagraph paragraph, string originalText, string newText)>();
        
        // Process each section in the document
        foreach (var section in document.Sections.Cast<WSection>())
        {
            // Process paragraphs
            foreach (var paragraph in section.Paragraphs.Cast<WParagraph>())
            {
                // Check for checkbox fields which need special handling
                var checkboxMappings = templateMappings.Where(m => m.DataType == "checkbox" || m.DataType == "checkbox-yes-no").ToList();
                
                // The checkbox pass runs first so that checkbox tags become real checkboxes before
                // the paragraph text is flattened by the plain replacement below.
                if (checkboxMappings.Count > 0)
                {
                    var processingNeeded = true;
                    
                    // This repeats until a full pass finds no text range holding a checkbox tag.
                    // The loop ends because each rebuild consumes the tags it found, so later
                    // passes stop finding them.
                    while (processingNeeded && paragraph.ChildEntities.Count > 0)
                    {
                        processingNeeded = false;
                        
                        // Process text ranges directly
                        for (var i = 0; i < paragraph.ChildEntities.Count; i++)
                        {
                            var childItem = paragraph.ChildEntities[i];
                            
                            if (childItem is WTextRange textRange)
                            {
                                var originalText = textRange.Text;
                                // Empty runs can't hold a tag, so they are skipped without
                                // splitting.
                                if (string.IsNullOrEmpty(originalText)) continue;
                                
                                // Check if this text contains any checkbox tags
                                if (!checkboxMappings.Any(m => !string.IsNullOrEmpty(m.MappedFieldName) && originalText.Contains(m.TagValue))) continue;
                                
                                // Split the text into segments for checkbox insertion
                                var segments = new List<(string Text, bool IsCheckbox, bool? CheckboxValue, string LabelText, string Label)>();
                                
                                var lastIndex = 0;
                                foreach (var mapping in checkboxMappings.OrderBy(m => originalText.IndexOf(m.TagValue, StringComparison.Ordinal)))
                                {
                                    // Skip if tag doesn't exist in this textRange
                                    if (!originalText.Contains(mapping.TagValue)) continue;
                                    
                                    // Skip if no field mapping exists
                                    if (string.IsNullOrEmpty(mapping.MappedFieldName)) continue;
                                    
                                    // Need to handle yes/no checkboxes differently from simple checkboxes
                                    var dataType = mapping.DataType ?? "";
                                    // The "checkbox-yes-no" type renders a pair of boxes; the
                                    // "checkbox" type renders a single box.
                                    var isYesNoType = dataType == "checkbox-yes-no";
                                            
                                    // Get the value from the data
                                    var fieldValue = GetPropertyValueFromData(data, mapping.MappedFieldName);
                                    
                                    // Determine if checkbox should be checked based on the value
                                    var isChecked = false;
                                    if (fieldValue != null)
                                    {
                                        if (fieldValue is bool boolValue)
                                        {
                                            isChecked = boolValue;
                                        }
                                        else
                                        {
                                            // Also consider string values that might indicate checked state
                                            var strValue = fieldValue.ToString();
                                            // bool.TryParse accepts "true" and "false" in any
                                            // case. Other strings count as checked only if they
                                            // are "yes" in any case or exactly "1", so "no", "0"
                                            // and "Y" stay unchecked. A null value leaves the box
                                            // unchecked.
                                            isChecked = bool.TryParse(strValue, out var parsedBool) ? parsedBool : 
                                                       strValue?.Equals("yes", StringComparison.OrdinalIgnoreCase) == true || 
                                                       strValue?.Equals("true", StringComparison.OrdinalIgnoreCase) == true ||
                                                       strValue?.Equals("1") == true;
                                        }
                                    }
                                    
                                    // An ordinal search finds the first occurrence only. A
                                    // repeated tag in the same run is left for the next while
                                    // pass.
                                    var index = originalText.IndexOf(mapping.TagValue, StringComparison.Ordinal);
                                    if (index < 0) continue;
                                    
                                    // Add text before the tag
                                    if (index > lastIndex)
                                    {
                                        // This is the plain text between the previous tag and this
                                        // one, kept as an ordinary segment.
                                        segments.Add((originalText[lastIndex..index], false, null, null, null));
                                    }
                                    
                                    // Add the checkbox and text.
                                    if (isYesNoType)
                                    {
                                        // For yes/no checkboxes, show both boxes with appropriate checking
                                        segments.Add(("", true, isChecked, "Yes", "Yes"));
                                        segments.Add((" Yes ", false, null, null, null)); // Text after "Yes" checkbox
                                        // The No box is always the inverse of the Yes box, so
                                        // exactly one of the pair is checked.
                                        segments.Add(("", true, !isChecked, "No", "No"));
                                        segments.Add((" No", false, null, null, null)); // Text after "No" checkbox
                                    }
                                    else
                                    {
                                        segments.Add(("", true, isChecked, "Checkbox", "Checkbox"));
                                    }

                                    // This moves past the tag so the following text segment starts
                                    // right after it. For example, a tag at index 5 with length 7
                                    // sets lastIndex to 12.
                                    lastIndex = index + mapping.TagValue.Length;
                                }

                                // Add any remaining text after the last tag
                                if (lastIndex < originalText.Length)
                                {
                                    segments.Add((originalText[lastIndex..], false, null, null, null));
                                }
                                
                                // Rebuild the paragraph with segments
                                RebuildParagraphWithCheckboxes(paragraph, segments);
                                processingNeeded = true;
                                // RebuildParagraphWithCheckboxes replaces the paragraph's child
                                // entities, so the indexes in this for loop are stale; breaking
                                // out lets the while loop rescan the rebuilt paragraph from the
                                // start.
                                break; // Break out of the for loop to restart with the modified paragraph
                            }
                        }
                    }
                }
                
                // Process the remaining mappings (non-checkbox types)
                var remainingMappings = templateMappings.Except(checkboxMappings);
                
                // Process text as normal for non-checkbox fields
                var originalParaText = paragraph.Text;
                var finalParaText = originalParaText;
                var textChanged = false;
                
                // Normalize hidden \* MERGEFORMAT field garbage in paragraph before processing
                if (finalParaText.Contains(@"\* MERGEFORMAT"))
                {
                    // Replace occurrences of "\* MERGEFORMAT" (with optional whitespace) with a single space
                    finalParaText = WordFieldRegex.Replace(finalParaText, " ");
                    // Collapse multiple spaces and trim the result
                    finalParaText = WhitespaceRegex.Replace(finalParaText, " ").Trim();
                    // Stripping "\* MERGEFORMAT" alone counts as a change, so the paragraph is
                    // rewritten even if no tag matches.
                    textChanged = finalParaText != originalParaText;
                }
                
                // Store the original text before starting replacements
                var baseTextForReplacements = textChanged ? finalParaText : originalParaText;
                
                foreach (var mapping in remainingMappings)
                {
                    // Presence is checked against the text before any replacement, so a tag that
                    // only appears inside an earlier replacement value is not expanded.
                    if (!baseTextForReplacements.Contains(mapping.TagValue) || string.IsNullOrEmpty(mapping.MappedFieldName)) continue;
                    // Get the property value for this tag - accommodate empty values
                    var fieldValue = GetPropertyValueFromData(data, mapping.MappedFieldName);
                    
                    // A null value leaves the tag text visible in the output instead of replacing
                    // it with an empty string.
                    if (fieldValue == null)
                    {
                        // Skip if the field doesn't exist rather than showing empty values
                        continue;
                    }
                    
                    // Format the value based on the database data type
                    var formattedValue = FormatValueByDataType(fieldValue, mapping.DataType);
                    
                    // Replace the tag in the accumulated text
                    finalParaText = finalParaText.Replace(mapping.TagValue, formattedValue);
                    // Any replacement, even one with an identical value, marks the paragraph for
                    // rewriting.
                    textChanged = true;
                }
                
                // Only make changes if the text actually changed
                if (!textChanged) continue;
                
                // Add this paragraph to the list of changes to make
                textChanges.Add((paragraph, originalParaText, finalParaText));
            }
        }
        
        // Apply all the paragraph text changes
        foreach (var change in textChanges)
        {
            // Changes are applied after the section walk so that the paragraph collections aren't
            // modified while they are being enumerated here.
            var paragraph = change.paragraph;
            
            // Completely replace the paragraph text while preserving Arial font
            SafelyUpdateParagraphText(paragraph, change.newText);
        }
    }
    
    /// <summary>
    /// Safely updates paragraph text while preserving Arial font formatting
    /// </summary>
    private static void SafelyUpdateParagraphText(WParagraph paragraph, string newText)
    {
        // Instead of trying to modify existing text ranges, we'll completely 
        // replace the paragraph content but preserve all other elements
        
        // 1. Save non-text elements like images, fields, etc.
        var nonTextEntities = new List<Syncfusion.DocIO.DLS.IEntity>();
        // Non-text children are collected before clearing and appended after the new text. In the
        // result they follow the text instead of keeping their original positions, and all run
        // formatting other than the Arial font is lost.
        foreach (Syncfusion.DocIO.DLS.IEntity entity in paragraph.ChildEntities)
        {
            if (entity is not WTextRange)
            {
                nonTextEntities.Add(entity);
            }
        }
        
        // 2. Clear all child entities
        paragraph.ChildEntities.Clear();
        
        // 3. Add a new text range with our content
        if (paragraph.AppendText(newText) is WTextRange newTextRange)
        {
            // Explicitly ensure Arial font is applied
            newTextRange.CharacterFormat.FontName = "Arial";
        }
        
        // 4. Re-add non-text elements to preserve fields, images, etc.
        foreach (var entity in nonTextEntities)
        {
            // The same entity instances are re-added after Clear, in their original relative
            // order.
            paragraph.ChildEntities.Add(entity);
        }
    }

    /// <summary>
    /// Process non-table tags in a Word document, handling special checkbox types
    /// </summary>
    private static void ProcessNonTableTags(WParagraph paragraph, List<TemplateMappingsModel> mappings, dynamic data)
    {
        // Get the paragraph text
        var originalText = paragraph.Text;
        
        // Remove the \* MERGEFORMAT fields
        var text = originalText;

        if (text.Contains(@"\* MERGEFORMAT"))
        {
            // Replace occurrences of "\* MERGEFORMAT" (with optional whitespace) with a single space
            text = WordFieldRegex.Replace(text, " ");
            // Collapse multiple spaces and trim the result
            text = WhitespaceRegex.Replace(text, " ").Trim();
        }
        
        // Flag to track if any changes were made
        var fieldsChanged = text != originalText;
        
        // Split mappings into checkbox and non-checkbox mappings
        var checkboxMappings = mappings.Where(m => m.DataType == "checkbox" || m.DataType == "checkbox-yes-no").ToList();
        
        // Process the checkboxes if we have any
        if (checkboxMappings.Count > 0)
        {
            // Process checkbox tag replacements in the text
            var segments = new List<(string Text, bool IsCheckbox, bool? CheckboxValue, string CheckboxLabel, string Label)>();
            
            // Find all checkbox tag occurrences
            var tagOccurrences = new List<(int Index, TemplateMappingsModel Mapping, object Value)>();
            
            foreach (var mapping in checkboxMappings)
            {
                // Tags without a mapped field are ignored and stay in the text as written.
                if (!text.Contains(mapping.TagValue) || string.IsNullOrEmpty(mapping.MappedFieldName)) continue;
                        
                // Get the value from the data
                var fieldValue = GetPropertyValueFromData(data, mapping.MappedFieldName);
                    
                var index = text.IndexOf(mapping.TagValue, StringComparison.Ordinal);
                if (index >= 0)
                {
                    tagOccurrences.Add((index, mapping, fieldValue));
                    // Finding a tag forces a rebuild even when the value is null, which then
                    // renders as unchecked.
                    fieldsChanged = true;
                }
            }
            
            // Sort tag occurrences by their position in the text
            tagOccurrences.Sort((a, b) => a.Index.CompareTo(b.Index));
            
            // Process the text to handle tags and plain text separately
            if (tagOccurrences.Count > 0)
            {
                // Split the paragraph into segments (text before, at, and after tags)
                var lastIndex = 0;
                
                // The occurrences are sorted by index, so the slices between tags are always in
                // order and never negative.
                foreach (var (index, mapping, fieldValue) in tagOccurrences)
                {
                    // Add text before the tag
                    if (index > lastIndex)
                    {
                        segments.Add((text[lastIndex..index], false, null, null, null));
                    }
                    
                    // Convert field value to a boolean for checkbox state
                    var strValue = fieldValue?.ToString() ?? string.Empty;
                    // A null value becomes an empty string, which fails every test, so the box is
                    // unchecked.
                    var isChecked = bool.TryParse(strValue, out var parsedBool) ? parsedBool : 
                                    strValue.Equals("yes", StringComparison.OrdinalIgnoreCase) ||
                                    strValue.Equals("true", StringComparison.OrdinalIgnoreCase) ||
                                    strValue.Equals("1");

                    // Add the checkbox
                    var isYesNoType = mapping.DataType == "checkbox-yes-no";
                    // The pair layout matches the one in ProcessTemplateTagsInDocument, so both
                    // paths render yes/no tags the same way.
                    if (isYesNoType)
                    {
                        // For yes/no checkboxes, show both boxes with appropriate checking
                        segments.Add(("", true, isChecked, "Yes", "Yes"));
                        segments.Add((" Yes ", false, null, null, null)); // Text after "Yes" checkbox
                        segments.Add(("", true, !isChecked, "No", "No"));
                        segments.Add((" No", false, null, null, null)); // Text after "No" checkbox
                    }
                    else
                    {
                        segments.Add(("", true, isChecked, "Checkbox", "Checkbox"));
                    }
                    
                    // Update lastIndex to after this tag
                    lastIndex = index + mapping.TagValue.Length;
                }
                
                // Add any remaining text after the last tag
                if (lastIndex < text.Length)
                {
                    // This text after the last tag is kept as a plain segment so no trailing
                    // content is lost.
                    segments.Add((text[lastIndex..], false, null, null, null));
                }
                
                // Rebuild the paragraph with segments
                RebuildParagraphWithCheckboxes(paragraph, segments);
                // Once checkboxes are rebuilt, the non-checkbox mappings below are not applied to
                // this paragraph.
                return;
            }
        }
        
        // Process remaining non-checkbox mappings
        var remainingMappings = mappings.Except(checkboxMappings);
        
        // Flag to track if any tag replacements were made
        var tagsReplaced = false;
        
        // Start with the original text
        var currentText = fieldsChanged ? text : originalText;
        
        // For non-checkbox fields
        foreach (var mapping in remainingMappings)
        {
            if (!currentText.Contains(mapping.TagValue) || string.IsNullOrEmpty(mapping.MappedFieldName)) continue;
            // Get the property value for this tag - accommodate empty values
            var fieldValue = GetPropertyValueFromData(data, mapping.MappedFieldName);
            
            // A null value leaves the tag text in place instead of writing an empty value.
            if (fieldValue == null)
            {
                // Skip if the field doesn't exist rather than showing empty values
                continue;
            }
            
            // Format the value based on the database data type
            var formattedValue = FormatValueByDataType(fieldValue, mapping.DataType);
            
            // Replace the tag in the accumulated text
            currentText = currentText.Replace(mapping.TagValue, formattedValue);
            // Replace swaps every occurrence of the tag, not just the first.
            tagsReplaced = true;
        }
        
        // If any changes were made, update the paragraph
        if (!tagsReplaced && !fieldsChanged) return;
        
        // Store any non-Text information (like formatting)
        SafelyUpdateParagraphText(paragraph, currentText);
    }
}
