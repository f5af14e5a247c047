/*
 * Holds the regexes used to find template tags, and lists the active export configs for a module.
 * It also has helpers that load a record's export data, resolve dotted property paths on that data
 * by reflection (including lookups by custom field name) and format a resolved value by a
 * mapping's data type. The helpers keep no state between calls; the only shared members are the
 * static compiled regexes.
 */
using Atlas.ResponseModels;
using atlas.Models;
using Atlas.Application.Interfaces;
using Atlas.Application.Modules.TemplatedExports.ServicesContracts;
using Atlas.ExportModels;
using Atlas.Models;
using Atlas.RepositoryContracts;
using Microsoft.EntityFrameworkCore;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using Syncfusion.XlsIO;

namespace Atlas.Application.Services
{
    public partial class ExportBuilderService : IExportBuilderService
    {
        #region Template tags

        /// <summary>
        /// The lazy match stops at the nearest closing braces, so "{{A}} and {{B}}" gives two
        /// matches, "A" and "B", instead of one spanning both. Like the other patterns here, it
        /// throws RegexMatchTimeoutException if a match runs past ten seconds.
        /// </summary>
        private static readonly Regex TemplateTagRegex = new(@"{{(.*?)}}",
            RegexOptions.Compiled,
            TimeSpan.FromSeconds(10)
        );

        /// <summary>
        /// Group 1 captures the digits after "Table_", e.g. "Table_3_Name" gives "3"; the trailing
        /// underscore is required.
        /// </summary>
        private static readonly Regex TableIndexRegex = new(@"Table_(\d+)_",
            RegexOptions.Compiled,
            TimeSpan.FromSeconds(10)
        );

        /// <summary>
        /// The lazy match ends each tag at the first following "&gt;". Without Singleline, a tag
        /// that spans a line break is not matched.
        /// </summary>
        private static readonly Regex HtmlRegex = new(@"<.*?>",
            RegexOptions.Compiled,
            TimeSpan.FromSeconds(10)
        );

        private static readonly Regex WhitespaceRegex = new(@"\s+",
            RegexOptions.Compiled,
            TimeSpan.FromSeconds(10)
        );

        /// <summary>
        /// Matches a Word REF field code with a MERGEFORMAT switch, such as " REF Bookmark1 \*
        /// MERGEFORMAT ", ignoring case. The bookmark name must be word characters only.
        /// </summary>
        private static readonly Regex WordFieldRegex = new(
            @"\s*REF\s+\w+\s+\\\*\s+MERGEFORMAT\s*",
            RegexOptions.IgnoreCase | RegexOptions.Compiled,
            TimeSpan.FromSeconds(10)
        );

        #endregion

        #region Get exports by module

        /// <summary>
        ///     Queries export configuration records from the database filtered by the source module identifier.
        ///     Maps each entity to a response model including associated export group and template file details.
        /// </summary>
        public async Task<List<ExportBuilderConfigResponseModel>> GetExportsByModule(int moduleId)
        {
            //get the export configs by module
            var exports = await _dataRepository.Read<ExportBuilderConfigs>()
                .Where(config => config.ModuleId == moduleId && config.Status == bool.TrueString)
                .Include(x => x.ExportGroup)
                .Include(x => x.TemplateFile)
                .ToListAsync();

            // Mapping runs in memory after ToListAsync, and the Include calls load the group and
            // template file that the mapping reads. No matching configs gives an empty list.
            return exports.Select(export => new ExportBuilderConfigResponseModel().MapToResponseModel(export)).ToList();
        }

        #endregion

        #region Data retrieval

        /// <summary>
        ///     Loads the export data of a record for the given module. Only security plans are supported.
        /// </summary>
        private async Task<object> GetData(Module module, int recordId)
        {
            // The match is exact and case-sensitive, and any other module yields null rather than
            // an exception.
            if (module.RenlaRenInformalName != "securityplans")
            {
                return null;
            }

            // CancellationToken.None means this retrieval cannot be cancelled from here.
            SecurityPlanExportModel securityPlan = await _exportDataService.RetrieveSecurityPlanData(recordId, CancellationToken.None);
            return securityPlan;
        }

        /// <summary>
        ///     Resolves a dotted property path against the data object, including custom field lookups.
        /// </summary>
        private static object GetPropertyValueFromData(object data, string propertyPath)
        {
            if (data == null || string.IsNullOrEmpty(propertyPath))
            {
                return null;
            }

            // "Items[*].Name" becomes "Items.Name"; the marker is dropped and gives no iteration
            // on the plain-path walk.
            var path = propertyPath.Replace("[*]", "");

