/*
 * Turns a Word template into the list of tag placeholders it contains, and builds the tree of tag
 * values a module can supply. GetTemplateTags downloads the stored template and finds each tag
 * match. For each match it walks up through Syncfusion's document model to find any enclosing
 * table cell. Tables are numbered in the order their first tag is met, and one header entry is
 * emitted ahead of the first tag of each resolved table. GetTemplateTagValues combines a module's
 * custom form fields, the properties of its export response model, child-module custom fields, tag
 * titles and a fixed set of data objects, then sorts the tree.
 */
using Atlas.Application.Models;
using Atlas.Models.Contracts;
using System.Collections.Concurrent;
using System.Reflection;
using System.Text.RegularExpressions;
using Asp.Versioning;
using Atlas.Application.Entities;
using Atlas.Application.Interfaces;
using Atlas.Application.Modules.TemplatedExports.ServicesContracts;
using Atlas.Models;
using Atlas.RepositoryContracts;
using atlas.Models;
using Atlas.ResponseModels;
using Atlas.ResponseModels.Interfaces;
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Module = Atlas.Models.Module;
using IEntity = Syncfusion.DocIO.DLS.IEntity;

namespace Atlas.Application.Services
{
    public partial class ExportBuilderService : IExportBuilderService
    {
        private readonly ILogger<ExportBuilderService> _logger;
        private readonly IFileStorageService _fileStorageService;
        private readonly IAtlasDataRepository _dataRepository;
        private readonly RequestContext _requestContext;
        private readonly IExportDataService _exportDataService;
        private readonly ITagService _tagService;
        private readonly IExportBuilderCustomDataObjectService _customDataObjectService;
        private readonly System.Threading.Channels.ChannelWriter<BackgroundRequest> _channelWriter;
        /// <summary>
        /// Field type value that marks a form field as a section header; both custom-field queries
        /// below leave such fields out, so they never become tag values.
        /// </summary>
        private const string SectionHeader = "FieldTypes.SectionHeader";

        /// <summary>
        /// Maps each PCI requirement data-object key to its requirement label, for example
        /// "PCIRequirements10" to "10" and "AppendixARequirementsA2" to "A2". The keys match the
        /// Data Objects entries offered by GetTemplateTagValues.
        /// </summary>
        private Dictionary<string, string> pciRequirementsMap = new()
        {
            { "PCIRequirements1", "1" },
            { "PCIRequirements2", "2" },
            { "PCIRequirements3", "3" },
            { "PCIRequirements4", "4" },
            { "PCIRequirements5", "5" },
            { "PCIRequirements6", "6" },
            { "PCIRequirements7", "7" },
            { "PCIRequirements8", "8" },
            { "PCIRequirements9", "9" },
            { "PCIRequirements10", "10" },
            { "PCIRequirements11", "11" },
            { "PCIRequirements12", "12" },
            { "AppendixARequirementsA1", "A1" },
            { "AppendixARequirementsA2", "A2" }
        };

        public ExportBuilderService
        (
            ILogger<ExportBuilderService> logger,
            IFileStorageService fileStorageService,
            IAtlasDataRepository dataRepository,
            RequestContextAccessor requestContextAccessor,
            IExportDataService exportDataService,
            ITagService tagService,
            IExportBuilderCustomDataObjectService customDataObjectService, 
            System.Threading.Channels.ChannelWriter<BackgroundRequest> channelWriter
        )
        {
            _logger = logger;
            _fileStorageService = fileStorageService;
            _dataRepository = dataRepository;
            // The accessor's RequestContext is read once here, so the service keeps whatever
            // context was current when it was constructed.
            _requestContext = requestContextAccessor.RequestContext;
            _exportDataService = exportDataService;
            _tagService = tagService;
            _customDataObjectService = customDataObjectService;
            _channelWriter = channelWriter;
        }

