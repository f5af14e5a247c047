/*
 * Fills template tags in a Syncfusion Word document using the supplied mappings and data. Each
 * section's header and footer slots have their paragraphs and tables processed, then the section
 * body's top-level paragraphs. After all sections, document-wide passes handle tables and lists
 * with template tags. Two awaited async steps then run in order: file tags first, then the
 * remaining tags.
 */
using Atlas.Application.Models;
using System.Dynamic;
using System.Net.Http.Headers;
using System.Threading.Channels;
using Atlas.Application.Interfaces;
using HtmlAgilityPack;

using Microsoft.IO;
using Newtonsoft.Json.Linq;


using Syncfusion.Compression.Zip;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIO.ReportEngine;
using Syncfusion.Drawing;
using Syncfusion.XlsIO;

using YamlDotNet.RepresentationModel;

namespace Atlas.Application.Services;


public partial class ExportBuilderService : IExportBuilderService
{
    /// <summary>
    /// Changes the document in place and returns nothing. The same templateMappings and data reach
    /// every helper, except ProcessFileTags, which gets only the mappings.
    /// </summary>
    private async Task ProcessDocument(WordDocument document, List<TemplateMappingsModel> templateMappings, dynamic data)
    {
        foreach (var section in document.Sections)
        {
            var wSection = section as WSection;

            // Six header and footer slots are handled one by one, each the same way: its
            // paragraphs first, then its tables. A slot that is null is skipped.
            var headerFooter = wSection.HeadersFooters.Header;
            if (headerFooter is not null)
            {
                foreach (var paragraph in headerFooter.Paragraphs.OfType<WParagraph>())
                {
                    ProcessNonTableTags(paragraph, templateMappings, data);
                }

                foreach (var table in headerFooter.Tables.OfType<WTable>())
                {
                    ProcessTable(table, templateMappings, data);
                }
            }

            // The first-page header slot is separate from the default header, so a template that
            // uses both needs both filled.
            headerFooter = wSection.HeadersFooters.FirstPageHeader;
            if (headerFooter is not null)
            {
                foreach (var paragraph in headerFooter.Paragraphs.OfType<WParagraph>())
                {
                    ProcessNonTableTags(paragraph, templateMappings, data);
                }

                foreach (var table in headerFooter.Tables.OfType<WTable>())
                {
                    ProcessTable(table, templateMappings, data);
                }
            }

            // The even-page header slot is handled the same way.
            headerFooter = wSection.HeadersFooters.EvenHeader;
            if (headerFooter is not null)
            {
                foreach (var paragraph in headerFooter.Paragraphs.OfType<WParagraph>())
                {
                    ProcessNonTableTags(paragraph, templateMappings, data);
                }

                foreach (var table in headerFooter.Tables.OfType<WTable>())
                {
                    ProcessTable(table, templateMappings, data);
                }
            }

            // The footer slots follow in the same order as the headers: default, first-page, then
            // even-page.
            headerFooter = wSection.HeadersFooters.Footer;
            if (headerFooter is not null)
            {
                foreach (var paragraph in headerFooter.Paragraphs.OfType<WParagraph>())
                {
                    ProcessNonTableTags(paragraph, templateMappings, data);
                }

                foreach (var table in headerFooter.Tables.OfType<WTable>())
                {
                    ProcessTable(table, templateMappings, data);
                }
            }

            headerFooter = wSection.HeadersFooters.FirstPageFooter;
            if (headerFooter is not null)
            {
                foreach (var paragraph in headerFooter.Paragraphs.OfType<WParagraph>())
                {
                    ProcessNonTableTags(paragraph, templateMappings, data);
                }

                foreach (var table in headerFooter.Tables.OfType<WTable>())
                {
                    ProcessTable(table, templateMappings, data);
                }
            }

            headerFooter = wSection.HeadersFooters.EvenFooter;
            if (headerFooter is not null)
            {
                foreach (var paragraph in headerFooter.Paragraphs.OfType<WParagraph>())
                {
                    ProcessNonTableTags(paragraph, templateMappings, data);
                }

                foreach (var table in headerFooter.Tables.OfType<WTable>())
                {
                    ProcessTable(table, templateMappings, data);
                }
            }

            // Only paragraphs that are direct children of the body are visited here. Tables in the
            // body are not passed to ProcessTable in this loop, unlike tables in headers and
            // footers.
            foreach (var paragraph in wSection.Body.ChildEntities.OfType<WParagraph>())
            {
                ProcessNonTableTags(paragraph, templateMappings, data);
            }
        }

        // These document-wide passes start only after every section's headers, footers and body
        // paragraphs have been processed.
        ProcessTablesWithTemplateTags(document, templateMappings, data);
        ProcessListsWithTemplateTags(document, templateMappings, data);

        // Each call is awaited before the next starts, so file tags are always done before
        // ProcessTagsAsync runs.
        await ProcessFileTags(document, templateMappings);
        await ProcessTagsAsync(document, data, templateMappings);
    }
}