            // A path starting with "CustomFields." looks up a custom field on the root object by
            // its RenlaRenName, not by reflection on a property of that name.
            if (path.StartsWith("CustomFields."))
            {
                // "CustomFields.Region" gives the field name "Region".
                var fieldName = path.Substring("CustomFields.".Length);
                var customFieldsProperty = data.GetType().GetProperty("CustomFields");
                if (customFieldsProperty == null)
                {
                    return null;
                }

                // A null value, or one that is not IEnumerable<object> (such as a list of value
                // types), yields null.
                if (customFieldsProperty.GetValue(data) is not IEnumerable<object> customFields)
                {
                    return null;
                }

                foreach (var customField in customFields)
                {
                    // Properties are looked up per item, so any field type works as long as it
                    // exposes RenlaRenName and Value.
                    var nameProperty = customField.GetType().GetProperty("RenlaRenName");
                    var valueProperty = customField.GetType().GetProperty("Value");
                    if (nameProperty == null || valueProperty == null)
                    {
                        continue;
                    }

                    var name = nameProperty.GetValue(customField) as string;
                    // Names compare case-insensitively, and the first match wins, so later
                    // duplicates are never reached.
                    if (string.Equals(name, fieldName, StringComparison.OrdinalIgnoreCase))
                    {
                        return valueProperty.GetValue(customField);
                    }
                }

                return null;
            }

            // "Assets.CustomFields.Owner" splits into parent "Assets" and field "Owner". The
            // parent is read as one property of the root, so "A.B.CustomFields.X" looks for a
            // property literally named "A.B" and yields null.
            if (path.Contains(".CustomFields."))
            {
                var parts = path.Split(new[] { ".CustomFields." }, StringSplitOptions.None);
                // Two or more ".CustomFields." markers give three or more parts, and the path is
                // rejected.
                if (parts.Length != 2)
                {
                    return null;
                }

                var parentPropertyName = parts[0];
                var fieldName = parts[1];

                var parentProperty = data.GetType().GetProperty(parentPropertyName);
                if (parentProperty == null)
                {
                    return null;
                }

                var parentValue = parentProperty.GetValue(data);
                if (parentValue == null)
                {
                    return null;
                }

                var parents = new List<object>();
                // A collection parent is searched item by item, and the first matching field
                // across all items is returned.
                if (parentValue is IEnumerable<object> parentItems)
                {
                    parents.AddRange(parentItems);
                }
                else
                {
                    parents.Add(parentValue);
                }

                // Parents without a readable CustomFields enumerable are skipped rather than
                // ending the search.
                foreach (var parent in parents)
                {
                    var customFieldsProperty = parent.GetType().GetProperty("CustomFields");
                    if (customFieldsProperty == null)
                    {
                        continue;
                    }

                    if (customFieldsProperty.GetValue(parent) is not IEnumerable<object> customFields)
                    {
                        continue;
                    }

                    foreach (var customField in customFields)
                    {
                        var nameProperty = customField.GetType().GetProperty("RenlaRenName");
                        var valueProperty = customField.GetType().GetProperty("Value");
                        if (nameProperty == null || valueProperty == null)
                        {
                            continue;
                        }

                        var name = nameProperty.GetValue(customField) as string;
                        if (string.Equals(name, fieldName, StringComparison.OrdinalIgnoreCase))
                        {
                            return valueProperty.GetValue(customField);
                        }
                    }
                }

                return null;
            }

            // Each segment must be a public property of the current object's runtime type. A
            // missing property or a null along the way ends with null, and a collection mid-path
            // is not stepped into.
            var segments = path.Split('.', StringSplitOptions.None);
            var current = data;
            foreach (var segment in segments)
            {
                if (current == null)
                {
                    return null;
                }

                var property = current.GetType().GetProperty(segment);
                if (property == null)
                {
                    return null;
                }

                // Any exception thrown by a property getter propagates to the caller.
                current = property.GetValue(current);
            }

            return current;
        }

        /// <summary>
        ///     Formats a value according to the data type configured on the template mapping.
        /// </summary>
        private static string FormatValueByDataType(object value, string dataType)
        {
            // Null and empty text give an empty string whatever the data type.
            if (value == null)
            {
                return string.Empty;
            }

            var text = value.ToString();
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            // The data type matches case-insensitively; a null data type falls to the default and
            // returns the raw text.
            switch (dataType?.ToLowerInvariant())
            {
                // Dates are written and parsed with the invariant culture, so the server's culture
                // cannot swap day and month. Text that does not parse is returned unchanged rather
                // than blanked, e.g. "2024-03-05" becomes "03/05/2024".
                case "date-mmddyyyy":
                    return DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out var usDate)
                        ? usDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)
                        : text;
                // Parsing matches the case above, so "2024-03-05" becomes "2024/03/05" and any
                // time part is dropped.
                case "date-yyyymmdd":
                    return DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out var isoDate)
                        ? isoDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)
                        : text;
                case "text":
                    // Only the "text" type goes through RemoveHtmlTags; the other types keep any
                    // markup.
                    return RemoveHtmlTags(text);
                default:
                    return text;
            }
        }

        #endregion

        /// <summary>
        /// Records a tag's paragraph and position within it; ToString gives a short label for
        /// inspection.
        /// </summary>
        private sealed class TagLocation
        {
            public WParagraph Paragraph { get; set; }

            public int Position { get; set; }

            public override string ToString()
            {
                // Math.Min keeps Substring in range, so an 8-character paragraph shows all 8
                // characters. If Paragraph or its Text is null, the null-conditional skips the
                // call and its arguments, and only the ellipsis follows.
                return $"Position: {Position} in paragraph: {Paragraph?.Text?.Substring(0, Math.Min(20, Paragraph.Text?.Length ?? 0))}...";
            }
        }
    }
}