        /// <summary>
        /// Returns one entry per tag match in document order, with a table header entry placed just
        /// before the first tag found in each table. Throws when the file record is missing or the
        /// template has no matches.
        /// </summary>
        public async Task<List<TemplateMappingsModel>> GetTemplateTags(string templateId)
        {
            var doc = await _fileStorageService.GetFile(templateId);
            if (doc is null)
            {
                _logger.LogError("Error - record not found");
                throw new InvalidOperationException("Document not found.");
            }

            // await using disposes the download stream when the method exits; the WordDocument
            // built from it is only used inside this method.
            await using var stream = await _fileStorageService.DownloadFile(doc.ParentId, doc.ParentModule, doc.TrustedStorageName, doc.FileHash);
            // FormatType.Automatic lets Syncfusion detect the file format from the stream rather
            // than requiring one fixed format.
            var wordDocument = new WordDocument(stream, FormatType.Automatic);

            // Find all template tags in the document
            var selections = wordDocument.FindAll(TemplateTagRegex);

            // A template with no matches cannot be mapped, so this is treated as an error rather
            // than returning an empty list.
            if (selections.Length == 0)
            {
                _logger.LogError("Error in GetTemplateTags - no tags matching criteria found");
                throw new InvalidOperationException("Error in ExportBuilderService.GetTemplateTags - no tags matching criteria found.");
            }
            
            // The table-to-index map and the counter live across all selections, so every tag in
            // the same WTable reuses the index it got on first sight. Indices start at 0, in the
            // order each table's first tag is met.
            var tableIndices = new Dictionary<WTable, int>();
            var tableMap = new Dictionary<int, string>(); // Track table indices and titles
            var currentTableIndex = 0;
            
            // Create list to hold the results
            var tags = new List<TemplateMappingsModel>();
            
            // Track tag occurrences for deduplication warnings
            var tagOccurrences = new Dictionary<string, int>();
            // Indices of tables that already have a header entry, so each table gets only one.
            var processedTables = new HashSet<int>(); // Track which tables we've added headers for

            foreach (var selection in selections)
            {
                var selectedText = selection.SelectedText;
                
                // Check if selection is within a table and get table info
                var (isInTable, tableInfo, tableTitle) = GetTableInformation(selection, ref tableIndices, ref currentTableIndex);
                
                // Check if this tag is in a table and we need to add a table header
                int foundTableIndex = -1;
                // foundTableIndex stays -1 for tags outside tables, and also for tags whose table
                // could not be resolved and so have null tableInfo.
                if (isInTable && !string.IsNullOrEmpty(tableInfo))
                {
                    // Reads the table index back out of the tableInfo string built in
                    // GetTableInformation, taking it from group 1 of TableIndexRegex.
                    var indexMatch = TableIndexRegex.Match(tableInfo);
                    if (indexMatch.Success && indexMatch.Groups.Count > 1)
                    {
                        foundTableIndex = int.Parse(indexMatch.Groups[1].Value);
                        
                        // Add table header entry if this is the first tag in this table
                        if (!processedTables.Contains(foundTableIndex))
                        {
                            // The doubled braces in the interpolated string are literal braces, so
                            // index 2 gives the TagValue "{{TABLE_2}}". The header is added before
                            // the tag that triggered it and is itself flagged as not in a table.
                            var tableHeader = new TemplateMappingsModel
                            {
                                TagValue = $"{{{{TABLE_{foundTableIndex}}}}}",
                                TagName = string.IsNullOrEmpty(tableTitle) ? $"Table {foundTableIndex}" : tableTitle,
                                IsTableHeader = true, // Flag this as a table header entry
                                IsInTable = false,
                                TableInfo = tableInfo,
                                TableIndex = foundTableIndex
                            };
                            tags.Add(tableHeader);
                            processedTables.Add(foundTableIndex);
                            tableMap[foundTableIndex] = $"Table {foundTableIndex}";
                        }
                    }
                }
                
                // Track occurrence count for deduplication
                tagOccurrences.TryGetValue(selectedText, out var currentOccurrences);
                // TryGetValue leaves currentOccurrences at 0 for a new tag, so the first sighting
                // is numbered 1. The same exact text seen three times is numbered 1, 2 and 3. The
                // key is the exact selected text, so any difference in spacing or case counts as a
                // different tag.
                tagOccurrences[selectedText] = currentOccurrences + 1;
                
                // Create the tag model
                var tagModel = new TemplateMappingsModel
                {
                    TagValue = selectedText,
                    TagName = ExtractTokenName(selectedText),
                    OccurrenceNumber = currentOccurrences + 1, // +1 because we're creating a new entry
                    IsInTable = isInTable,
                    TableInfo = tableInfo,
                    TableIndex = foundTableIndex
                };
                
                tags.Add(tagModel);
            }

            return tags;
        }
        
