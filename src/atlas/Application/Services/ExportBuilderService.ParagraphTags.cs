/*
 * Fills template tags in Word paragraphs with values read from a dynamic data object through
 * tag-to-field mappings. ReplaceTagsInParagraph deals with checkbox-type mappings first,
 * rebuilding the paragraph as plain text interleaved with checkbox content controls, and returns
 * early when any are present. Otherwise it replaces the remaining tags with formatted values and
 * writes the text back through SafelyUpdateParagraphText. ReplaceArrayTagsInParagraph does the
 * same for one element of a collection, using a shortened field path. RemoveHtmlTags turns HTML
 * into single-spaced plain text.
 */
using Atlas.Application.Models;
using Atlas.Models.Contracts;
using System.Net;
using Atlas.Application.Interfaces;
using Syncfusion.DocIO.DLS;
using IEntity = Syncfusion.DocIO.DLS.IEntity;

namespace Atlas.Application.Services;

public partial class ExportBuilderService : IExportBuilderService
{
    /// <summary>
    /// Works on a string copy of the paragraph text and writes it back only if something changed,
    /// so paragraphs without tags keep their original runs and formatting.
    /// </summary>
    private static void ReplaceTagsInParagraph(
        WParagraph paragraph,
        List<TemplateMappingsModel> mappings,
        dynamic data
    )
    {
        var originalText = paragraph.Text;
        var currentParagraphText = originalText;

        // Normalise Word field tokens (MERGEFORMAT artifacts) before any replacement
        // and collapse the remaining whitespace.
        if (currentParagraphText.Contains(@"\* MERGEFORMAT"))
        {
            currentParagraphText = WordFieldRegex.Replace(currentParagraphText, " ");
            currentParagraphText = WhitespaceRegex.Replace(currentParagraphText, " ").Trim();
        }

        // Records whether the MERGEFORMAT cleanup changed the text; that alone forces a write-back
        // later even when no tag is replaced.
        var textWasNormalized = currentParagraphText != originalText;

        var booleanMappings = mappings
            .Where(m => m.DataType is "checkbox" or "checkbox-yes-no")
            .ToList();

        if (booleanMappings.Count != 0)
        {
            // Collect all boolean tags that are actually present in this paragraph
            var positionedTags = new List<(int Index, TemplateMappingsModel Mapping, object Value)>();

            foreach (var mapping in booleanMappings)
            {
                // Only the first occurrence of each tag is located, so a repeated tag stays in the
                // surrounding plain text as written.
                if (currentParagraphText.Contains(mapping.TagValue) &&
                    !string.IsNullOrEmpty(mapping.MappedFieldName))
                {
                    object value = GetPropertyValueFromData(data, mapping.MappedFieldName);
                    var index = currentParagraphText.IndexOf(mapping.TagValue, StringComparison.Ordinal);
                    if (index >= 0)
                    {
                        positionedTags.Add((index, mapping, value));
                        textWasNormalized = true;
                    }
                }
            }

            // The segment loop below slices from lastEnd to each tag's index, so the tags must be
            // in ascending position order.
            positionedTags.Sort((a, b) => a.Index.CompareTo(b.Index));

            if (positionedTags.Count != 0)
            {
                // Split paragraph text into plain-text segments interleaved with checkboxes
                var parts = new List<(
                    string Text,
                    bool IsCheckbox,
                    bool? Checked,
                    string Title,
                    string Tag
                )>();
                var lastEnd = 0;

                // For example, "Agree [x] now" with tag "[x]" at index 6 yields "Agree ", a
                // checkbox, then " now" after the loop, because lastEnd becomes 6 + 3 = 9.
                foreach (var (index, mapping, value) in positionedTags)
                {
                    // Plain text preceding this tag
                    if (index > lastEnd)
                        parts.Add((currentParagraphText[lastEnd..index], false, null, null, null));

                    // Determine checked state
                    var stringValue = value?.ToString() ?? string.Empty;
                    // bool.TryParse accepts "true" and "false" in any case; other values count as
                    // checked only for "yes" in any case or exactly "1", and a null value becomes
                    // "" and is unchecked.
                    bool isChecked = bool.TryParse(stringValue, out var parsedValue)
                        ? parsedValue
                        : stringValue.Equals("yes", StringComparison.OrdinalIgnoreCase)
                          || stringValue.Equals("true", StringComparison.OrdinalIgnoreCase)
                          || stringValue.Equals("1");

                    // A yes/no mapping becomes two checkboxes with opposite states, so exactly one
                    // of Yes and No is ticked.
                    if (mapping.DataType == "checkbox-yes-no")
                    {
                        // Yes checkbox + label  →  "( checked ) Yes"
                        parts.Add(("", true, isChecked, "Yes", "Yes"));
                        parts.Add(($" Yes ", false, null, null, null)); // trailing space

                        // No checkbox + label   →  "( unchecked ) No"
                        parts.Add(("", true, !isChecked, "No", "No"));
                        parts.Add(($" No", false, null, null, null));
                    }
                    else
                    {
                        parts.Add(("", true, isChecked, "Checkbox", "Checkbox"));
                    }

                    lastEnd = index + mapping.TagValue.Length;
                }

                // Plain text after the last tag
                if (lastEnd < currentParagraphText.Length)
                    parts.Add((currentParagraphText[lastEnd..], false, null, null, null));

                // Returning here skips the non-boolean pass, so any other tags in this paragraph
                // are left unreplaced.
                RebuildParagraphWithCheckboxes(paragraph, parts);
                return;
            }
        }

        // Except compares mappings by equality and also drops duplicates from the remaining
        // sequence.
        var nonBooleanMappings = mappings.Except(booleanMappings);
        var anyReplaced = false;
        // At this point textWasNormalized can only be true because of the MERGEFORMAT cleanup,
        // since finding a checkbox tag leads to the return above.
        var workingText = textWasNormalized ? currentParagraphText : originalText;

        foreach (var mapping in nonBooleanMappings)
        {
            if (workingText.Contains(mapping.TagValue) && !string.IsNullOrEmpty(mapping.MappedFieldName))
            {
                dynamic value = GetPropertyValueFromData(data, mapping.MappedFieldName);
                // A null value leaves the tag text in place instead of blanking it.
                if (value != null)
                {
                    var formattedValue = FormatValueByDataType(value, mapping.DataType);
                    // string.Replace substitutes every occurrence of the tag, not just the first.
                    workingText = workingText.Replace(mapping.TagValue, formattedValue);
                    anyReplaced = true;
                }
            }
        }

        if (anyReplaced || textWasNormalized)
        {
            SafelyUpdateParagraphText(paragraph, workingText);
        }
    }

