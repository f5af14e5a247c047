/*
 * Fills template tags in a Syncfusion Word document with custom data-object content.
 * ProcessTagsAsync keeps only the mappings whose MappedFieldName starts with "DataObjects.". It
 * scans the document for where each tag appears. Then, tag by tag, it walks the mappings in
 * OccurrenceNumber order and passes the document to a _customDataObjectService routine chosen by
 * the field name. Each call is awaited before the next starts, so every routine sees the document
 * as the previous one left it.
 */
using Atlas.Application.Models;
using Atlas.Application.Interfaces;
using Syncfusion.DocIO.DLS;

namespace Atlas.Application.Services;

public partial class ExportBuilderService : IExportBuilderService
{
    private async Task ProcessTagsAsync(
        Syncfusion.DocIO.DLS.WordDocument document,
        dynamic data,
        List<TemplateMappingsModel> templateMappings
    )
    {
        var dataObjectMappings = templateMappings
            .Where(x =>
                x.MappedFieldName != null && x.MappedFieldName.StartsWith("DataObjects.")
            )
            .ToList();

        // data is dynamic, so Id is bound at runtime; a missing Id, or one that can't be converted
        // to int, fails here before any document work.
        int id = data.Id;

        // Groups the mappings by TagValue so a tag used several times keeps one mapping per
        // occurrence; for example, tag X with OccurrenceNumber 1 and 2 becomes one key holding two
        // mappings.
        var groupedMappings = dataObjectMappings
            .GroupBy(t => t.TagValue)
            .ToDictionary(g => g.Key, g => g.ToList());

        var tagLocations = new Dictionary<string, List<TagLocation>>();
        // Body paragraphs and the paragraphs inside top-level table cells are scanned in separate
        // loops, and both share the tagLocations dictionary, which is keyed by tag.
        foreach (Syncfusion.DocIO.DLS.WSection section in document.Sections)
        {
            foreach (
                var paragraph in section.Body.ChildEntities.OfType<Syncfusion.DocIO.DLS.WParagraph>()
            )
            {
                FindTagsInParagraph(paragraph, dataObjectMappings, tagLocations);
            }

            foreach (Syncfusion.DocIO.DLS.WTable table in section.Tables)
            {
                foreach (Syncfusion.DocIO.DLS.WTableRow row in table.Rows)
                {
                    foreach (Syncfusion.DocIO.DLS.WTableCell cell in row.Cells)
                    {
                        foreach (Syncfusion.DocIO.DLS.WParagraph paragraph in cell.Paragraphs)
                        {
                            FindTagsInParagraph(paragraph, dataObjectMappings, tagLocations);
                        }
                    }
                }
            }
        }

        foreach (var (tag, mappings) in groupedMappings)
        {
            mappings.Sort((a, b) => a.OccurrenceNumber.CompareTo(b.OccurrenceNumber));

            // A tag that has mappings but no recorded location is skipped entirely.
            if (!tagLocations.TryGetValue(tag, out var locations))
                continue;

            // The comparer orders by Position only the locations that share a paragraph; locations
            // in different paragraphs compare as equal.
            locations.Sort(
                (a, b) =>
                    a.Paragraph == b.Paragraph ? a.Position.CompareTo(b.Position) : 0
            );

            foreach (var mapping in mappings)
            {
                // OccurrenceNumber is 1-based: occurrence 3 needs at least three locations and
                // reads index 2, and a mapping past the found count is skipped.
                if (locations.Count < mapping.OccurrenceNumber)
                    continue;
                var location = locations[mapping.OccurrenceNumber - 1];

                // Strips the prefix, so "DataObjects.ReportDate" becomes "ReportDate" and selects
                // that case below.
                var fieldName = mapping.MappedFieldName.Replace("DataObjects.", "");

                switch (fieldName)
                {
                    case "PCIRequirementsSummary":
                        await _customDataObjectService.PCIRequirementsSummary(
                            id,
                            mapping.TagValue,
                            document
                        );
                        break;
                    // The three evidence cases all call PCIEvidence and differ only in the
                    // category string they pass.
                    case "PCIInterviewEvidence":
                    {
                        await _customDataObjectService.PCIEvidence(
                            id,
                            mapping.TagValue,
                            "interview",
                            document
                        );
                        break;
                    }
                    case "PCIDocumentationEvidence":
                    {
                        await _customDataObjectService.PCIEvidence(
                            id,
                            mapping.TagValue,
                            "documentation",
                            document
                        );
                        break;
                    }
                    case "PCIOtherEvidence":
                        await _customDataObjectService.PCIEvidence(
                            id,
                            mapping.TagValue,
                            "other",
                            document
                        );
                        break;
                    case "ReportDate":
                        await _customDataObjectService.PCICurrentReportDate(
                            mapping.TagValue,
                            mapping.DataType,
                            document
                        );
                        break;
                    // This is the only case that receives the raw data object instead of the id.
                    case "AppendixA":
                        await _customDataObjectService.FedRAMPAppendixAControls(
                            mapping.TagValue,
                            mapping.DataType,
                            data,
                            document
                        );
                        break;
                    // Any other field name is looked up in pciRequirementsMap; a hit passes the
                    // mapped format name to PCIRequirements, and a miss leaves the tag untouched
                    // by this method.
                    default:
                        if (pciRequirementsMap.TryGetValue(fieldName, out var formatName))
                            await _customDataObjectService.PCIRequirements(
                                id,
                                mapping.TagValue,
                                formatName,
                                document
                            );
                        break;
                }
            }
        }
    }
}
