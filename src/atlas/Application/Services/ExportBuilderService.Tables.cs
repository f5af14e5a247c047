/*
 * Fills Word template tags inside body paragraphs and tables with values looked up from a data
 * object by property path. Mappings whose MappedFieldName contains "[*]" are array fields. The
 * paragraph or table row holding their tags is filled with the first array item, then cloned once
 * for each further item, and each clone is filled with its own item. Other mappings are replaced
 * in place in every table cell. ProcessTable runs the array pass before the standard pass on the
 * same table, so rows added by the array pass are also scanned for non-array tags.
 */
using Atlas.Application.Models;
using Atlas.Application.Interfaces;
using atlas.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIORenderer;
using Syncfusion.Drawing;
using Syncfusion.Pdf;
using Syncfusion.Presentation;
using Syncfusion.XlsIO;

namespace Atlas.Application.Services
{
    public partial class ExportBuilderService : IExportBuilderService
    {

        /// <summary>
        /// Each group key is an array path resolved against data. A null value skips the group, and
        /// an empty sequence also skips it. Groups are handled in turn on the same
        /// templateParagraph, so after the first group has filled the tags, a later group sees
        /// already replaced text.
        /// </summary>
        private static void ProcessListItemForArrays(
            WParagraph templateParagraph,
            List<IGrouping<string, TemplateMappingsModel>> listMappingGroups,
            dynamic data,
            WSection section)
        {
            // Process each array mapping
            foreach (var listGroup in listMappingGroups)
            {
                string arrayPath = listGroup.Key; // e.g., "Titles"

                // Navigate to the array property
                var arrayData = GetPropertyValueFromData(data, arrayPath);
                // If arrayData is not null, process it
                if (arrayData != null)
                {
                    List<object> arrayItems = new List<object>();
                    // The IEnumerable<object> pattern matches only sequences of reference-type
                    // elements. A string, or a list of value types such as List<int>, falls to the
                    // else branch and becomes one single item.
                    if (arrayData is IEnumerable<object> enumerable)
                    {
                        foreach (var item in enumerable)
                            arrayItems.Add(item);
                    }
                    else
                    {
                        arrayItems.Add(arrayData);
                    }

                    if (arrayItems.Count == 0)
                        continue;

                    // This snapshot of the raw text, taken before any replacement, is what each
                    // clone is reset to. Without it, clones would carry the first item's values
                    // instead of tags.
                    string originalText = templateParagraph.Text;
                    bool hasArrayTags = listGroup.Any(mapping => originalText.Contains(mapping.TagValue));

                    if (hasArrayTags)
                    {
                        // Replace the tag in the first row as-is (e.g., Titles[*].Id → 1, Titles[*].Name → Test1)
                        object firstArrayItem = arrayItems[0];
                        foreach (var mapping in listGroup)
                        {
                            if (originalText.Contains(mapping.TagValue))
                            {
                                // Keeps the last dotted segment without "[*]", so "Titles[*].Name"
                                // becomes "Name", looked up on the item. A null value leaves the
                                // tag text unchanged.
                                string fieldPath = mapping.MappedFieldName.Split('.').Last().Replace("[*]", "");
                                var fieldValue = GetPropertyValueFromData(firstArrayItem, fieldPath);
                                if (fieldValue != null)
                                {
                                    templateParagraph.Text = templateParagraph.Text.Replace(
                                        mapping.TagValue,
                                        FormatValueByDataType(fieldValue, mapping.DataType));
                                }
                            }
                        }
                        // Add new paragraphs for each array item
                        for (int i = 1; i < arrayItems.Count; i++)
                        {
                            var arrayItem = arrayItems[i];
                            // The index is looked up again on each pass. Inserting at
                            // paragraphIndex + i places item i right after item i-1: with the
                            // template at 4, clones land at 5, 6, and so on. If the paragraph is
                            // not a direct child of the section body, clones are appended at the
                            // end of the body instead.
                            int paragraphIndex = section.Body.ChildEntities.IndexOf(templateParagraph);
                            var clonedParagraph = (WParagraph)templateParagraph.Clone();
                            clonedParagraph.Text = originalText;
                            if (paragraphIndex >= 0)
                                section.Body.ChildEntities.Insert(paragraphIndex + i, clonedParagraph);
                            else
                                section.Body.ChildEntities.Add(clonedParagraph);
                            ReplaceArrayTagsInParagraph(clonedParagraph, listGroup, arrayItem);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Uses plain substring matching over every paragraph of every cell and returns on the
        /// first paragraph that contains any mapping's TagValue. Returns false for a table with no
        /// rows.
        /// </summary>
        private static bool ContainsAnyTemplateTags(IWTable table, List<TemplateMappingsModel> templateMappings)
        {
            foreach (WTableRow row in table.Rows)
            {
                foreach (WTableCell cell in row.Cells)
                {
                    foreach (WParagraph paragraph in cell.Paragraphs)
                    {
                        string cellText = paragraph.Text;

                        foreach (var mapping in templateMappings)
                        {
                            if (cellText.Contains(mapping.TagValue))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Mappings with an empty MappedFieldName fall into neither list and are ignored. Both
        /// callees receive the full tableMappings and filter it again themselves, so the two lists
        /// here only decide which passes run.
        /// </summary>
        private static void ProcessTable(IWTable table, List<TemplateMappingsModel> tableMappings, dynamic data)
        {
            // Separate mappings for arrays and non-array fields
            var arrayMappings = tableMappings
                .Where(m => !string.IsNullOrEmpty(m.MappedFieldName) && m.MappedFieldName.Contains("[*]"))
                .ToList();

            var nonArrayMappings = tableMappings
                .Where(m => !string.IsNullOrEmpty(m.MappedFieldName) && !m.MappedFieldName.Contains("[*]"))
                .ToList();
            // Process arrays first - table will always process as array since array will  either they select "show as table" or item with dot parent item.
            if (arrayMappings.Count > 0)
            {
                ProcessArrayTable(table, tableMappings, data);
            }

            // Then process non-array fields using the existing approach
            if (nonArrayMappings.Count > 0)
            {
                // Runs after the array expansion, so the inserted rows get their non-array tags
                // replaced too.
                ProcessStandardTable(table, tableMappings, data);
            }
        }
        /// <summary>
        /// Replaces non-array tags in every paragraph of every cell, all against the same top-level
        /// data object.
        /// </summary>
        private static void ProcessStandardTable(IWTable table, List<TemplateMappingsModel> tableMappings, dynamic data)
        {
            // Find mappings that don't use [*] (non-array properties)
            var nonArrayMappings = tableMappings
                .Where(m => !string.IsNullOrEmpty(m.MappedFieldName) && !m.MappedFieldName.Contains("[*]"))
                .ToList();

            if (nonArrayMappings.Count == 0)
                return;

            // Replace tags in all non-array properties
            foreach (WTableRow row in table.Rows)
            {
                foreach (WTableCell cell in row.Cells)
                {
                    foreach (WParagraph paragraph in cell.Paragraphs)
                    {
                        ReplaceTagsInParagraph(paragraph, nonArrayMappings, data);
                    }
                }
            }
        }

        /// <summary>
        /// Only the first row that contains any array tag is repeated, and the array is taken from
        /// the first array mapping alone. Every array mapping is then applied to each item of that
        /// single array. The method returns without changes if no row matches, if the array is null
        /// or if the array is empty.
        /// </summary>
        private static void ProcessArrayTable(IWTable table, List<TemplateMappingsModel> tableMappings, dynamic data)
        {
            // Find the row containing the array tag
            int templateRowIndex = -1;
            WTableRow? templateRow = null;
            // Find array mappings
            var arrayMappings = tableMappings
                .Where(m => !string.IsNullOrEmpty(m.MappedFieldName) && m.MappedFieldName.Contains("[*]"))
                .ToList();

            for (int i = 0; i < table.Rows.Count; i++)
            {
                WTableRow row = table.Rows[i];
                // The flag and breaks stop the scan at the first matching paragraph. After that,
                // the outer loop stops at the first matching row.
                bool foundMatchingTag = false;
                foreach (WTableCell cell in row.Cells)
                {
                    foreach (WParagraph paragraph in cell.Paragraphs)
                    {
                        var paragraphText = paragraph.Text; // Store the text in a local variable
                        if (arrayMappings.Any(mapping => paragraphText.Contains(mapping.TagValue)))
                        {
                            foundMatchingTag = true;
                        }

                        if (foundMatchingTag)
                            break;
                    }
                    if (foundMatchingTag)
                        break;
                }

                if (foundMatchingTag)
                {
                    templateRowIndex = i;
                    templateRow = row;
                    break;
                }
            }

            if (templateRow == null)
            {
                return; // No matching row found
            }

            // Process one array if present
            if (arrayMappings.Count > 0)
            {
                var firstArrayMapping = arrayMappings.FirstOrDefault();
                if (firstArrayMapping == null)
                    return;
                // The array path is the text before the first '[', so "Orders[*].Total" resolves
                // "Orders" on data.
                string arrayPath = firstArrayMapping.MappedFieldName.Split('[')[0];

                // Navigate to the array property
                var arrayData = GetPropertyValueFromData(data, arrayPath);

                if (arrayData != null)
                {
                    var arrayItems = new List<object>();
                    if (arrayData is IEnumerable<object> enumerable)
                    {
                        foreach (var item in enumerable)
                            arrayItems.Add(item);
                    }
                    else
                    {
                        arrayItems.Add(arrayData);
                    }

                    if (arrayItems.Count == 0)
                        return;

                    // Use first row as template for subsequent rows
                    var referenceRow = templateRow.Clone();

                    // Process first row normally
                    int i = 0;
                    foreach (var arrayItem in arrayItems)
                    {
                        // The reference row is cloned before the template row is filled, so every
                        // new row starts from the raw tags. Item 0 fills templateRow in place, and
                        // each later item gets a fresh clone.
                        WTableRow currentRow = i == 0 ? templateRow : referenceRow.Clone();

                        // If it's not the first item, insert a new row after the previous one
                        if (i > 0)
                        {
                            // Inserting at templateRowIndex + i keeps items in order directly
                            // below the template: a template at row 2 puts items 1 and 2 at rows 3
                            // and 4.
                            table.Rows.Insert(templateRowIndex + i, currentRow);
                        }

                        // First update array item properties
                        ReplaceArrayTagsInRow(currentRow, arrayMappings, arrayItem);

                        i++;
                    }
                }
            }
        }


        /// <summary>
        /// Fills every paragraph in every cell of the row from the one given item.
        /// </summary>
        private static void ReplaceArrayTagsInRow(WTableRow row, List<TemplateMappingsModel> arrayMappings, dynamic item)
        {
            foreach (WTableCell cell in row.Cells)
            {
                foreach (WParagraph paragraph in cell.Paragraphs)
                {
                    ReplaceArrayTagsInParagraph(paragraph, arrayMappings, item);
                }
            }
        }
    }
}