    /// <summary>
    /// Rebuild a paragraph by appending plain text and Syncfusion InlineContentControl checkboxes.
    /// Syncfusion renders content controls as ☒ (checked) / ☐ (unchecked) in PDF output.
    /// </summary>
    private static void RebuildParagraphWithCheckboxes(
        WParagraph paragraph,
        List<(string Text, bool IsCheckbox, bool? Checked, string Title, string Tag)> parts
    )
    {
        // Preserve any non-text entities (bookmark markers, field begin/end, etc.) Syncfusion
        // adds automatically when hydrating templates — clearing them causes PDF conversion to fail.
        var existingNonTextEntities = new List<IEntity>();
        // ChildEntities is cast to CollectionImpl so it can be enumerated and each entity checked
        // for its type.
        foreach (var entity in (CollectionImpl)paragraph.ChildEntities)
        {
            if (entity is not WTextRange)
                existingNonTextEntities.Add((IEntity)entity);
        }

        // Clearing removes the text ranges; the non-text entities collected above are put back
        // after the new content.
        paragraph.ChildEntities.Clear();

        foreach (var part in parts)
        {
            if (part.IsCheckbox)
            {
                var control = paragraph.AppendInlineContentControl(
                    ContentControlType.CheckBox
                );
                // A part with no checked state produces an unchecked box.
                control.ContentControlProperties.IsChecked = part.Checked ?? false;
                control.ContentControlProperties.Title = part.Title;
                control.ContentControlProperties.Tag = part.Tag;
            }
            else if (!string.IsNullOrEmpty(part.Text))
            {
                // Empty text parts are skipped so no empty text ranges are appended.
                paragraph.AppendText(part.Text);
            }
        }

        // The preserved entities are appended after all rebuilt content, so they no longer sit at
        // their original positions between the text runs.
        foreach (var entity in existingNonTextEntities)
            paragraph.ChildEntities.Add(entity);
    }

    /// <summary>
    /// For example, "&lt;b&gt;A&amp;amp;B&lt;/b&gt;  x" becomes "A&amp;B x"; null or empty input
    /// returns an empty string.
    /// </summary>
    private static string RemoveHtmlTags(string input)
    {
        if (string.IsNullOrEmpty(input))
            return string.Empty;

        // Use regex to strip all HTML tags
        var plainText = HtmlRegex.Replace(input, string.Empty);

        // Decode common HTML entities
        plainText = plainText
            .Replace("&nbsp;", " ")
            .Replace("&amp;", "&")
            .Replace("&lt;", "<")
            .Replace("&gt;", ">")
            .Replace("&quot;", "\"")
            .Replace("&#39;", "'");

        // Decode any remaining entities using WebUtility
        plainText = WebUtility.HtmlDecode(plainText);

        // Clean up excessive whitespace
        plainText = WhitespaceRegex.Replace(plainText, " ").Trim();

        return plainText;
    }

    private static void ReplaceArrayTagsInParagraph(
        WParagraph paragraph,
        IEnumerable<TemplateMappingsModel> arrayMappings,
        dynamic item
    )
    {
        var anyReplaced = false;
        var paragraphText = paragraph.Text;

        foreach (var mapping in arrayMappings)
        {
            if (paragraphText.Contains(mapping.TagValue))
            {
                // The first path segment names the collection and is dropped, along with every
                // "[*]": "orders[*].lines[*].qty" becomes "lines.qty", resolved against the single
                // item.
                var propertyPath = string.Join(".", mapping.MappedFieldName.Split('.').Skip(1))
                    .Replace("[*]", "");
                dynamic value = GetPropertyValueFromData(item, propertyPath);

                if (value != null)
                {
                    var formattedValue = FormatValueByDataType(value, mapping.DataType);
                    paragraphText = paragraphText.Replace(mapping.TagValue, formattedValue);
                    anyReplaced = true;
                }
            }
        }

        // The paragraph is rewritten only when at least one tag received a non-null value.
        if (anyReplaced)
        {
            SafelyUpdateParagraphText(paragraph, paragraphText);
        }
    }
}