        /// <summary>
        /// Returns group 1 of TemplateTagRegex, trimmed. If the regex does not match or has no
        /// capture group, the whole text is returned unchanged.
        /// </summary>
        private static string ExtractTokenName(string tagText)
        {
            var match = TemplateTagRegex.Match(tagText);
            if (match.Success && match.Groups.Count > 1)
            {
                return match.Groups[1].Value.Trim();
            }
            return tagText;
        }

        /// <summary>
        /// Determines table information for a given selection
        /// </summary>
        /// <param name="selection">The Syncfusion selection object</param>
        /// <param name="tableIndices">Dictionary of table indices</param>
        /// <param name="currentTableIndex">Current table index counter</param>
        /// <returns>Tuple with table information</returns>
        private static (bool IsInTable, string TableInfo, string TableTitle) GetTableInformation(
            TextSelection selection, 
            ref Dictionary<WTable, int> tableIndices, 
            ref int currentTableIndex)
        {
            // Walks upward from the paragraph's text body until a WTableCell is met. The walk
            // starts at the innermost container, so a tag in a nested table is attributed to the
            // innermost cell and table. Any exception from the document model is swallowed and
            // reported as not in a table.
            try
            {
                // Get the WTextRange from the selection
                var textRange = selection.GetAsOneRange();
                var paragraph = textRange.OwnerParagraph;
                
                // A selection without an owning paragraph is treated as outside any table.
                if (paragraph == null)
                    return (false, null, null);

                // Check if paragraph is in a table cell
                IEntity tableCell = paragraph.OwnerTextBody;
                while (tableCell != null)
                {
                    if (tableCell is WTableCell cell)
                    {
                        var row = cell.OwnerRow;
                        var table = FindParentTable(row);
                        
                        // The tag is in a cell but no WTable was found above the row. It is
                        // reported as in a table with null info, so the caller adds no header and
                        // keeps the index at -1.
                        if (table == null)
                            return (true, null, null);

                        // Get or assign table index
                        if (!tableIndices.TryGetValue(table, out var tableIndex))
                        {
                            // Post-increment: a newly seen table takes the counter's current value
                            // (0 for the first table) and the counter advances for the next one.
                            tableIndex = currentTableIndex++;
                            tableIndices[table] = tableIndex;
                        }

                        var rowIndex = GetRowIndex(row);
                        var columnIndex = GetCellIndex(cell);
                        
                        // For example, a tag in the second row, third cell of the first indexed
                        // table gives "Table_0_Row_1_Cell_2". Row and cell are zero-based, and -1
                        // if not found.
                        var tableInfo = $"Table_{tableIndex}_Row_{rowIndex}_Cell_{columnIndex}";
                        // The table's Title may be empty; in that case the caller names the header
                        // "Table N" instead.
                        var tableTitle = table.Title;

                        return (true, tableInfo, tableTitle);
                    }
                    
                    // Not a cell yet, so step to the owner; the loop ends when no owner remains.
                    tableCell = GetParentEntity(tableCell);
                }

                return (false, null, null);
            }
            catch (Exception)
            {
                return (false, null, null);
            }
        }

        /// <summary>
        /// Climbs owners from the row until a WTable is reached, and returns null if the chain ends
        /// first.
        /// </summary>
        private static WTable FindParentTable(WTableRow row)
        {
            var parent = GetParentEntity(row);
            while (parent != null)
            {
                if (parent is WTable table)
                    return table;
                parent = GetParentEntity(parent);
            }
            return null;
        }
        
        /// <summary>
        /// Cells and rows are stepped through their typed owner properties (cell to row, row to its
        /// Owner); every other entity uses its generic Owner.
        /// </summary>
        private static IEntity GetParentEntity(IEntity entity)
        {
            return entity switch
            {
                WTableCell cell => cell.OwnerRow,
                WTableRow row => row.Owner,
                _ => entity.Owner
            };
        }

