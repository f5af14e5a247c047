/*
 * Fills a Syncfusion DocIO Word document from {{QL-...}} tags, each naming a query on the injected
 * AtlasQL client, optional key:value parameters and a dotted path into the result.
 * ReplaceTagsInDocumentAsync first walks the body, gathering every tag text into a set and
 * recording which tags each table cell holds. It then runs each distinct query once per parameter
 * set through reflection, lowercases the JSON result's keys, selects values by path and writes
 * them back, repeating table rows when a cell tag yields several values. HighlightUnreplacedTags,
 * reached through ExportOptionsProcessor, then marks any {{...}} text still in the document.
 */
using Atlas.ServiceContracts;
using AtlasQLNS;
using HotChocolate;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StrawberryShake;
using Syncfusion.Drawing;
using Syncfusion.DocIO.DLS;
using System.Collections;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace atlas.Services
{
    public class DocumentProcessor : IDocumentProcessor
    {
        /// <summary>
        /// Group 1 is the query name, each optional key:value segment ends in a pipe, and the lazy
        /// last group is the data path up to the first closing braces;
        /// {{QL-GetSite|ID:1|Site.Name}} gives query GetSite, segment ID:1 and path Site.Name. The
        /// value part excludes pipes but not newlines, while the path's dot cannot cross a newline.
        /// </summary>
        private static readonly Regex TagRegex = new(@"{{QL-([\w+]+)\|(([\w+]+:[^|]+?)?\|)*(.+?)}}", RegexOptions.IgnoreCase);
        private readonly AtlasQL _atlasQl;

        public DocumentProcessor(AtlasQL atlasQl)
        {
            _atlasQl = atlasQl;
        }
        /// <summary>
        /// Each ReplaceTagsInDocumentAsync call overwrites these four fields; the loop reads
        /// _module to gate master-assessment tags, and all four are handed to
        /// ExecuteGraphQlQueryAsync.
        /// </summary>
        private int _relatedId; // This will hold the value for relatedId
        private string _relatedModule; // This will hold the value for relatedModule
        private int _id; // This will hold the value for id
        private string _module; // This will hold the value for module
        /// <summary>
        /// Works in two passes: collection first, so every tag and every cell's tag list are known
        /// before any text changes, then one replacement pass per distinct tag. Exceptions rethrown
        /// by ExecuteGraphQlQueryAsync propagate out of this method, while a null query result
        /// leaves that tag's text untouched.
        /// </summary>
        public async Task ReplaceTagsInDocumentAsync(WordDocument document, int relatedId, string relatedModule, int id, string module)
        {

            _relatedId = relatedId; // Store for later use
            _relatedModule = relatedModule; // Store for later use
            _id = id; // Store for later use
            _module = module; // Store for later use

            // Step 1: Separate out the table cell tags
            var tableCellTags = new Dictionary<WTableCell, List<(string Tag, JToken Data)>>();
            // Holds literal tag text, so two tags differing only in case or spacing are processed
            // as separate entries.
            var uniqueTags = new HashSet<string>();

            foreach (WSection section in document.Sections)
            {
                foreach (var entity in section.Body.ChildEntities)
                {
                    // A fresh builder per top-level entity lets a tag split across several text
                    // ranges of one paragraph be matched as one string, without joining text from
                    // separate body entities.
                    ExtractTextFromEntity(entity as Entity, new StringBuilder(), tableCellTags, uniqueTags);
                }
            }

            // Step 2: Process each unique tag
            Regex tagRegex = new Regex(TagRegex.ToString(), RegexOptions.IgnoreCase);

            // Process each unique tag (found in both inside/outside tables)
            foreach (var cellData in tableCellTags)
            {
                // Folds every staged cell tag into the set so the loop below reaches it even if
                // the body scan did not add it.
                foreach (var x in cellData.Value.Select(x => x.Tag))
                {
                    uniqueTags.Add(x);
                }
            }

            // Results are cached per lower-cased query name together with the tag's parameters,
            // so only tags naming the same query with the same parameters share a result.
            var data = new Dictionary<string, JToken>(StringComparer.Ordinal);

            foreach (string tag in uniqueTags)
            {

                // Tags come from TagRegex matches, so this normally succeeds; the match Value is
                // then the whole tag and the positions below are indexes within it.
                Match match = tagRegex.Match(tag);
                if (!match.Success)
                {
                    continue;
                }

                // Example: in {{QL-GetSite|ID:1|Site.Name}} the first pipe is at 12, giving 13,
                // and the last pipe at 17 gives 18; with a single pipe both positions are equal
                // and the parameter block is skipped.
                int parametersEndPosition = match.Value.IndexOf('|') + 1;
                int lastParameterStartPosition = match.Value.LastIndexOf('|') + 1;
                // Upper-casing makes the comparison below case-insensitive; the reflection lookup
                // in ExecuteGraphQlQueryAsync ignores case as well.
                string queryName = match.Groups[1].Value.ToUpper(); // Extracting the query name
                // Only a master assessment's document has an assessment to read; elsewhere its tags are emptied.
                if (queryName == "GETMASTERASSESSMENTBYID" && _module != "masterassessments")
                {
                    ReplaceTagsOutsideTables(document, tag, string.Empty);
                    continue;
                }
                var parametersDictionary = new Dictionary<string, string>();

                // Handle parameters if they exist
                if (parametersEndPosition != lastParameterStartPosition)
                {
                    // Takes the text between the first and last pipe without the last pipe:
                    // Substring(13, 18 - 13 - 1) gives "ID:1", so key ID and value 1. A segment
                    // with more than one colon, such as t:1:2, gets a null value, and a key
                    // repeated in one tag makes Dictionary.Add throw.
                    string params_string = match.Value.Substring(parametersEndPosition, lastParameterStartPosition - parametersEndPosition - 1);
                    var parameters = params_string.Split('|');
                    foreach (var param in parameters)
                    {
                        var parameterParts = param.Split(':');
                        parametersDictionary.Add(parameterParts[0], parameterParts.Length == 2 ? parameterParts[1] : null);
                    }
                }

                // Extract the data path
                string dataPath = match.Value.Substring(lastParameterStartPosition);
                dataPath = dataPath.TrimEnd('}');  // Remove the trailing '}'

                // Check if this query has been run before
                string lowerQueryName = queryName.ToLower() + "|" + string.Join("|", parametersDictionary.Select(p => p.Key + ":" + p.Value));

                if (!data.ContainsKey(lowerQueryName))
                {
                    // Passes all stored ids; which of them reach the query, and in what order, is
                    // decided by the tag's parameter keys.
                    var result = await ExecuteGraphQlQueryAsync(queryName, _relatedId, _relatedModule, _id, _module, parametersDictionary);
                    if (result == null)
                    {
                        // A null result is not cached, so a later tag with the same key runs the
                        // query again.
                        continue;
                    }
                    var resultData = result.Data; // Get typed data
                    // Serialising the typed result and reparsing it lets the rest of the method
                    // walk it as JSON whatever generated type the client returned.
                    var dataString = JsonConvert.SerializeObject(resultData);

                    // Early phase of merging: Convert the query result to use lowercase keys

                    JToken parsedData = JToken.Parse(dataString);

                    // Convert all keys to lower case
                    JToken convertedData = ConvertAllKeysToLower(parsedData);

                    // Lowercase keys line up with BuildJsonPath, which lowercases every path
                    // segment, so tag paths match the result regardless of case.
                    data.Add(lowerQueryName, convertedData);

                }

                // Safe checking and handling for the data
                if (data.ContainsKey(lowerQueryName) && data[lowerQueryName] != null)
                {
                    // Check the type of the JToken object and handle accordingly
                    if (data[lowerQueryName].Type == JTokenType.Object)
                    {
                        JObject jobj = (JObject)data[lowerQueryName];
                        var firstProperty = jobj.Properties().FirstOrDefault();
                        // The path is resolved inside the value of the first top-level property;
                        // data serialised as {"getsite":{"site":{"name":"A"}}} with path Site.Name
                        // selects "A" through $.site.name.
                        var resultToken = firstProperty.Value;
                        // Build the full path from the queryName onward
                        var jsonPath = BuildJsonPath(dataPath);
                        // SelectTokens can return several tokens when the path holds a wildcard
                        // such as items[*].name, which is how one tag yields a list of values.
                        List<JToken> replacementValues = resultToken.SelectTokens("$." + jsonPath).ToList();
                        if (replacementValues.Count > 0)
                        {
                            // Pre-process replacement values before doing anything else
                            // Check for table cell tags and create new rows in the table if they don't exist
                            string commaSeparatedTitles = string.Join(", ", replacementValues.Select(y => y.ToString()));

                            List<(string Tag, JToken Data)> commaSeparatedTableCellTags = new List<(string Tag, JToken Data)>();

                            // Each value becomes its own (tag, value) pair so that one cell tag
                            // can fan out into one row per value.
                            for (int i = 0; i < replacementValues.Count; i++)
                            {
                                commaSeparatedTableCellTags.Add((tag, replacementValues[i]));
                            }
                            // Update tableCellTags and data to reflect the new inserts
                            foreach (var tableCellData in tableCellTags)
                            {
                                var cellTags = tableCellData.Value;
                                List<(string Tag, JToken Data)> newValue = new List<(string Tag, JToken Data)>();

                                // Every entry equal to this tag is swapped for the whole set of
                                // pairs while other tags keep their place; with values A and B, a
                                // list [t, u] becomes [(t, A), (t, B), u].
                                for (int j = 0; j < cellTags.Count; j++)
                                {
                                    if (cellTags[j].Tag == tag)
                                    {
                                        newValue.AddRange(commaSeparatedTableCellTags);
                                    }
                                    else
                                    {
                                        newValue.Add(cellTags[j]);
                                    }
                                }
                                tableCellTags[tableCellData.Key] = newValue;
                            }

                            // Perform all replacements currently staged in tablecelltags
                            foreach (var tableCellData in tableCellTags)
                            {
                                var tableCell = tableCellData.Key;
                                var cellTags = tableCellData.Value;

                                // Only this tag's entries are passed on, in order, each carrying
                                // one value as text.
                                var genericCellTags = cellTags.Where(tr => tr.Tag == tag).Select(tr => (Tag: tr.Tag, Data: tr.Data.ToString())).ToList();

                                if (genericCellTags.Count > 0)
                                {
                                    ReplaceTableCellTag(document, tableCell, genericCellTags);
                                }
                            }

                            // Runs after the cell pass, by which point the cell occurrences
                            // handled there no longer contain the tag text.
                            ReplaceTagsOutsideTables(document, tag, commaSeparatedTitles);
                        }
                        else
                        {
                            // With no value found, each cell holding the tag has it blanked;
                            // occurrences outside the staged cells keep the tag text.
                            foreach (var tableCellData in tableCellTags)
                            {
                                var tableCell = tableCellData.Key;
                                var cellTags = tableCellData.Value;

                                if (cellTags.Any(tr => tr.Tag == tag))
                                {
                                    ReplaceTableCellTag(document, tableCell, new List<(string Tag, string Data)> { (tag, "") });
                                }
                            }
                        }
                        
                    }
                    else if (data[lowerQueryName] is JValue jValue)
                    {
                        // Handle the JValue type
                        string value = jValue.ToString();  // This will give you the value as a string
                        Console.WriteLine("Got a simple value: " + value);
                        ReplaceTagsOutsideTables(document, tag, value);
                    }
                    else
                    {
                        // Arrays and other token kinds are only logged, leaving the tag text in
                        // the document.
                        Console.WriteLine($"Warning: Unexpected JToken type for {lowerQueryName}: {data[lowerQueryName].Type}.");
                    }
                }
                else
                {
                    continue;
                }
            }
        }
        /// <summary>
        /// Option names compare case-insensitively; only HIGHLIGHTMISSING acts, other names are
        /// logged and skipped. The work runs synchronously and a completed task is returned.
        /// </summary>
        public Task ExportOptionsProcessor(WordDocument document, string[] exportOptions)
        {
            foreach (var option in exportOptions)
            {
                switch (option.ToUpper())
                {
                    case "HIGHLIGHTMISSING":
                        HighlightUnreplacedTags(document);
                        break;
                    default:
                        Console.WriteLine("Unknown option: " + option);
                        break;
                }
            }
            return Task.CompletedTask;
        }
        private void ReplaceTagsOutsideTables(WordDocument document, string tag, string replacement)
        {
            // Escaping turns the tag into a literal pattern, since characters such as | and {
            // would otherwise be regex syntax; matching ignores case.
            string escapedTag = Regex.Escape(tag);
            Regex regex = new Regex(escapedTag, RegexOptions.IgnoreCase);
            document.Replace(regex, replacement);
        }

        /// <summary>
        /// Lowercases each dot-separated segment and rejoins them, so Site.Name becomes site.name;
        /// brackets inside a segment are kept as written.
        /// </summary>
        private string BuildJsonPath(string dataPath)
        {
            var dataPathParts = dataPath.Split('.');
            StringBuilder jsonPath = new StringBuilder();

            foreach (var part in dataPathParts)
            {
                jsonPath.Append(part.ToLower() + ".");
            }

            return jsonPath.ToString().TrimEnd('.');
        }
        /// <summary>
        /// Rebuilds objects and arrays recursively with lowercased property names and unchanged
        /// values; two keys differing only by case collide and make JObject.Add throw.
        /// </summary>
        private static JToken ConvertAllKeysToLower(JToken token)
        {
            if (token is JObject obj)
            {
                JObject newObj = new JObject();
                foreach (var property in obj.Properties())
                {
                    string newKey = property.Name.ToLower();
                    JToken value = property.Value;
                    newObj.Add(newKey, ConvertAllKeysToLower(value));  // Recursively process the value
                }
                return newObj;
            }
            else if (token is JArray arr)
            {
                return new JArray(arr.Select(ConvertAllKeysToLower));
            }
            else
            {
                return token;
            }
        }




        /// <summary>
        /// Finds the cell through its owner chain of row then table; any other owner yields a null
        /// table and -1 indexes, which ReplaceTableCellTag treats as not found.
        /// </summary>
        private (WTable table, int rowIndex, int cellIndex) GetTableCellInfo(WTableCell tableCell)
        {
            WTable table = null!;
            int rowIndex = -1, cellIndex = -1;

            if (tableCell.Owner is WTableRow row && row.Owner is WTable tableOwner)
            {
                table = tableOwner;
                rowIndex = tableOwner.Rows.IndexOf(row);
                cellIndex = row.Cells.IndexOf(tableCell);
            }

            return (table, rowIndex, cellIndex);
        }
        /// <summary>
        /// The i-th replacement goes into the same column, i rows below the tag's row. Rows are
        /// added only when the table ends before all replacements fit, by cloning the tag's row
        /// before any text changes, so each clone still carries the tag text.
        /// </summary>
        private void ReplaceTableCellTag(WordDocument document, WTableCell tableCell, List<(string Tag, string Data)> tagReplacements)
        {
            var (table, rowIndex, cellIndex) = GetTableCellInfo(tableCell);
            if (table == null || rowIndex < 0 || cellIndex < 0)
            {
                return; // Cell not found or it's not part of a row/table
            }

            int tagCount = tagReplacements.Count;

            // Check if there are enough rows for the tags, and add rows if necessary
            int additionalRows = Math.Max((tagCount - (table.Rows.Count - rowIndex)), 0);
            for (int k = 0; k < additionalRows; k++)
            {
                WTableRow newRow = table.Rows[rowIndex].Clone();
                table.Rows.Insert(rowIndex + k + 1, newRow);
            }
            for (int i = 0; i < tagCount; i++)
            {
                // Existing rows below need not contain the tag; for those the search fails and the
                // value is appended as a new paragraph in that cell.
                WTableRow currentRow = table.Rows[rowIndex + i];
                WTableCell currentCell = currentRow.Cells[cellIndex];

                bool found = false;
                var paragraphs = currentCell.ChildEntities.OfType<WParagraph>().ToList();
                foreach (WParagraph paragraph in paragraphs)
                {
                    if (paragraph.Text.Contains(tagReplacements[i].Tag))
                    {
                        // Only the first paragraph containing the tag is rewritten, through its
                        // Text property.
                        paragraph.Text = paragraph.Text.Replace(tagReplacements[i].Tag, tagReplacements[i].Data);
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    WParagraph newParagraph = new WParagraph(document);

                    newParagraph.AppendText(tagReplacements[i].Data);

                    currentCell.ChildEntities.Add(newParagraph);
                }
            }
        }

        /// <summary>
        /// Every call appends text ranges to the shared builder and adds all TagRegex matches of
        /// the builder so far to uniqueTags; tables also record each cell's tags in tableCellTags.
        /// Tables are walked row by row and cell by cell, including tables nested in cells.
        /// </summary>
        private void ExtractTextFromEntity(Entity entity, StringBuilder textBuilder, Dictionary<WTableCell, List<(string, JToken)>> tableCellTags, HashSet<string> uniqueTags)
        {
            if (entity == null)
            {
                return;
            }

            if (entity is WTextRange range)
            {
                textBuilder.Append(range.Text);
            }
            else if (entity is WParagraph paragraph)
            {
                int childCount = paragraph.ChildEntities.Count;
                for (int i = 0; i < childCount; i++)
                {
                    Entity childEntity = paragraph.ChildEntities[i];
                    ExtractTextFromEntity(childEntity, textBuilder, tableCellTags, uniqueTags);
                    if (i < childCount - 1 && childEntity is WParagraph && paragraph.ChildEntities[i + 1] is WParagraph)
                    {
                        textBuilder.AppendLine();  // Insert a line break
                    }
                }
            }
            else if (entity is WTable table)
            {
                foreach (WTableRow row in table.Rows)
                {
                    foreach (WTableCell cell in row.Cells)
                    {
                        foreach (Entity childEntity in cell.ChildEntities)
                        {
                            ExtractTextFromEntity(childEntity, textBuilder, tableCellTags, uniqueTags);

                            // Each child's text, nested tables included, is scanned separately, so
                            // a cell's list gets one entry per match and a tag written twice gets
                            // two entries.
                            string cellText = GetAllTextFromEntity(childEntity, uniqueTags);

                            List<string> matchingTags = TagRegex.Matches(cellText).Select(m => m.Value).ToList();

                            if (matchingTags.Any())
                            {

                                // A non-empty list is extended; otherwise a new list replaces it,
                                // with data left null until the replacement pass fills it in.
                                if (tableCellTags.ContainsKey(cell) && tableCellTags[cell].Count > 0)
                                {
                                    // Append matchingTags to existing list
                                    foreach (var tag in matchingTags)
                                    {
                                        tableCellTags[cell].Add((tag, null!));
                                    }
                                }
                                else
                                {
                                    // Create a new list and add matchingTags to it
                                    tableCellTags[cell] = matchingTags.Select(t => (t, (JToken)null!)).ToList();
                                }
                            }
                        }
                    }
                }
            }
            // Rescanning the whole accumulated builder repeats earlier matches, but the HashSet
            // keeps each tag text once.
            string allText = textBuilder.ToString();
            List<string> uniqueAllTags = TagRegex.Matches(allText).Select(m => m.Value).ToList();

            // Add each match to the HashSet
            foreach (var tag in uniqueAllTags)
            {
                uniqueTags.Add(tag);
            }
        }
        /// <summary>
        /// Returns one entity's text from its own builder and, as a side effect, adds any matches
        /// to uniqueTags.
        /// </summary>
        private string GetAllTextFromEntity(Entity entity, HashSet<string> uniqueTags)
        {
            StringBuilder textBuilder = new StringBuilder();
            GetAllTextFromEntityRecursive(entity, textBuilder, uniqueTags);
            return textBuilder.ToString();
        }

        private void GetAllTextFromEntityRecursive(Entity entity, StringBuilder textBuilder, HashSet<string> uniqueTags)
        {
            if (entity == null)
            {
                return;
            }

            if (entity is WTextRange range)
            {
                textBuilder.Append(range.Text);
            }
            else if (entity is WParagraph paragraph)
            {
                foreach (Entity childEntity in paragraph.ChildEntities)
                {
                    GetAllTextFromEntityRecursive(childEntity, textBuilder, uniqueTags);
                }
                // The newline between a cell's paragraphs stops TagRegex's path group, whose dot
                // does not match a newline, from joining text of two paragraphs.
                if (paragraph.Owner is WTableCell cell && cell.LastParagraph != paragraph)
                {
                    textBuilder.AppendLine();  // Add a line break at the end of a paragraph within a table cell, if it's not the last paragraph
                    // Note: Cells seem to have an automatic paragraph at the end of them
                    // We can't get rid of it but if the cell has at least two paragraphs, we can ignore the last one
                }
            }
            else if (entity is WTable table)
            {
                foreach (WTableRow row in table.Rows)
                {
                    foreach (WTableCell cell in row.Cells)
                    {
                        foreach (Entity childEntity in cell.ChildEntities)
                        {
                            GetAllTextFromEntityRecursive(childEntity, textBuilder, uniqueTags);
                        }
                    }
                }
            }

            // Tag finding logic
            string allText = textBuilder.ToString();
            List<string> uniqueAllTags = TagRegex.Matches(allText).Select(m => m.Value).ToList();

            // Add each match to the HashSet
            foreach (var tag in uniqueAllTags)
            {
                uniqueTags.Add(tag);
            }
        }
        /// <summary>
        /// Resolves queryName to a public AtlasQL property ignoring case, calls that object's
        /// ExecuteAsync by reflection and reads the awaited task's Result. Arguments are
        /// positional, one per tag parameter key in dictionary order then CancellationToken.None,
        /// so the keys must line up with the operation's parameters. A missing property or method
        /// returns null; exceptions are logged and rethrown.
        /// </summary>
        private async Task<IOperationResult> ExecuteGraphQlQueryAsync(string queryName, int parentId, string parentModule, int id, string module, Dictionary<string, string> queryParams)
        {

            Console.WriteLine($"Executing GraphQL query: {queryName} with parameters: {queryParams}");

            IOperationResult result = null!;
            try
            {
                string propertyName = queryName ?? "";

                // Access the property on the _atlasQl object using reflection
                PropertyInfo propertyInfo = _atlasQl.GetType().GetProperty(propertyName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);

                if (propertyInfo != null)
                {
                    object graphQlClient = propertyInfo.GetValue(_atlasQl); // Retrieve the GraphQL client instance

                    // Dynamically invoke the ExecuteAsync method on the GraphQL client instance
                    string methodName = "ExecuteAsync";
                    MethodInfo executeAsyncMethod = graphQlClient?.GetType().GetMethod(methodName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);

                    if (executeAsyncMethod != null)
                    {
                        var parameters = new List<object>();
                        // Reserved keys take the caller's values whatever the tag wrote after the
                        // colon, so ID:5 still passes id; any other key passes its own value, or
                        // an empty string when it had none.
                        foreach (var key in queryParams.Keys)
                        {
                            // Check if the key matches any of the members of your class
                            switch (key.ToUpper())
                            {
                                case "PARENTID":
                                    parameters.Add(parentId);
                                    break;
                                case "PARENTMODULE":
                                    parameters.Add(parentModule);
                                    break;
                                case "ID":
                                    parameters.Add(id);
                                    break;
                                case "MODULE":
                                    parameters.Add(module);
                                    break;
                                default:
                                    string value = queryParams[key] ?? string.Empty;
                                    // If the key does not match any class members, treat it as a custom parameter
                                    parameters.Add(value);
                                    break;
                            }
                        }
                        parameters.Add(CancellationToken.None);

                        // Asynchronous call, equivalent to `await ExecuteAsync(..., CancellationToken.None);`
                        Task task = (Task)executeAsyncMethod.Invoke(graphQlClient, parameters.ToArray());
                        // Getting the result from the task
                        if (task != null)
                        {
                            await task.ConfigureAwait(false);
                            // The task is typed only as Task, so its generic Result is read by
                            // reflection after awaiting; a value that is not an IOperationResult
                            // makes the cast throw, which the catch logs and rethrows.
                            var resultProperty = task.GetType().GetProperty("Result")?.GetValue(task);
                            result = (IOperationResult)resultProperty;
                            Console.WriteLine($"Query executed successfully, result: {result}");
                        }
                        else
                        {
                            Console.WriteLine($"Method {methodName} not found on {propertyName}");
                        }


                    }
                    else
                    {
                        Console.WriteLine($"Property {propertyName} not found on GraphQL client");
                    }
                }


            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error occurred while executing GraphQL query: {queryName} | {ex}");
                throw; // Re-throw the exception to let the caller handle it
            }

            return result;
        }


        /// <summary>
        /// Highlights whole text ranges whose own text matches, so a tag split across several
        /// ranges is not marked.
        /// </summary>
        private static void IterateParagraphs(IEnumerable paragraphs, Regex regex)
        {
            var filteredRanges = paragraphs.OfType<WParagraph>()
                                     .SelectMany(p => p.ChildEntities.OfType<WTextRange>())
                                     .Where(tr => regex.IsMatch(tr.Text));

            foreach (var tr in filteredRanges)
            {
                tr.CharacterFormat.HighlightColor = Color.Yellow;
            }
        }

        /// <summary>
        /// Marks leftover {{...}} text in yellow in body paragraphs, header and footer paragraphs,
        /// and cell paragraphs of tables placed directly in the body. The five-second timeout makes
        /// a slow match throw RegexMatchTimeoutException instead of running on.
        /// </summary>
        public void HighlightUnreplacedTags(WordDocument document)
        {
            TimeSpan timeout = TimeSpan.FromSeconds(5);
            Regex regex = new Regex(@"{{.+?}}", RegexOptions.None, timeout);

            foreach (WSection section in document.Sections)
            {
                IterateParagraphs(section.Body.ChildEntities.OfType<WParagraph>(), regex);

                foreach (HeaderFooter headerFooter in section.HeadersFooters)
                {
                    IterateParagraphs(headerFooter.ChildEntities.OfType<WParagraph>(), regex);
                }

                foreach (WTable table in section.Body.ChildEntities.OfType<WTable>())
                {
                    foreach (WTableRow row in table.Rows)
                    {
                        foreach (WTableCell cell in row.Cells)
                        {
                            IterateParagraphs(cell.Paragraphs, regex);
                        }
                    }
                }
            }
        }

    }
}
