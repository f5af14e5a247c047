using Atlas.Application.Models;
using Atlas.Application.Interfaces;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using Syncfusion.DocIO.DLS;
using File = atlas.Models.files;

namespace Atlas.Application.Services;

public partial class ExportBuilderService : IExportBuilderService
{
    private async Task ProcessFileTags(WordDocument document, List<TemplateMappingsModel> templateMappings)
        {
            var tagList = await _tagService.GetList(CancellationToken.None);
            // First group by tag type/value to ensure we handle occurrences correctly
            var tags = templateMappings
                .Where(x => x.MappedFieldName != null && x.MappedFieldName.StartsWith("Tags."))
                .ToList();
                
            var tagsByValue = tags.GroupBy(t => t.TagValue)
                .ToDictionary(g => g.Key, g => g.ToList());
            
            var documentTags = new Dictionary<string, List<TagLocation>>();
            foreach (WSection section in document.Sections)
            {
                foreach (WParagraph paragraph in section.Body.ChildEntities.OfType<WParagraph>())
                {
                    FindTagsInParagraph(paragraph, tags, documentTags);
                }
    
                foreach (WTable table in section.Tables)
                {
                    foreach (WTableRow row in table.Rows)
                    {
                        foreach (WTableCell cell in row.Cells)
                        {
                            foreach (WParagraph cellParagraph in cell.Paragraphs)
                            {
                                FindTagsInParagraph(cellParagraph, tags, documentTags);
                            }
                        }
                    }
                }
            }
    
            // Process each tag value
            foreach (var (tagValue, mappings) in tagsByValue)
            {
                // Sort mappings by occurrence number
                mappings.Sort((a, b) => a.OccurrenceNumber.CompareTo(b.OccurrenceNumber));
                
                // Sorting only orders entries that share a paragraph. Entries from different
                // paragraphs compare as equal, so they keep the order they were found in: body
                // paragraphs first, then text boxes inside them, then table cells, section by
                // section.
                if (documentTags.TryGetValue(tagValue, out var locations))
                {
                    // Sort locations by position within the same paragraph
                    locations.Sort((a, b) =>
                    {
                        if (a.Paragraph == b.Paragraph)
                        {
                            return a.Position.CompareTo(b.Position);
                        }
                        return 0;
                    });
    
                    foreach (var mapping in mappings)
                    {
                        // OccurrenceNumber is 1-based. A mapping whose occurrence is beyond the
                        // number of matches found is skipped, and a value of zero or less would
                        // fail the index below.
                        if (locations.Count < mapping.OccurrenceNumber)
                            continue;
    
                        // Get the specific location for this occurrence
                        var tagLocation = locations[mapping.OccurrenceNumber - 1];
                        
                        // Find the tag in the tag list
                        var tagTitle = mapping.MappedFieldName.Replace("Tags.", "");
                        // If no tag has this title, tagId falls back to 0, and the lookup below
                        // runs with that id.
                        int tagId = tagList.Where(x => x.Title == tagTitle).Select(x => x.Id).FirstOrDefault();
                        
                        // Get file mappings for this tag
                        var fileIds = await _dataRepository.Read<TagsMapping>()
                            .Where(x => x.ParentModule == "files" && x.TagId == tagId).ToListAsync();
    
                        if (fileIds.Count != 0)
                        {
                            var files = new List<File>();
                            foreach (var fileMapping in fileIds)
                            {
                                var file = await _dataRepository.Read<File>()
                                    .FirstOrDefaultAsync(x => x.Id == fileMapping.ParentId);
                                if (file != null)
                                    files.Add(file);
                            }
    
                            // Get latest file for this tag
                            var fileInfo = files.Count switch
                            {
                                > 1 => files.OrderByDescending(x => x.DateCreated).FirstOrDefault(),
                                1 => files.FirstOrDefault(),
                                _ => new File()
                            };
    
                            // Process the replacement
                            var paragraph = tagLocation.Paragraph;
                            var position = tagLocation.Position;
                            
                            // Position may have been moved by earlier replacements in the same
                            // paragraph. A position outside the current text is skipped without
                            // touching the paragraph.
                            if (position >= 0 && position < paragraph.Text.Length)
                            {
                                var isInTextBox = false;
                                WTextBox? containingTextBox = null;
                                
                                // Walk up the owner chain so a tag nested in a text box is scaled
                                // to the box, not to the page.
                                for (var parent = paragraph.Owner; parent != null; parent = parent.Owner)
                                    if (parent is WTextBox textBox)
                                    {
                                        isInTextBox = true;
                                        containingTextBox = textBox;
                                        break;
                                    }
                                
                                // Remove tag
                                string beforeTag = paragraph.Text.Substring(0, position);
                                // The tag is cut out of the text first. A filename mapping then
                                // inserts the display name in its place, while an image mapping
                                // leaves the gap and appends the picture at the end of the
                                // paragraph.
                                string afterTag = paragraph.Text.Substring(position + tagValue.Length, 
                                    paragraph.Text.Length - (position + tagValue.Length));
                                paragraph.Text = beforeTag + afterTag;
                                
                                if (mapping.DataType?.ToLowerInvariant() == "filename")
                                {
                                    paragraph.Text = beforeTag + fileInfo.TrustedDisplayName + afterTag;
                                }
                                else
                                {
                                    // Only JPEG, PNG and GIF are inserted. For any other type the
                                    // tag stays removed with no picture, and the position shift
                                    // below still runs for later tags in this paragraph.
                                    await using var fileStream = fileInfo.MimeType is "image/jpeg" or "image/png" or "image/gif"
                                        ? await _fileStorageService.DownloadFile(
                                        fileInfo.ParentId,
                                        fileInfo.ParentModule, fileInfo.TrustedStorageName,
                                        fileInfo.FileHash)
                                        : null;
                                    if (fileStream != null)
                                    {
                                        // Just add the image to the paragraph where the tag was
                                        if (isInTextBox && containingTextBox != null)
                                        {
                                            // Just add the image to the paragraph
                                            paragraph.Text = beforeTag + afterTag;
                                            // Setting Text rebuilds the paragraph, so the picture
                                            // goes after all remaining text, not where the tag
                                            // stood.
                                            var picture = paragraph.AppendPicture(fileStream);
                                            if (picture != null)
                                            {
                                                picture.TextWrappingStyle = TextWrappingStyle.Inline;
                                                // Calculate adjustment ratio
                                                var widthRatio = (double)containingTextBox.TextBoxFormat.Width / 
                                                                 picture.Width;
                                                // The smaller of the two ratios keeps the aspect
                                                // ratio and fits both sides. For example, with a
                                                // 200x100 box and a 400x400 picture, the ratios are
                                                // 0.5 and 0.25, so the picture becomes 100x100.
                                                var heightRatio = (double)containingTextBox.TextBoxFormat.Height /
                                                                  picture.Height;
                                                // Use the smaller ratio to ensure the image fits completely
                                                var ratio = Math.Min(widthRatio, heightRatio);
                                                // Adjust width and height proportionally
                                                picture.Width = (float)(int)(picture.Width * ratio);
                                                // The casts to int truncate to whole points before
                                                // converting back to float.
                                                picture.Height = (float)(int)(picture.Height * ratio);
                                                // Ensure image is centered within the text box
                                                paragraph.ParagraphFormat.HorizontalAlignment = HorizontalAlignment.Center;
                                            }
                                        }
                                        else
                                        {
                                            var picture = paragraph.AppendPicture(fileStream);
                                            if (picture != null)
                                            {
                                                picture.TextWrappingStyle = TextWrappingStyle.Inline;
                                                // Adjust width and height proportionally
                                                var widthAdjustmentRatio = (double)document.LastSection.PageSetup.ClientWidth / 
                                                                           picture.Width;
                                                // Outside a text box the picture is scaled to the
                                                // client width of the last section, even when the
                                                // tag lies in an earlier section. A small picture is
                                                // enlarged to that width, not only shrunk.
                                                picture.Width = (float)(int)(picture.Width * widthAdjustmentRatio);
                                                picture.Height = (float)(int)(picture.Height * widthAdjustmentRatio);
                                            }
                                        }
                                    }
                                }
                                
                                // Update positions of all following tags in this paragraph
                                var positionShift = -tagValue.Length;
                                // The shift is the change in length. For example, removing a
                                // 10-character tag and inserting a 7-character name gives -3.
                                // Images add no characters, so they shift by minus the tag length.
                                if (mapping.DataType?.ToLowerInvariant() == "filename")
                                    positionShift += fileInfo.TrustedDisplayName?.Length ?? 0;
                                foreach (var locs in documentTags.Keys.Select(key => documentTags[key]))
                                {
                                    // Only locations after the replaced spot in the same paragraph
                                    // move. This covers every tag value, since all of them index
                                    // into the same paragraph text.
                                    foreach (var loc in locs.Where(loc => loc.Paragraph == paragraph && loc.Position > position))
                                    {
                                        loc.Position += positionShift;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    
    /// <summary>
    /// This records every ordinal match of each distinct tag value in the paragraph, then recurses
    /// into the paragraphs of text boxes it owns. Matches may overlap between different tag values.
    /// </summary>
    private static void FindTagsInParagraph(WParagraph paragraph, List<TemplateMappingsModel> tags,
        Dictionary<string, List<TagLocation>> documentTags)
    {
        if (paragraph == null)
            return;
        
        // Find all tags in the text
        var text = paragraph.Text;
        // Use a HashSet to track positions we've already processed to avoid duplicates
        var processedPositions = new HashSet<(string TagValue, int Position)>();
        
        // First pass - find exact matches of tags
        foreach (var tagValue in tags.Select(t => t.TagValue).Distinct())
        {
            var position = 0;
            // The search resumes after the match, so overlapping matches of the same value are not
            // counted twice.
            while ((position = text.IndexOf(tagValue, position, StringComparison.Ordinal)) != -1)
            {
                // Only process if we haven't seen this exact position before
                if (!processedPositions.Add((tagValue, position)))
                {
                    position += tagValue.Length;
                    continue;
                }
                
                // Add the tag location to the dictionary
                if (!documentTags.TryGetValue(tagValue, out var locations))
                {
                    locations = [];
                    documentTags[tagValue] = locations;
                }
                
                var tagLocation = new TagLocation
                {
                    Paragraph = paragraph,
                    Position = position
                };
                
                locations.Add(tagLocation);
                position += tagValue.Length;
            }
        }
        
        // Recursively process any WTextBox objects inside this paragraph
        foreach (var entity in paragraph.ChildEntities)
        {
            if (entity is WTextBox textBox)
            {
                // Process paragraphs inside text box body
                foreach (var innerParagraph in textBox.TextBoxBody.ChildEntities.OfType<WParagraph>())
                {
                    FindTagsInParagraph(innerParagraph, tags, documentTags);
                }
            }
        }
    }

    private static void ProcessTablesWithTemplateTags(WordDocument document, 
        List<TemplateMappingsModel> templateMappings, dynamic data)
    {
        // Get all template mappings that are inside tables
        var tableTemplateMappings = templateMappings.Where(m => m.IsInTable).ToList();
        
        if (tableTemplateMappings.Count == 0)
            return;
        
        // Group by table index
        var tablesByIndex = tableTemplateMappings
            .GroupBy(m => m.TableIndex)
            .ToDictionary(g => g.Key, g => g.ToList());

        // Process each section
        foreach (WSection section in document.Sections)
        {
            // tableIndex counts only tables that hold tags, and it restarts at zero in every
            // section. It is matched against TableIndex from the mappings.
            var tableIndex = 0;
            
            // Iterate through all tables in the section
            for (var i = 0; i < section.Tables.Count; i++)
            {
                var table = section.Tables[i];
                // Check if this table contains any template tags
                var hasTemplateTags = ContainsAnyTemplateTags(table, tableTemplateMappings);
                
                // Process tables with template tags
                if (!hasTemplateTags) continue;
                // This throws if the counted index has no group in tablesByIndex.
                var tableMappings = tablesByIndex[tableIndex];
                tableIndex++;
                    
                if (tableMappings.Count != 0)
                {
                    // Fill the table from the data
                    ProcessTable(table, tableMappings, data);
                }
            }
        }
    }

    private static void ProcessListsWithTemplateTags(WordDocument document, 
        List<TemplateMappingsModel> templateMappings, dynamic data)
    {
        // Get all template mappings that are regular paragraph tags with array indicators
        var listTemplateMappings = templateMappings
            .Where(m => !m.IsInTable && !string.IsNullOrEmpty(m.MappedFieldName) && m.MappedFieldName.Contains("[*]"))
            .ToList();
        
        if (listTemplateMappings.Count == 0)
            return;
        
        // Group by array name (e.g., "Employees" from "Employees[*].Name")
        // We'll find ALL tags with the same array name, regardless of position
        var tagsByArrayName = listTemplateMappings
            .GroupBy(m => m.MappedFieldName.Split('[')[0])
            .ToList();
        
        // Process each section
        foreach (WSection section in document.Sections)
        {
            var listParagraphs = new List<(WParagraph Paragraph, bool IsList)>();
            
            // Find all paragraphs containing tags
            foreach (WParagraph paragraph in section.Body.ChildEntities.OfType<WParagraph>())
            {
                var paragraphText = paragraph.Text;
                
                // Check if this paragraph contains any tags we're looking for
                var containsTag = listTemplateMappings.Any(mapping => paragraphText.Contains(mapping.TagValue));
                
                if (containsTag)
                {
                    // Check if this is a real list or just text with manual number
                    bool isList = paragraph.ListFormat != null && 
                                 paragraph.ListFormat.ListType != ListType.NoList;
                    
                    listParagraphs.Add((paragraph, isList));
                }
            }
            
            // Process each list paragraph
            foreach (var (paragraph, isList) in listParagraphs)
            {
                // Paragraphs with tags but no list numbering are gathered and then left untouched.
                if (isList)
                {
                    // For regular lists, use the array data approach
                    ProcessListItemForArrays(paragraph, tagsByArrayName, data, section);
                }
            }
        }
    }
}
