// Stand-in for Syncfusion DocIO's mail merge (see DocIO.cs): nested group merge over MERGEFIELD fields.
// A group's region runs from a «TableStart:Name» (or «BeginGroup:Name») merge field to the matching
// «TableEnd:Name» («EndGroup:Name»): the table rows between them when both stand in rows of one table
// and not in one cell, else the body items between them. The region is repeated for each record of the
// group's data (a child group's records filtered by its command "field = %Parent.Field%"), and each
// «Field» in it takes the record's value (a property or dictionary entry of that name).
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using Syncfusion.DocIO.OpenXmlBridge;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO.DLS
{
    public class MailMergeDataTable
    {
        public MailMergeDataTable(string groupName, IEnumerable dataSource)
        {
            GroupName = groupName;
            SourceData = dataSource;
        }

        public string GroupName { get; }

        public IEnumerable SourceData { get; }
    }

    public class MailMergeDataSet
    {
        public List<MailMergeDataTable> DataSet { get; } = new();

        public void Add(MailMergeDataTable dataTable) => DataSet.Add(dataTable);
    }

    public class MailMerge
    {
        private static readonly Regex Relation = new(@"^\s*(\w+)\s*=\s*%(\w+)\.(\w+)%\s*$");
        private readonly WordDocument _document;
        private Dictionary<string, MailMergeDataTable> _tables;
        private List<DictionaryEntry> _commands;

        internal MailMerge(WordDocument document)
        {
            _document = document;
        }

        public void ExecuteNestedGroup(MailMergeDataSet dataSet, List<DictionaryEntry> commands)
        {
            _tables = dataSet.DataSet.GroupBy(t => t.GroupName, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
            _commands = commands;
            foreach (var command in commands.Where(c => string.IsNullOrWhiteSpace(c.Value as string)))
            {
                Merge(new List<OpenXmlElement> { _document.Body }, (string)command.Key, null);
            }
        }

        private void Merge(List<OpenXmlElement> scope, string group, object parent)
        {
            while (true)
            {
                var (region, start) = FindRegion(scope, group);
                if (region == null)
                {
                    return;
                }

                foreach (var record in Records(group, parent))
                {
                    var copies = region.Select(e => e.CloneNode(true)).ToList();
                    foreach (var copy in copies)
                    {
                        region[0].InsertBeforeSelf(copy);
                    }

                    foreach (var marker in Markers(copies, group))
                    {
                        marker.Remove();
                    }

                    foreach (var child in _commands.Where(c => c.Value is string command && command.Contains("%" + group + ".", StringComparison.OrdinalIgnoreCase)))
                    {
                        Merge(copies, (string)child.Key, record);
                    }

                    Fill(copies, record);
                }

                foreach (var element in region)
                {
                    element.Remove();
                }

                // A region that didn't take its own start field along doesn't come round again.
                start.Remove();
            }
        }

        private IEnumerable<object> Records(string group, object parent)
        {
            if (!_tables.TryGetValue(group, out var table) || table.SourceData == null)
            {
                return Enumerable.Empty<object>();
            }

            var records = table.SourceData.Cast<object>();
            var command = _commands.FirstOrDefault(c => string.Equals((string)c.Key, group, StringComparison.OrdinalIgnoreCase)).Value as string;
            var relation = Relation.Match(command ?? string.Empty);
            if (parent == null || !relation.Success)
            {
                return records.ToList();
            }

            var parentValue = ValueOf(parent, relation.Groups[3].Value);
            return records.Where(r => string.Equals(ValueOf(r, relation.Groups[1].Value), parentValue, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        private static string FieldName(OpenXmlElement field)
        {
            var code = field is W.SimpleField simple ? simple.Instruction?.Value : null;
            var match = Regex.Match(code ?? string.Empty, @"^\s*MERGEFIELD\s+""?([^""\s\\]+)""?", RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value : null;
        }

        private static IEnumerable<W.SimpleField> Fields(IEnumerable<OpenXmlElement> scope) =>
            scope.SelectMany(Importer.SelfAndDescendants<W.SimpleField>).Where(f => FieldName(f) != null).ToList();

        private static List<W.SimpleField> Markers(IEnumerable<OpenXmlElement> scope, string group) =>
            Fields(scope).Where(f => IsMarker(FieldName(f), group, true) || IsMarker(FieldName(f), group, false)).ToList();

        private static bool IsMarker(string name, string group, bool start) =>
            (start ? new[] { "TableStart:", "BeginGroup:" } : new[] { "TableEnd:", "EndGroup:" })
            .Any(prefix => string.Equals(name, prefix + group, StringComparison.OrdinalIgnoreCase));

        /// <summary>The elements a group's first region in the scope spans, or null.</summary>
        private static (List<OpenXmlElement> Region, W.SimpleField Start) FindRegion(List<OpenXmlElement> scope, string group)
        {
            var fields = Fields(scope).ToList();
            var start = fields.FirstOrDefault(f => IsMarker(FieldName(f), group, true));
            if (start == null)
            {
                return (null, null);
            }

            var end = fields.Skip(fields.IndexOf(start)).FirstOrDefault(f => IsMarker(FieldName(f), group, false)) ?? start;
            var startRow = start.Ancestors<W.TableRow>().FirstOrDefault();
            var endRow = end.Ancestors<W.TableRow>().FirstOrDefault();
            if (startRow != null && endRow != null && startRow.Parent == endRow.Parent
                && start.Ancestors<W.TableCell>().First() != end.Ancestors<W.TableCell>().First())
            {
                return (startRow.Parent.Elements<W.TableRow>().SkipWhile(r => r != startRow).TakeUntil(r => r == endRow).Cast<OpenXmlElement>().ToList(), start);
            }

            var startBlock = start.Ancestors<W.Paragraph>().First();
            var endBlock = end.Ancestors<W.Paragraph>().First();
            var startPath = startBlock.Ancestors().Prepend(startBlock).ToList();
            OpenXmlElement common = null, endChild = endBlock;
            foreach (var ancestor in endBlock.Ancestors().Prepend(endBlock))
            {
                if (startPath.Contains(ancestor))
                {
                    common = ancestor;
                    break;
                }

                endChild = ancestor;
            }

            if (common == endBlock || common is W.Paragraph)
            {
                return (new List<OpenXmlElement> { common }, start);
            }

            var startChild = startPath[startPath.IndexOf(common) - 1];
            return (common.ChildElements.SkipWhile(e => e != startChild).TakeUntil(e => e == endChild).ToList(), start);
        }

        private static void Fill(List<OpenXmlElement> scope, object record)
        {
            foreach (var field in Fields(scope))
            {
                var name = FieldName(field);
                if (name.Contains(':'))
                {
                    continue;
                }

                var value = ValueOf(record, name.Contains('.') ? name[(name.LastIndexOf('.') + 1)..] : name);
                var run = new W.Run();
                if (field.Descendants<W.RunProperties>().FirstOrDefault() is { } format)
                {
                    run.AppendChild(format.CloneNode(true));
                }

                TextEngine.SetRunText(run, value ?? string.Empty);
                field.InsertBeforeSelf(run);
                field.Remove();
            }
        }

        private static string ValueOf(object record, string name)
        {
            object value = null;
            if (record is IDictionary<string, object> dictionary)
            {
                value = dictionary.FirstOrDefault(kv => string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
            }
            else if (record != null)
            {
                var type = record.GetType();
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                value = property != null ? property.GetValue(record)
                    : type.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(record);
            }

            return value switch
            {
                null => null,
                IEnumerable sequence and not string => string.Join(", ", sequence.Cast<object>()),
                _ => value.ToString()
            };
        }
    }
}

namespace Syncfusion.DocIO.OpenXmlBridge
{
    internal static class SequenceExtensions
    {
        /// <summary>The items up to and including the first that meets the condition.</summary>
        internal static IEnumerable<T> TakeUntil<T>(this IEnumerable<T> items, Func<T, bool> last)
        {
            foreach (var item in items)
            {
                yield return item;
                if (last(item))
                {
                    yield break;
                }
            }
        }
    }
}