        /// <summary>
        /// Finds the zero-based position of the row in its table by comparing references. Returns
        /// -1 if the table or the row cannot be found.
        /// </summary>
        private static int GetRowIndex(WTableRow row)
        {
            var table = FindParentTable(row);
            if (table == null) return -1;
            
            for (var i = 0; i < table.Rows.Count; i++)
            {
                if (table.Rows[i] == row)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Finds the zero-based position of the cell within its row by comparing references.
        /// Returns -1 if the cell has no row or is not among the row's cells.
        /// </summary>
        private static int GetCellIndex(WTableCell cell)
        {
            var row = cell.OwnerRow;
            if (row == null) return -1;
        
            var cellCollection = row.Cells;
            for (var i = 0; i < cellCollection.Count; i++)
            {
                if (cellCollection[i] == cell)
                    return i;
            }
            return -1;
        }
        
        /// <summary>
        /// Builds the selectable tag tree for a module. Before the final sort the list holds module
        /// custom fields, then export model properties, then the Tags group (only if tags exist),
        /// then the Data Objects group.
        /// </summary>
        public async Task<List<TemplateTagTreeItem>> GetTemplateTagValues(int moduleId)
        {
            var module = await _dataRepository.Read<Module>()
                .FirstOrDefaultAsync(x => x.Id == moduleId);

            // An unknown module id fails here, before any other query runs.
            if (module is null) throw new InvalidOperationException("Module not found");

            var response = GetExportResponseModel(module.RenlaRenInformalName);

            // Seeded with the root response type and passed to every AddNestedProperties call, so
            // all property nodes share one set of visited types.
            var visitedTypes = new HashSet<Type> { response.GetType() };
            var mainProperties = response.GetType().GetProperties()
                .Where(p => !ShouldExcludeProperty(p.Name))
                .ToArray();
            
            // Custom fields come from every form tab of the module, leaving out section headers
            // and non-custom fields. Each becomes a leaf whose value is prefixed "CustomFields.".
            var allCustomFields = await _dataRepository.Read<FormTab>()
                .Include(x => x.FormFields)
                .Where(x => x.ModuleId == moduleId)
                .SelectMany(x => x.FormFields)
                .Where(x => x.IsCustom && x.FieldType != SectionHeader)
                .ToListAsync();
            
            var treeItems = allCustomFields.Select(formField => new TemplateTagTreeItem
            {
                Text = formField.DisplayName,
                Value = $"CustomFields.{formField.RenlaRenName}",
                Expanded = false,
                Items = new List<TemplateTagTreeItem>()
            }).ToList();

            // IEnumerable<T> is covariant, so a property typed as a list of any class implementing
            // IExportResponseModel passes the first check and is treated as a collection. These
            // properties are a subset of mainProperties, so each one gets a node in the loop
            // below.
            var navigationProperties = mainProperties
                .Where(p => 
                    typeof(IEnumerable<IExportResponseModel>).IsAssignableFrom(p.PropertyType) || 
                    typeof(IExportResponseModel).IsAssignableFrom(p.PropertyType))
                .ToList();
            
            foreach (var exportAttr in mainProperties)
            {
                var propertyTreeItem = new TemplateTagTreeItem
                {
                    Text = exportAttr.Name,
                    Value = exportAttr.Name,
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                };

                AddNestedProperties(exportAttr, propertyTreeItem, visitedTypes, 0);
                
                treeItems.Add(propertyTreeItem);
            }
            
            if (navigationProperties.Count > 0)
            {
                foreach (var childProperty in navigationProperties)
                {
                    Type childType;
                    if (typeof(IEnumerable<IExportResponseModel>).IsAssignableFrom(childProperty.PropertyType))
                    {
                        // For a collection, the element type is the first generic argument; for
                        // example, List<T> gives T.
                        childType = childProperty.PropertyType.GetGenericArguments()[0];
                    }
                    else
                    {
                        childType = childProperty.PropertyType;
                    }

                    var exportTypeName = childType.Name;
                    
                    // The child type name is mapped to a module name and then to a module id. A
                    // missing name, or an id of 0 or less, skips the property without adding child
                    // fields.
                    var moduleName = GetModuleNameFromExportType(exportTypeName);
                    
                    if (!string.IsNullOrEmpty(moduleName))
                    {
                        var childModuleId = await GetModuleIdByName(moduleName);
                        
                        if (childModuleId > 0)
                        {
                            var childFields = await _dataRepository.Read<FormTab>()
                                .Include(x => x.FormFields)
                                .Where(x => x.ModuleId == childModuleId)
                                .SelectMany(x => x.FormFields)
                                .Where(x => x.IsCustom && x.FieldType != SectionHeader)
                                .ToListAsync();
                            
                            // Collection properties get a "[*]" path segment. A field "risk" under
                            // a list property "Items" becomes "Items[*].CustomFields.risk", while
                            // a single-object property gives "Items.CustomFields.risk".
                            var childTreeItems = childFields.Select(f => new TemplateTagTreeItem
                            {
                                Text = f.DisplayName,
                                Value = typeof(IEnumerable<IExportResponseModel>).IsAssignableFrom(childProperty.PropertyType) ?
                                    $"{childProperty.Name}[*].CustomFields.{f.RenlaRenName}" :
                                    $"{childProperty.Name}.CustomFields.{f.RenlaRenName}",
                                Expanded = false,
                                Items = new List<TemplateTagTreeItem>()
                            }).ToList();
                            
                            // The node is found by Text, which for property nodes equals the
                            // property name. The first item with that text wins, and custom-field
                            // items come earlier in the list. If no node is found, the child
                            // fields are dropped.
                            var parentNode = treeItems.FirstOrDefault(t => t.Text == childProperty.Name);
                            parentNode?.Items.AddRange(childTreeItems);
                        }
                    }
                }
            }
            
            // The tag list is fetched with CancellationToken.None, so this call is not tied to any
            // cancellation of the current request.
            var tags = await _tagService.GetList(CancellationToken.None);
            // The Tags group is added only when at least one tag exists; each tag's title serves
            // as both its label and its value.
            if (tags.Count > 0)
            {
                var tagItems = tags.Select(tag => new TemplateTagTreeItem
                {
                    Text = tag.Title,
                    Value = tag.Title,
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                }).ToList();

                treeItems.Add(new TemplateTagTreeItem
                {
                    Text = "Tags",
                    Value = "Tags",
                    Expanded = false,
                    Items = tagItems
                });
            }

            // Fixed data objects offered for every module, each valued "DataObjects." plus its
            // name. The last one differs: its label is AppendixAControls, but its value is
            // DataObjects.AppendixA.
            var dataObjectItems = new List<TemplateTagTreeItem>
            {
                new()
                {
                    Text = "ReportDate",
                    Value = "DataObjects.ReportDate",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirementsSummary",
                    Value = "DataObjects.PCIRequirementsSummary",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements1",
                    Value = "DataObjects.PCIRequirements1",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements2",
                    Value = "DataObjects.PCIRequirements2",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements3",
                    Value = "DataObjects.PCIRequirements3",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements4",
                    Value = "DataObjects.PCIRequirements4",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements5",
                    Value = "DataObjects.PCIRequirements5",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements6",
                    Value = "DataObjects.PCIRequirements6",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements7",
                    Value = "DataObjects.PCIRequirements7",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements8",
                    Value = "DataObjects.PCIRequirements8",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements9",
                    Value = "DataObjects.PCIRequirements9",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements10",
                    Value = "DataObjects.PCIRequirements10",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements11",
                    Value = "DataObjects.PCIRequirements11",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIRequirements12",
                    Value = "DataObjects.PCIRequirements12",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "AppendixARequirementsA1",
                    Value = "DataObjects.AppendixARequirementsA1",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "AppendixARequirementsA2",
                    Value = "DataObjects.AppendixARequirementsA2",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIInterviewEvidence",
                    Value = "DataObjects.PCIInterviewEvidence",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIDocumentationEvidence",
                    Value = "DataObjects.PCIDocumentationEvidence",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "PCIOtherEvidence",
                    Value = "DataObjects.PCIOtherEvidence",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                },
                new()
                {
                    Text = "AppendixAControls",
                    Value = "DataObjects.AppendixA",
                    Expanded = false,
                    Items = new List<TemplateTagTreeItem>()
                }
            };
            
            treeItems.Add(new TemplateTagTreeItem
            {
                Text = "Data Objects",
                Value = "DataObjects",
                Expanded = false,
                Items = dataObjectItems
            });
            // The tree is returned through SortTreeItemsRecursively rather than in the insertion
            // order built above.
            return SortTreeItemsRecursively(treeItems);
        }
    }
}
